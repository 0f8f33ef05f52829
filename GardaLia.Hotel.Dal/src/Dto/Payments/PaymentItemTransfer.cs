/*
 * Records one transfer of a payment item from a source check-in to a destination check-in, with
 * the transfer date.
 */
using System;

using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;

namespace GardaLia.Hotel.Dal.Dto.Payments
{
    public class PaymentItemTransfer : BaseEntity<long>
    {
        public virtual DateTime TransferDate { get; set; }
        public virtual BookingCheckIn SourceCheckIn { get; set; }
        public virtual BookingCheckIn DestinationCheckIn { get; set; }
        public virtual PaymentItem BookingPayment { get; set; }
    }
}
