/*
 * Holds one check-in's data for check-out: selection and payment flags, check-in id, dates and
 * guest name.
 */
using System;
using GardaLia.Core;

namespace GardaLia.Hotel.ViewModel.Entities
{
    public class CheckOutInfo
    {
        public bool IsSelected { get; set; }
        public bool IsPayedOff { get; set; }
        public long CheckInId { get; set; }
        public DateTime CheckOutDate { get; set; }
        public DateTime CheckInDate { get; set; }
        public string GuestName { get; set; }
    }
}
