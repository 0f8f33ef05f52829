/*
 * Describes one room booking: guest contact data, the validity period, the card id and the
 * check-in state. It also decides whether check-in is allowed now.
 */
using System;
using System.Runtime.Serialization;
using GardaLia.Core.Enums;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class BookingInfo
    {
        public BookingInfo()
        {
            // Every new booking starts with the Default status. Status has no DataMember, so it is
            // not part of the data contract.
            Status = BookingInfoStatus.Default;
        }

        [DataMember]
        public virtual int Id { get; set; }

        [DataMember]
        public virtual string CheckInId { get; set; }

        [DataMember]
        public virtual string BookingRoomId { get; set; }

        [DataMember]
        public virtual RoomInfo Room { get; set; }

        [DataMember]
        public virtual bool IsCheckedIn { get; set; }

        [DataMember]
        public virtual bool IsCheckedOut { get; set; }

        [DataMember]
        public virtual string GuestName { get; set; }

        [DataMember]
        public virtual string CellPhone { get; set; }

        [DataMember]
        public virtual string Email { get; set; }

        [DataMember]
        public virtual DateTime DateFrom { get; set; }

        [DataMember]
        public virtual DateTime DateTo { get; set; }

        [DataMember]
        public virtual long CardId { get; set; }

        public virtual bool CanCheckIn
        {
            get
            {
                // A booking that is already checked in or out cannot be checked in again.
                if(IsCheckedIn || IsCheckedOut)
                {
                    return false;
                }
                var now = DateTime.Now;

                // Both ends are inclusive and use local time. For a stay from 14:00 to 11:00 three
                // days later, check-in works at 14:00 sharp but not at 13:59.
                return DateFrom <= now && now <= DateTo;
            }
        }

        public virtual BookingInfoStatus Status{ get; set; }
    }
}
