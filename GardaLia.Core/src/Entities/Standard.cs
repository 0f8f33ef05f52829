/*
 * Holds a remote id, names per language and its rooms. Rooms has no DataMember, so it stays out of
 * the data contract while the names are serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class Standard : Entity
    {
        public Standard()
        {
            Names = new List<DictionaryValue>();
            Rooms = new List<RoomInfo>();
        }

        public virtual ICollection<RoomInfo> Rooms { get; protected set; } 

        [DataMember]
        public virtual string RemoteId { get; set; }

        [DataMember]
        public virtual ICollection<DictionaryValue> Names { get; protected set; } 
    }
}
