/*
 * Holds its descriptions as language/value entries; the list is created empty, so callers can add
 * without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class Attribute : Entity
    {
        public Attribute()
        {
            Descriptions = new List<DictionaryValue>();
        }

        [DataMember]
        public virtual ICollection<DictionaryValue> Descriptions { get; protected set; } 
    }
}
