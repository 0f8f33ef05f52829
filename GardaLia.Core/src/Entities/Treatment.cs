/*
 * An offer with nothing beyond the shared offer fields.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class Treatment : Offer
    {

        public Treatment()
        {
        }
    }
}
