/*
 * SubclassMap adding to its mapped base class a required reference to the room standard of a stay
 * item.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;

namespace GardaLia.Hotel.Dal.Mappings.Bookings.Items
{
    public class BookingCheckInStayItemMapping : FluentNHibernate.Mapping.SubclassMap<BookingCheckInStayItem>
    {
        public BookingCheckInStayItemMapping()
        {
            References(c => c.RoomStandard).Not.Nullable();
        }

    }
}
