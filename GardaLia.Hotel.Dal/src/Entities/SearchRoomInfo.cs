/*
 * Default values for a room search that starts tomorrow. DateFrom and DateTo are built from the
 * given hours, and the payer type, owner and template travel with them.
 */
using System;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Entities
{
    public class SearchRoomInfo
    {
        public SearchRoomInfo(int startHour, int endHour, BookingPayerType defaultPayerType)
        {
            var dateRange = DateTime.Now.AddDays(1);

            DateFrom = new DateTime(dateRange.Year, dateRange.Month, dateRange.Day, startHour, 0, 0);

            DateTo = new DateTime(dateRange.Year, dateRange.Month, dateRange.Day, endHour, 0, 0).AddDays(1);

            PayerType = defaultPayerType;
        }

        public DateTime DateFrom { get; set; }
        
        public DateTime DateTo { get; set; }

        /// <summary>
        /// Counts calendar days and ignores hours. startHour 14 and endHour 12 give tomorrow 14:00
        /// to the following day 12:00, so StayInDays is 1.
        /// </summary>
        public int StayInDays { get { return (DateTo.Date - DateFrom.Date).Days; } }

        public Customer Owner { get; set; }

        public BookingPayerType PayerType { get; set; }

        public TemplateHeader Template { get; set; }
    }
}
