/*
 * Check-in item subtype that adds the room standard of the stay.
 */
namespace GardaLia.Hotel.Dal.Dto.Bookings.Items
{
    public class BookingCheckInStayItem : BookingCheckInItem
    {
        public virtual RoomStandard RoomStandard { get; set; }
    }
}
