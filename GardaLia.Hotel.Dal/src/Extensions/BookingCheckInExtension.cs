/*
 * Gathers every payment item attached to a check-in and uses them to decide whether that check-in
 * can be checked out.
 */
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Extensions
{
    public static class BookingCheckInExtension
    {
        public static IEnumerable<PaymentItem> GetCheckInPayments(this BookingCheckIn checkIn)
        {
            // Items are appended in a fixed order: stays, extra services, meals, then custom sale
            // items. Nothing is de-duplicated.
            List<PaymentItem> paymentItems = new List<PaymentItem>();

            foreach (var stayInfo in checkIn.StayInfo)
            {
                paymentItems.AddRange(stayInfo.PaymentItems);
            }

            foreach (var extraService in checkIn.ExtraServices)
            {
                paymentItems.AddRange(extraService.PaymentItems);
            }

            foreach (var meal in checkIn.Meals)
            {
                paymentItems.AddRange(meal.PaymentItems);
            }

            foreach (var item in checkIn.CustomSaleItems)
            {
                paymentItems.AddRange(item.PaymentItems);
            }

            return paymentItems;
        }

        public static bool CanCheckOut(this BookingCheckIn checkIn)
        {
            var checkInPaymentItems= checkIn.GetCheckInPayments();
            // True only when no item is both unpaid and not paid off. A check-in with no items
            // returns true.
            return !checkInPaymentItems.Any(c => !c.IsPayed && !c.IsPayedOff);
        }
    }
}
