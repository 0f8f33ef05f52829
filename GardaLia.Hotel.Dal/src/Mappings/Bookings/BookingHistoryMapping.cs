/*
 * Maps one booking history entry recording a field's old and new value, a message, the event date,
 * the user who made the change and the booking header it belongs to.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    public class BookingHistoryMapping : BaseMapping<BookingHistory, long>
    {
        public BookingHistoryMapping()
        {
            Map(c => c.EventDate).Not.Nullable();
            Map(c => c.FieldName).Not.Nullable();
            Map(c => c.OldValue).Not.Nullable();
            Map(c => c.Value).Not.Nullable();
            // Message is capped at 1000 characters; longer text will not fit the column.
            Map(c => c.Message).Not.Nullable().Length(1000);
            References(c => c.User).Not.Nullable();
            References(c => c.BookingHeader).Not.Nullable();
        }
    }
}
