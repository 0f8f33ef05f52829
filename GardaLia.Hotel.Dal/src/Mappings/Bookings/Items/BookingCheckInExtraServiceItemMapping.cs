/*
 * SubclassMap adds the extra-service item's columns to its mapped base class rather than defining
 * its own id, with a required reference to the extra service that is never cascaded.
 */
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;

namespace GardaLia.Hotel.Dal.Mappings.Bookings.Items
{
    public class BookingCheckInExtraServiceItemMapping : FluentNHibernate.Mapping.SubclassMap<BookingCheckInExtraServiceItem>
    {
        public BookingCheckInExtraServiceItemMapping()
        {
            References(c => c.ExtraService).Not.Nullable().Cascade.None();
        }

    }
}
