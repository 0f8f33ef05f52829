/*
 * Abstract base for offers such as rooms and treatments. It holds names and descriptions per
 * language, a price, a remote id and photos.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public abstract class Offer : Entity
    {

        /// <summary>
        /// The collections start empty and have protected setters, so outside code adds to them
        /// rather than replacing them. Price stays null until it is set.
        /// </summary>
        protected Offer()
        {
            Photos = new List<Photo>();
            Descriptions = new List<DictionaryValue>();
            Names = new List<DictionaryValue>();
        }

        [DataMember]
        public virtual ICollection<DictionaryValue> Names { get; protected set; } 

        [DataMember]
        public virtual ICollection<DictionaryValue> Descriptions { get; protected set; } 

        [DataMember]
        public virtual Price Price { get; set; }

        [DataMember]
        public virtual string RemoteId { get; set; }

        [DataMember]
        public virtual ICollection<Photo> Photos { get; protected set; }
    }
}
