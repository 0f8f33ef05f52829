/*
 * Maps the lookup of booking payer types; unlike confirm types, IsEmbedded defaults to 1 in the
 * generated schema.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Mappings.Bookings
{
    public class BookingPayerTypeMapping : BaseMapping<BookingPayerType, int>
    {
        public BookingPayerTypeMapping()
        {
            Map(c => c.Name).Not.Nullable().Length(100).Default(string.Empty);
            Map(c => c.IsDefault).Not.Nullable().Default("0");
            Map(c => c.IsEmbedded).Not.Nullable().Default("1");
        }
    }
}
