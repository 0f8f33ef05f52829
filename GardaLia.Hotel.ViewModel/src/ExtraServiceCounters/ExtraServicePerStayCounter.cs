/*
 * Counts an extra service that is charged once per stay. The first call for a service on a payer
 * check-in creates one service item with a single-day payment. Later calls for the same service on
 * this counter instance do nothing.
 */
using System;
using System.Collections.Generic;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.ViewModel.Helpers;

namespace GardaLia.Hotel.ViewModel.ExtraServiceCounters
{
    public class ExtraServicePerStayCounter : ExtraServiceBaseCounter
    {
        /// <summary>
        /// Maps each extra service id already generated to its created item; the presence of a key
        /// is what blocks repeats.
        /// </summary>
        private IDictionary<int, IEnumerable<BookingCheckInItem>> _countedService =
            new Dictionary<int, IEnumerable<BookingCheckInItem>>();
        
        public override void GenerateExtraServiceItems(BookingCheckIn checkIn, ExtraService extraService)
        {
            var paymentItemsToCheckIn = new List<BookingCheckInItem>();
            BookingRoomDetail bookingRoomDetail = checkIn.BookingRoomDetail;
            
            // Non-payer check-ins never receive the item, and each service id is generated at most
            // once per counter.
            if (_countedService.ContainsKey(extraService.Id) || !checkIn.IsPayer)
            {
                return;
            }

            var item = new BookingCheckInExtraServiceItem();
            item.Name = extraService.Name;
            item.BookingCheckInGuest = checkIn;
            item.BookingHeader = bookingRoomDetail.BookingHeader;
            item.BookingOwner = bookingRoomDetail.BookingHeader.Owner;
            item.BookingPayer = checkIn;
            // The item spans the room booking's BookingFrom to BookingTo.
            item.DateFrom = bookingRoomDetail.BookingFrom;
            item.DateTo = bookingRoomDetail.BookingTo;
            item.ExtraService = extraService;

            PaymentItem paymentItem = GetPaymentItem(checkIn, extraService);
            item.PaymentItems.Add(paymentItem);
            paymentItemsToCheckIn.Add(item);

            checkIn.ExtraServices.Add(item);
            
            var itemList = new List<BookingCheckInItem> { item };
            _countedService.Add(extraService.Id, itemList);
        }

        /// <summary>
        /// Builds one detail dated on the check-in date with quantity 1 and the service price, so a
        /// five-night stay at price 20 still yields a single line of 20; ChangeGuest relies on that
        /// same date to match the old detail.
        /// </summary>
        protected override PaymentItem GetPaymentItem(BookingCheckIn checkIn, ExtraService extraService)
        {           
            // The same booking-level discount goes on both the payment item and its detail.
            decimal discount = GetTotalDiscount(checkIn.BookingRoomDetail.BookingHeader);
            var paymentItem = new PaymentItem();
            paymentItem.OwnerName = BookingHelper.GetGuestDescription(checkIn);
            paymentItem.CountingType = PriceCountingType.PerStay;
            paymentItem.CreateDate = DateTime.Now;
            paymentItem.Discount = discount;
            paymentItem.Product = extraService.Product;
            paymentItem.TemplateHeader = checkIn.BookingRoomDetail.Template;

            var paymentItemDetail = new PaymentItemDetail();
            paymentItemDetail.PaymentItem = paymentItem;            
            paymentItemDetail.Day = checkIn.CheckInDate;
            paymentItemDetail.Discount = discount;
            paymentItemDetail.Price = extraService.Price;
            paymentItemDetail.Quantity = 1;
            paymentItemDetail.TemplateHeader = checkIn.BookingRoomDetail.Template;
            paymentItem.PaymentDetails.Add(paymentItemDetail);

            return paymentItem;
        }

        /// <summary>
        /// Left empty, so existing per-stay items and payments keep their dates and single detail.
        /// </summary>
        public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo, ExtraService extraService)
        {            
        }
    }
}
