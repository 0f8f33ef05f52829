/*
 * Maps the lookup of booking confirmation types: a non-nullable name plus default and embedded
 * flags, each given a schema default.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    public class BookingConfirmTypeMapping : BaseMapping<BookingConfirmType, int>
    {
        public BookingConfirmTypeMapping()
        {
            Map(c => c.Name).Not.Nullable().Default(string.Empty);
            Map(c => c.IsEmbedded).Not.Nullable().Default("0");
            Map(c => c.IsDefault).Not.Nullable().Default("0");
        }
    }
}
