/*
 * Holds a locker building, room and floor plus a card id, and converts to and from a CardInfo.
 */
using System.Runtime.Serialization;
using GardaLia.Core.Enums;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class LockerKey
    {
        [DataMember]
        public virtual byte Building { get; set; }

        [DataMember]
        public virtual byte Room { get; set; }

        [DataMember]
        public virtual byte Floor { get; set; }

        [DataMember]
        public virtual long CardId { get; set; }

        public CardInfo ToCardInfo(BookingInfo bookingInfo)
        {
            // The locker position comes from this key, but CardId and the dates come from the
            // booking. The type is always GuestCard, and FloorTo and IsDuplicate stay at their
            // defaults.
            return new CardInfo
                       {
                           CardId = bookingInfo.CardId,
                           CardType = CardType.GuestCard,
                           DateFrom = bookingInfo.DateFrom,
                           DateTo = bookingInfo.DateTo,
                           LockerBuilding = Building,
                           LockerFloor = Floor,
                           LockerRoom = Room
                       };
        }

        public static LockerKey FromCardInfo(CardInfo cardInfo)
        {
            // Only the locker position and CardId are copied. A key built from ToCardInfo's output
            // therefore carries the booking's card id, not the first key's.
            return new LockerKey
                       {
                           Building = cardInfo.LockerBuilding,
                           CardId = cardInfo.CardId,
                           Floor = cardInfo.LockerFloor,
                           Room = cardInfo.LockerRoom,
                       };
        }
    }
}
