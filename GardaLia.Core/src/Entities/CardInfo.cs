/*
 * Describes a card: its type, its id, its validity period and the locker building, room and floor,
 * each a byte from 0 to 255. IsDuplicate is kept out of the data contract.
 */
using System;
using System.Runtime.Serialization;
using GardaLia.Core.Enums;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class CardInfo
    {
        public CardInfo()
        {
        }

        public CardInfo(CardType cardType)
            : this()
        {
            // The chained parameterless constructor sets nothing, so all other fields keep their
            // defaults of zero, the minimum date and false.
            CardType = cardType;
        }

        [DataMember]
        public virtual CardType CardType { get; set; }

        [DataMember]
        public virtual long CardId { get; set; }

        [DataMember]
        public virtual DateTime DateFrom { get; set; }

        [DataMember]
        public virtual DateTime DateTo { get; set; }

        [DataMember]
        public virtual byte LockerBuilding { get; set; }

        [DataMember]
        public virtual byte LockerRoom { get; set; }

        [DataMember]
        public virtual byte LockerFloor { get; set; }

        [DataMember]
        public virtual byte FloorTo { get; set; }

        public virtual bool IsDuplicate { get; set; }
    }
}
