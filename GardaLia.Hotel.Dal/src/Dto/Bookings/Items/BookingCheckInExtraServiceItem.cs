/*
 * Check-in item subtype that adds a reference to the extra service charged.
 */
namespace GardaLia.Hotel.Dal.Dto.Bookings.Items
{
    public class BookingCheckInExtraServiceItem : BookingCheckInItem
    {
        public virtual ExtraService ExtraService { get; set; }
    }
}
