/*
 * Counter for custom sale items. Only a guest change has an effect; creating items and changing
 * stay dates do nothing.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.ViewModel.Helpers;

namespace GardaLia.Hotel.ViewModel.CommandCounters
{
    public class CustomCommandCounter : BaseCommandCounter
    {
        public override void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn)
        {
        }

        public override void ChangeGuest(BookingCheckIn checkIn)
        {
            // Computed once, then applied to each custom item's first payment item, which also
            // gets the guest description as its owner name. Items with no payment items are
            // skipped by the helper's null check.
            var discount = GetTotalDiscount(checkIn);
            foreach (var customItem in checkIn.CustomSaleItems)
            {
                UpdatePaymentItems(customItem.PaymentItems.FirstOrDefault(), BookingHelper.GetGuestDescription(checkIn), discount);
            }
        }

        public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo)
        {
        }
    }
}
