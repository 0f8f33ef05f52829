/*
 * Contract for acting on a booking check-in: generating its item from a booking header, replacing
 * its guest, or changing its stay dates.
 */
using System;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.ViewModel.CommandCounters
{
  public  interface ICommandCounter
    {
        void GenerateCheckInItem(BookingHeader bookingHeader, BookingCheckIn checkIn);

        void ChangeGuest(BookingCheckIn checkIn);

        void ChangeStayDates(BookingCheckIn checkIn, DateTime dateFrom, DateTime dateTo);
    }
}
