/*
 * Payer type entity with no own members; stay-value rules compare its Id with 1.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingPayerType:BaseEntity<int>
    {
    }
}
