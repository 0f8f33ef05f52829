/*
 * Charges an extra service to one checked-in guest once per night. GenerateExtraServiceItems
 * attaches a new extra service item to the check-in. That item is linked to the booking and its
 * single payer check-in, and carries one payment item priced over the guest's check-in to
 * check-out dates. ChangeStayDates later swaps that payment item for one rebuilt over the new
 * dates, unless it is already paid or paid off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;

namespace GardaLia.Hotel.ViewModel.ExtraServiceCounters
{
  public class ExtraServiceGuestPerDayCounter : ExtraServiceBaseCounter
  {
    public override void GenerateExtraServiceItems(BookingCheckIn checkIn, ExtraService extraService)
    {
      var booking = checkIn.BookingRoomDetail;
      // Single throws unless exactly one check-in across all rooms of the booking is marked as
      // payer, so generation fails for a booking with no payer or with several.
      var payer = booking.BookingHeader.Rooms
        .SelectMany(c => c.CheckIns)
        .Single(c => c.IsPayer);

      var extraServiceItem = new BookingCheckInExtraServiceItem();
      extraServiceItem.BookingCheckInGuest = checkIn;
      extraServiceItem.BookingHeader = booking.BookingHeader;
      extraServiceItem.BookingOwner = booking.BookingHeader.Owner;
      extraServiceItem.BookingPayer = payer;

      // The item spans the whole booking range, while its payment item below is priced only over
      // this guest's own check-in to check-out dates.
      extraServiceItem.DateFrom = booking.BookingFrom;
      extraServiceItem.DateTo = booking.BookingTo;
      extraServiceItem.ExtraService = extraService;

      var paymentItem = GetPaymentItem(checkIn, extraServiceItem.ExtraService);
      extraServiceItem.PaymentItems.Add(paymentItem);

      checkIn.ExtraServices.Add(extraServiceItem);
    }

    /// <summary>
    /// rebuild payment items.
    /// </summary>
    public override void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo, ExtraService extraService)
    {
      var ownerName = BookingHelper.GetGuestDescription(checkIn);
      var discount = GetTotalDiscount(checkIn.BookingRoomDetail.BookingHeader);

      foreach (var extraServiceItem in checkIn.ExtraServices.Where(c => c.ExtraService.Id == extraService.Id))
      {
        // Only the first payment item is rebuilt; a first payment already paid or paid off is left
        // untouched so settled charges keep their amounts.
        var firstPayItem = extraServiceItem.PaymentItems.FirstOrDefault();
        if (firstPayItem == null || firstPayItem.IsPayed || firstPayItem.IsPayedOff)
          continue;

        var newPayItem = GetPaymentItem(checkIn, extraService, dateFrom, dateTo);
        if (newPayItem == null)
          continue;

        // Removing before adding leaves the rebuilt payment item last in the list.
        extraServiceItem.PaymentItems.Remove(firstPayItem);
        newPayItem.OwnerName = ownerName;
        extraServiceItem.PaymentItems.Add(newPayItem);
      }
    }

    protected override PaymentItem GetPaymentItem(BookingCheckIn checkIn, ExtraService extraService)
    {
      return GetPaymentItem(checkIn, extraService, checkIn.CheckInDate, checkIn.CheckOutDate);
    }

    private PaymentItem GetPaymentItem(BookingCheckIn checkIn, ExtraService extraService,
      DateTime dateFrom, DateTime dateTo)
    {
      var discount = GetTotalDiscount(checkIn.BookingRoomDetail.BookingHeader);

      var paymentItem = new PaymentItem
      {
        OwnerName = BookingHelper.GetGuestDescription(checkIn),
        CountingType = PriceCountingType.PerDay,
        CreateDate = DateTime.Now,
        Discount = discount,
        Product = extraService.Product,
        TemplateHeader = checkIn.Template
      };

      // One detail per night: dates are cut to midnight and the end day is excluded, so a stay
      // from the 3rd at 14:00 to the 6th at 10:00 yields details for the 3rd, 4th and 5th, while
      // equal or reversed dates yield none.
      for (var date = dateFrom.Date; date < dateTo.Date; date = date.AddDays(1))
      {
        var paymentDetail = new PaymentItemDetail();
        paymentDetail.PaymentItem = paymentItem;
        paymentDetail.Day = date;
        paymentDetail.Discount = discount;
        paymentDetail.Price = extraService.Price;
        paymentDetail.Quantity = 1;
        // The detail template comes from the room detail, whereas the payment item above takes the
        // check-in's own template.
        paymentDetail.TemplateHeader = checkIn.BookingRoomDetail.Template;

        paymentItem.PaymentDetails.Add(paymentDetail);
      }

      return paymentItem;
    }
  }
}
