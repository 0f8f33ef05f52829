/*
 * One change record of a booking: event date, user, owning header, field name, old and new value,
 * and message. The constructor sets the four text fields to empty strings, so they start non-null.
 */
using System;

using GardaLia.Core;
using GardaLia.Core.Entities;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingHistory:BaseEntity<long>
    {
        public BookingHistory()
        {
            FieldName = string.Empty;
            OldValue = string.Empty;
            Value = string.Empty;
            Message = string.Empty;
        }
        public virtual DateTime EventDate { get; set; }
        public virtual User User { get; set; }
        public virtual BookingHeader BookingHeader { get; set; }
        public virtual string FieldName { get; set; }
        public virtual string OldValue { get; set; }
        public virtual string Value { get; set; }
        public virtual string Message { get; set; }
    }
}
