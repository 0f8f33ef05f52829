/*
 * Holds shared logic for counters that turn an extra service into booking items and payment items.
 * Subclasses create the items and build a fresh payment item. ChangeGuest uses that fresh item to
 * rewrite prices and discounts on existing open payments. GetTotalDiscount works out the booking
 * discount from the single payer's template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.ViewModel.Helpers;

namespace GardaLia.Hotel.ViewModel.ExtraServiceCounters
{
    public abstract class ExtraServiceBaseCounter
    {
        public abstract void GenerateExtraServiceItems(BookingCheckIn checkIn, ExtraService extraService);
        public abstract void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo, ExtraService extraService);
        protected abstract PaymentItem GetPaymentItem(BookingCheckIn checkIn, ExtraService extraService);

        /// <summary>
        /// Only the first payment item of each matching service item is updated; the fresh item
        /// from GetPaymentItem serves only as a source of per-day prices and discounts.
        /// </summary>
        public void ChangeGuest(BookingCheckIn checkIn, ExtraService extraService)
        {
            IEnumerable<BookingCheckInExtraServiceItem> extraServices = checkIn.ExtraServices
                .Where(c => c.ExtraService.Id == extraService.Id);

            string guestName = BookingHelper.GetGuestDescription(checkIn);

            foreach (BookingCheckInExtraServiceItem extraServiceItem in extraServices)
            {
                PaymentItem newPaymentItem = GetPaymentItem(checkIn, extraServiceItem.ExtraService);
                UpdatePayments(guestName, extraServiceItem.PaymentItems.FirstOrDefault(), newPaymentItem);
            }
        }

        protected decimal GetTotalDiscount(BookingHeader bookingHeader)
        {
            IEnumerable<BookingCheckIn> guests = bookingHeader.Rooms.SelectMany(c => c.CheckIns);
            // Single throws unless exactly one check-in across all rooms is marked as payer.
            BookingCheckIn payer = guests.Single(c => c.IsPayer);

            Customer customer = bookingHeader.Owner;
            Guest guest = payer.Guest;

            int guestDiscount = (guest != null) ? guest.Discount : 0;

            switch (payer.Template.DiscountType)
            {
                case TemplateCustomerDiscountType.None:
                    return 0;
                case TemplateCustomerDiscountType.UseCompany:                   
                    return customer != null ? customer.Discount : 0;                    
                case TemplateCustomerDiscountType.UseGuest:
                    return guestDiscount;                    
            }

            // Reached for any discount type not handled above: the guest and owner discounts add
            // up, e.g. 5 and 10 give 15, but the owner's counts only when its Id is non-zero and
            // differs from the guest's, so matching Ids give 5.
            int customerDiscount = 0;

            if (customer != null && customer.Id != 0)
            {
                customerDiscount = (guest != null && guest.Id == customer.Id) ?
                    0 : customer.Discount;
            }

            return guestDiscount + customerDiscount;

        }

        private void UpdatePayments(string guestName, PaymentItem oldPaymentItem, PaymentItem newPaymentItem)
        {
            // Payments already paid, paid off or invoiced are left untouched.
            if (oldPaymentItem == null || oldPaymentItem.IsPayedOff || oldPaymentItem.IsPayed || oldPaymentItem.Invoice != null)
            {
                return;
            }

            oldPaymentItem.OwnerName = guestName;

            foreach (PaymentItemDetail detail in oldPaymentItem.PaymentDetails)
            {
                // Days are matched by date; Single throws if the fresh item has no detail, or more
                // than one, for a day. Quantity is not copied.
                PaymentItemDetail newDetail = newPaymentItem.PaymentDetails.Single(c => c.Day.Date == detail.Day.Date);
                detail.Price = newDetail.Price;
                detail.Discount = newDetail.Discount;
            }
        }
    }
}
