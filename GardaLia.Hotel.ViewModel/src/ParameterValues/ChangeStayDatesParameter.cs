using System;
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Services;

namespace GardaLia.Hotel.ViewModel.ParameterValues
{
    /// <summary>
    /// Parameter and model of the change stay dates dialog: the booking's check-ins, its stay span
    /// and the booking service that checks the rooms; check-ins are copied so later changes by the
    /// caller don't show.
    /// </summary>
    public class ChangeStayDatesParameter : BaseEntity<int>
    {
        public ChangeStayDatesParameter()
        {
            CheckIns = new List<BookingCheckIn>();
        }

        public ChangeStayDatesParameter(IEnumerable<BookingCheckIn> checkIns, DateTime dateFrom, DateTime dateTo,
            BookingService bookingService, bool isNewChangeStayParameter)
        {
            CheckIns = new List<BookingCheckIn>(checkIns);
            DateFrom = dateFrom;
            DateTo = dateTo;
            BookingService = bookingService;
            IsNewChangeStayParameter = isNewChangeStayParameter;
        }

        public IList<BookingCheckIn> CheckIns { get; private set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool ChangePayments { get; set; }
        public BookingService BookingService { get; private set; }

        /// <summary>
        /// Set when the booking is not saved yet; its stay may then start from now.
        /// </summary>
        public bool IsNewChangeStayParameter { get; set; }
    }
}
