/*
 * SubclassMap adding a meal item's quantity and a required, non-cascading meal reference to its
 * mapped base class.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;

namespace GardaLia.Hotel.Dal.Mappings.Bookings.Items
{
    public class BookingCheckInMealItemMapping : FluentNHibernate.Mapping.SubclassMap<BookingCheckInMealItem>
    {
        public BookingCheckInMealItemMapping()
        {
            Map(c => c.Quantity).Not.Nullable();

            References(c => c.Meal).Not.Nullable().Cascade.None();
        }

    }
}
