/*
 * Check-in item subtype with no own members; it is the element type of CustomSaleItems.
 */
namespace GardaLia.Hotel.Dal.Dto.Bookings.Items
{
    public class BookingCheckInCustomItem : BookingCheckInItem
    {

    }
}
