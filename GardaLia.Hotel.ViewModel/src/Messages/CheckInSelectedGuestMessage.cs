/*
 * Message carrying the check-ins chosen for check-in. They are copied into a private list when the
 * message is built, and later changes to the caller's sequence are not seen.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class CheckInSelectedGuestMessage : MessageBase
    {
        private List<BookingCheckIn> _checkIns = new List<BookingCheckIn>();

        public CheckInSelectedGuestMessage(IEnumerable<BookingCheckIn> checkIns)
        {
            _checkIns.AddRange(checkIns);
        }

        public IEnumerable<BookingCheckIn> CheckIns
        {
            get { return _checkIns; }
        }
    }
}
