/*
 * A room offer that adds guest capacity, attributes and a locker key. Attributes start as an empty
 * list, and LockerKey stays null until it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class RoomInfo : Offer
    {

        public RoomInfo()
        {
            Attributes = new List<Attribute>();
        }

        [DataMember]
        public virtual int PeopleCount { get; set; }

        [DataMember]
        public virtual ICollection<Attribute> Attributes { get; protected set; }

        [DataMember]
        public virtual LockerKey LockerKey { get; set; }
    }
}
