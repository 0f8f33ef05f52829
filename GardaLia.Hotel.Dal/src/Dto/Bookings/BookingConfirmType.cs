/*
 * Confirmation type entity with no members of its own; BookingHeader logs its Name.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingConfirmType:BaseEntity<int>
    {
    }
}
