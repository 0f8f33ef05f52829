/*
 * Shared base for counters that keep a check-in's payment items in step with booking changes.
 * Subclasses implement three hooks: creating items, changing the guest and changing stay dates.
 * They use the protected helpers to compute discounts and to rewrite payment items, and both
 * rewrite helpers change only items that are still open.
 */
using System;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Extensions;

namespace GardaLia.Hotel.ViewModel.CommandCounters
{
    public abstract class BaseCommandCounter : ICommandCounter
    {
        public abstract void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn);

        public abstract void ChangeGuest(BookingCheckIn checkIn);

        public abstract void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo);

        protected decimal GetTotalDiscount(BookingCheckIn checkIn)
        {
            // Adds the guest and company discounts. A guest at 5 with a booking owner at 10 gives
            // 15; when the guest is the owner, GetCompanyDiscount returns 0 and the total is 5.
            return GetGuestDiscount(checkIn) + GetCompanyDiscount(checkIn);
        }

        protected decimal GetGuestDiscount(BookingCheckIn checkIn)
        {
            return checkIn.Guest != null ? checkIn.Guest.Discount : 0;
        }

        protected decimal GetCompanyDiscount(BookingCheckIn checkIn)
        {
            // Requires BookingRoomDetail and its BookingHeader to be set; only Owner and Guest may
            // be null.
            var bookingHeader = checkIn.BookingRoomDetail.BookingHeader;
            var discount = (bookingHeader.Owner != null) ? bookingHeader.Owner.Discount : 0;

            // Zeroed when guest and owner share an Id, so the same person's discount is not
            // counted twice.
            if (checkIn.Guest != null && bookingHeader.Owner != null && checkIn.Guest.Id == bookingHeader.Owner.Id)
                discount = 0;

            return discount;
        }

        protected void UpdatePaymentItems(string guestName, PaymentItem oldPaymentItem, PaymentItem newPaymentItem)
        {
            // Items that are paid off, paid or already on an invoice are left unchanged.
            if (oldPaymentItem == null || oldPaymentItem.IsPayedOff || oldPaymentItem.IsPayed || oldPaymentItem.Invoice != null)
                return;

            oldPaymentItem.OwnerName = guestName;
            foreach (var detail in oldPaymentItem.PaymentDetails)
            {
                // Each old day must have exactly one matching day in the new item, compared by
                // date only, or Single throws.
                var newDetail = newPaymentItem.PaymentDetails.Single(c => c.Day.Date == detail.Day.Date);
                detail.Price = newDetail.Price;
                detail.Discount = newDetail.Discount;
            }
        }

        protected void UpdatePaymentItems(PaymentItem oldPaymentItem, string guestName, decimal discount)
        {
            if (oldPaymentItem == null || oldPaymentItem.IsPayedOff || oldPaymentItem.IsPayed || oldPaymentItem.Invoice != null)
                return;

            oldPaymentItem.OwnerName = guestName;
            // Applies one flat discount to every day and leaves prices as they are.
            foreach (var detail in oldPaymentItem.PaymentDetails)
            {
                detail.Discount = discount;
            }
        }
    }
}
