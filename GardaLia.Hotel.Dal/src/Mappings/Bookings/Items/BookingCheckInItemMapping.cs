/*
 * Maps the base check-in item with its date range, a required header, optional guest, payer and
 * owner links, and the payment items it owns.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Mappings.Bookings.Items
{
    public class BookingCheckInItemMapping : BaseMapping<BookingCheckInItem, long>
    {
        public BookingCheckInItemMapping()
        {
            Map(c => c.DateFrom).Not.Nullable();
            Map(c => c.DateTo).Not.Nullable();

            // Cascade.None on these references means saving an item never saves or deletes the
            // header, guest, payer or owner.
            References(c => c.BookingHeader).Not.Nullable().Cascade.None();
            References(c => c.BookingCheckInGuest).Cascade.None();
            References(c => c.BookingPayer).Cascade.None();
            References(c => c.BookingOwner).Cascade.None();

            // Payment items are saved and deleted with their item, and any removed from the
            // collection is deleted.
            HasMany(c => c.PaymentItems).Cascade.AllDeleteOrphan();
        }
    }
}
