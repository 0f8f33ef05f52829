/*
 * Charges an extra service to one checked-in guest as a single flat amount for the whole stay.
 * GenerateExtraServiceItems attaches an extra service item to the check-in, linked to the booking
 * and its payer. It carries one payment item holding exactly one detail. ChangeStayDates replaces
 * that payment item with a freshly built one unless it is already paid or paid off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.ViewModel.ExtraServiceCounters
{
  public class ExtraServiceGuestPerStayCounter : ExtraServiceBaseCounter
  {
    public override void GenerateExtraServiceItems(BookingCheckIn checkIn, ExtraService extraService)
    {
      var booking = checkIn.BookingRoomDetail;
      // Single throws unless exactly one check-in across all rooms is marked as payer.
      var payer = booking.BookingHeader.Rooms
        .SelectMany(c => c.CheckIns)
        .Single(c => c.IsPayer);

      var extraServiceItem = new BookingCheckInExtraServiceItem();
      extraServiceItem.BookingCheckInGuest = checkIn;
      extraServiceItem.BookingHeader = booking.BookingHeader;
      extraServiceItem.BookingOwner = booking.BookingHeader.Owner;
      extraServiceItem.BookingPayer = payer;

      extraServiceItem.DateFrom = booking.BookingFrom;
      extraServiceItem.DateTo = booking.BookingTo;
      extraServiceItem.ExtraService = extraService;

      var paymentItem = GetPaymentItem(checkIn, extraService);
      extraServiceItem.PaymentItems.Add(paymentItem);

      checkIn.ExtraServices.Add(extraServiceItem);
    }

    /// <summary>
    /// rebuild payment items.
    /// </summary>
    public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo, ExtraService extraService)
    {
      var ownerName = BookingHelper.GetGuestDescription(checkIn);

      foreach (var item in checkIn.ExtraServices.Where(c => c.ExtraService.Id == extraService.Id))
      {
        var firstPayItem = item.PaymentItems.FirstOrDefault();
        // A paid or paid-off first payment item is kept as it is; only an open one is replaced.
        if (firstPayItem == null || firstPayItem.IsPayed || firstPayItem.IsPayedOff)
          continue;

        // The passed dates are not used here. The replacement is rebuilt from the check-in's
        // current check-in date, the service price and the booking discount, so the charge day
        // follows the stored check-in date.
        var newPayItem = GetPaymentItem(checkIn, extraService);
        if (newPayItem == null)
          continue;

        item.PaymentItems.Remove(firstPayItem);
        newPayItem.OwnerName = ownerName;
        item.PaymentItems.Add(newPayItem);
      }
    }

    protected override PaymentItem GetPaymentItem(BookingCheckIn checkIn, ExtraService extraService)
    {
      var discount = GetTotalDiscount(checkIn.BookingRoomDetail.BookingHeader);

      var paymentItem = new PaymentItem
      {
        OwnerName = BookingHelper.GetGuestDescription(checkIn),
        CountingType = PriceCountingType.PerStay,
        CreateDate = DateTime.Now,
        Discount = discount,
        Product = extraService.Product,
        TemplateHeader = checkIn.Template
      };

      var paymentDetail = new PaymentItemDetail();
      paymentDetail.PaymentItem = paymentItem;
      // The single detail is dated on the check-in date as stored, time included, with quantity 1.
      // The service price is therefore charged once, whatever the length of the stay.
      paymentDetail.Day = checkIn.CheckInDate;
      paymentDetail.Discount = discount;
      paymentDetail.Price = extraService.Price;
      paymentDetail.Quantity = 1;
      // Unlike the per-day counter, the detail template here comes from the check-in itself.
      paymentDetail.TemplateHeader = checkIn.Template;

      paymentItem.PaymentDetails.Add(paymentDetail);

      return paymentItem;
    }
  }
}
