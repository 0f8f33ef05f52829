/*
 * Builds and reprices room-stay charges for a booking. Prices come from each room template's
 * GetStayPayment, keyed by room standard, dates, guest discount and company discount. Stay items
 * are created only on the paying check-in, one per booked room. ChangeGuest and ChangeStayDates
 * later rebuild the payments of those items through the same template pricing.
 */
using System;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.ViewModel.Helpers;
using System.Linq;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.CommandCounters {
    public class StayCommandCounter : BaseCommandCounter {

        /// <summary>
        /// Returns at once for any check-in that is not the payer, so the whole booking's stay cost
        /// ends up in the payer's StayInfo.
        /// </summary>
        public override void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn) {
            if (!checkIn.IsPayer) {
                return;
            }

            decimal companyDiscount = GetCompanyDiscount(checkIn);
            decimal guestDiscount = GetGuestDiscount(checkIn);

            // Each booked room is priced over its own booking dates, truncated to whole days.
            foreach (BookingRoomDetail bookedRoom in bookingHeader.Rooms) {
                var standardId = bookedRoom.Room.Standard.Id;

                var criteria = new PriceCriteria(standardId, bookedRoom.BookingFrom.Date, bookedRoom.BookingTo.Date, guestDiscount, companyDiscount);
                PaymentItem paymentItem = bookedRoom.Template.GetStayPayment(criteria);

                // Rooms whose template returns no payment get no stay item.
                if (paymentItem == null) {
                    continue;
                }

                paymentItem.OwnerName = BookingHelper.GetGuestDescription(checkIn);

                var stayItem = new BookingCheckInStayItem() {
                    Name = ViewModelRes.StayCost,

                    BookingCheckInGuest = checkIn,
                    BookingHeader = bookingHeader,
                    BookingOwner = bookingHeader.Owner,
                    BookingPayer = checkIn,

                    DateFrom = bookedRoom.BookingFrom,
                    DateTo = bookedRoom.BookingTo,

                    RoomStandard = bookedRoom.Room.Standard
                };

                stayItem.PaymentItems.Add(paymentItem);
                checkIn.StayInfo.Add(stayItem);
            }
        }

        /// <summary>
        /// Reprices every stay item from this check-in's own room, standard and booking dates, so
        /// all items in StayInfo are built from the same criteria.
        /// </summary>
        public override void ChangeGuest(BookingCheckIn checkIn) {
            BookingHeader bookingHeader = checkIn.BookingRoomDetail.BookingHeader;
            BookingRoomDetail bookingRoomDetail = checkIn.BookingRoomDetail;
            decimal companyDiscount = GetCompanyDiscount(checkIn);
            decimal guestDiscount = GetGuestDiscount(checkIn);

            string guestDescription = BookingHelper.GetGuestDescription(checkIn);
            foreach (BookingCheckInStayItem stayItem in checkIn.StayInfo) {
                var standardId = bookingRoomDetail.Room.Standard.Id;
                // Dates are passed here without truncation to whole days, unlike in
                // GenerateCheckInItem.
                var criteria = new PriceCriteria(standardId, bookingRoomDetail.BookingFrom, bookingRoomDetail.BookingTo, guestDiscount, companyDiscount);
                PaymentItem newPaymentItem = bookingRoomDetail.Template.GetStayPayment(criteria);

                if (newPaymentItem == null) {
                    continue;
                }

                // Only the first payment of each stay item is handed over as the old payment.
                UpdatePaymentItems(guestDescription, stayItem.PaymentItems.FirstOrDefault(), newPaymentItem);
            }
        }

        public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo) {
            string guestDescription = BookingHelper.GetGuestDescription(checkIn);
            decimal companyDiscount = GetCompanyDiscount(checkIn);
            decimal guestDiscount = GetGuestDiscount(checkIn);

            BookingRoomDetail bookingRoomDetail = checkIn.BookingRoomDetail;
            var standardId = bookingRoomDetail.Room.Standard.Id;

            foreach (BookingCheckInStayItem stayItem in checkIn.StayInfo) {
                PaymentItem oldPaymentItem = stayItem.PaymentItems.FirstOrDefault();

                // Stay items with no payment, or with a paid or paid-off first payment, are left
                // unchanged.
                if (oldPaymentItem == null || oldPaymentItem.IsPayed || oldPaymentItem.IsPayedOff) {
                    continue;
                }

                var criteria = new PriceCriteria(standardId, dateFrom, dateTo, guestDiscount, companyDiscount);
                PaymentItem newPaymentItem = bookingRoomDetail.Template.GetStayPayment(criteria);

                if (newPaymentItem == null) {
                    continue;
                }

                // копируем все самые главные поля из старого платежа - на месте дня приезда и дня отъезда они могут остаться старые т.к. день приезда и отъезда может остаться старым
                DateTime curDate = dateFrom.Date;
                // The walk includes dateTo. On each day present in both payments, the old price,
                // quantity, discount and template are carried over. Example: old days 1–3, new
                // range 2–5. Days 2 and 3 keep their old values, while days 4 and 5 keep the fresh
                // template prices.
                while (curDate <= dateTo.Date) {
                    // SingleOrDefault throws if a payment holds two details for the same day.
                    var newDetail = newPaymentItem.PaymentDetails.SingleOrDefault(c => c.Day.Date == curDate);
                    var oldDetail = oldPaymentItem.PaymentDetails.SingleOrDefault(c => c.Day.Date == curDate);
                    if (newDetail != null && oldDetail != null) {
                        newDetail.Discount = oldDetail.Discount;
                        newDetail.Price = oldDetail.Price;
                        newDetail.Quantity = oldDetail.Quantity;
                        newDetail.TemplateHeader = oldDetail.TemplateHeader;
                    }
                    curDate = curDate.AddDays(1);
                }

                // The old payment is swapped out only after its values have been copied.
                stayItem.PaymentItems.Remove(oldPaymentItem);
                newPaymentItem.OwnerName = guestDescription;
                stayItem.PaymentItems.Add(newPaymentItem);
            }
        }
    }
}
