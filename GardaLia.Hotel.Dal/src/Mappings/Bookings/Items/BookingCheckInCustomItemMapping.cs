/*
 * Registers BookingCheckInCustomItem as a FluentNHibernate subclass map that adds no mappings of
 * its own.
 */
using FluentNHibernate.Mapping;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;

namespace GardaLia.Hotel.Dal.Mappings.Bookings.Items
{
    public class BookingCheckInCustomItemMapping : SubclassMap<BookingCheckInCustomItem>
    {
        public BookingCheckInCustomItemMapping()
        {

        }
    }
}
