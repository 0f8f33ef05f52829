using System;
using static GardaLia.Hotel.Dal.ApplicationHost;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.ViewModel.Helpers
{
  public class BookingHelper
  {
    /// <summary>
    /// Get start time of the given day according to settings.
    /// </summary>
    /// <param name="dateTime">The date time.</param>
    /// <returns>DateTime value</returns>
    public static DateTime GetStartDate(DateTime dateTime)
    {
      // Only the hour comes from settings; minutes and seconds are always zero and the time of the
      // given value is dropped.
      int startHour = Context.Configuration.HotelNightStart;
      return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, startHour, 0, 0);
    }

    /// <summary>
    /// Same day as the input, at the configured night-end hour, so a night start on one day pairs
    /// with GetEndDate of the next.
    /// </summary>
    public static DateTime GetEndDate(DateTime dateTime)
    {
      int endHour = Context.Configuration.HotelNightEnd;
      return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, endHour, 0, 0);
    }
    
    /// <summary>
    /// Creates description for person.
    /// </summary>
    /// <param name="checkIn">The check in.</param>
    /// <returns>Text</returns>
    public static string GetGuestDescription(BookingCheckIn checkIn)
    {
      // A guest with no display text gets the room-only form, for example "(Room 101)" instead of
      // "Anna (Room 101)".
      var guestName = checkIn.Guest != null ? checkIn.Guest.DisplayText : string.Empty;
      var room = checkIn.BookingRoomDetail.Room;

      if (!string.IsNullOrEmpty(guestName))
      {
        return string.Format("{0} ({1} {2})", guestName, ViewModelRes.Room, room.Name);
      }
      else
      {
        return string.Format("({0} {1})", ViewModelRes.Room, room.Name);
      }
    }

    /// <summary>
    /// Check if booking payer type is booking.
    /// </summary>
    /// <param name="bookingHeader">The booking header.</param>
    /// <returns>True is booking payer</returns>
    public static bool IsBookingPayer(BookingHeader bookingHeader)
    {
      // True only when the payer type id is 3.
      if (bookingHeader.PayerType.Id == 3) return true;
      return false;
    }
  }
}
