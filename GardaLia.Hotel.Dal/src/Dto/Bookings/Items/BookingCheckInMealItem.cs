/*
 * Check-in item subtype that adds a meal and a decimal quantity.
 */
namespace GardaLia.Hotel.Dal.Dto.Bookings.Items
{
    public class BookingCheckInMealItem : BookingCheckInItem
    {
        public virtual decimal Quantity { get; set; }
        public virtual Meal Meal { get; set; }
    }
}
