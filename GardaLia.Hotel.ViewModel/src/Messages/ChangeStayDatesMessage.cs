/*
 * Message asking to move the stay dates of check-ins to a new range. The ChangePayments flag is
 * passed along with the dates. Only check-ins with IsSelected set are copied into the message, so
 * an input with nothing selected yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class ChangeStayDatesMessage : MessageBase
    {
        public ChangeStayDatesMessage(IEnumerable<BookingCheckIn> checkIns,
            bool changePayments,
            DateTime dateFrom, DateTime dateTo)
        {
            ChangePayments = changePayments;
            DateFrom = dateFrom;
            DateTo = dateTo;

            var checkInCol = new List<BookingCheckIn>();
            checkInCol.AddRange(checkIns
                .Where(c => c.IsSelected));

            CheckIns = checkInCol;
        }

        public bool ChangePayments { get; private set; }

        public DateTime DateFrom { get; private set; }
        
        public DateTime DateTo { get; private set; }

        public IEnumerable<BookingCheckIn> CheckIns { get; private set; }
    }
}
