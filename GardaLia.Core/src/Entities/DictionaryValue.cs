/*
 * One text value tagged with a language, held in the Names and Descriptions lists of offers,
 * attributes and standards.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class DictionaryValue : Entity
    {

        [DataMember]
        public virtual string Language { get; set; }

        [DataMember]
        public virtual string Value { get; set; }

    }
}
