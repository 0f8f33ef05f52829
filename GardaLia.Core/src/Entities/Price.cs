/*
 * An amount with its unit as text, used as an offer's price.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class Price
    {

        [DataMember]
        public virtual decimal Value { get; set; }

        [DataMember]
        public virtual string Unit { get; set; }
    }
}
