/*
 * An entity holding the URI of one photo.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class Photo : Entity
    {

        [DataMember]
        public virtual string Uri { get; set; }
    }
}
