using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.Bookings.Items
{
    public class BookingCheckInItem : BaseEntity<long>
    {
        /// <summary>
        /// Buffer reused by Payments; every read clears and refills it, so a list obtained earlier
        /// changes underneath its holder.
        /// </summary>
        private List<PaymentItemDetail> _paymentDetails = new List<PaymentItemDetail>();

        public BookingCheckInItem()
        {
            PaymentItems = new List<PaymentItem>();
            DateFrom = DateTime.Now;
            DateTo = DateTime.Now;
        }

        /// <summary>
        /// Aktualnie zameldowana osoba(jeżeli jest płatnikiem - pokój jest rezerwowany)
        /// </summary>
        public virtual BookingRoomDetail BookedRoom
        {
            get
            {
                // A guest that has not been checked in has no booked room.
                if (BookingCheckInGuest == null)
                {
                    return null;
                }

                return BookingCheckInGuest.BookingRoomDetail;
            }
        }

        /// <summary>
        /// Aktualna data początku obowiązywania usługi
        /// </summary>
        public virtual DateTime DateFrom { get; set; }

        /// <summary>
        /// Aktualna data końca obowiązywania usługi
        /// </summary>
        public virtual DateTime DateTo { get; set; }

        /// <summary>
        /// Osoba która świadczy usługę
        /// </summary>
        public virtual BookingCheckIn BookingPayer { get; set; }

        /// <summary>
        /// Osoba która zamówiła usługę
        /// </summary>
        public virtual BookingCheckIn BookingCheckInGuest { get; set; }

        /// <summary>
        /// Właściciel usługi
        /// </summary>
        public virtual Customer BookingOwner { get; set; }

        /// <summary>
        /// Rezerwacja do której została przypisna pozycja
        /// </summary>
        public virtual BookingHeader BookingHeader { get; set; }
        /// <summary>
        /// Pozycje określające związane z promocjami lub zniżkami
        /// </summary>
        public virtual IList<PaymentItem> PaymentItems { get; set; }

        /// <summary>
        /// Details of all payment items, rebuilt on every access.
        /// </summary>
        public virtual List<PaymentItemDetail> Payments
        {
            get
            {
                _paymentDetails.Clear();
                foreach (var paymentItem in PaymentItems)
                {
                    _paymentDetails.AddRange(paymentItem.PaymentDetails);
                }

                return _paymentDetails;
            }
        }

        public virtual decimal TotalAmount
        {
            get
            {
                // Sum over all payment details; zero when there are no payment items.
                return Payments.Sum(c => c.TotalAmount);
            }
        }

        /// <summary>
        /// Wartość zniżki całej pozycji
        /// </summary>
        public virtual decimal TotalDiscountAmount
        {
            get
            {
                return Payments.Sum(c => c.TotalDiscountAmount);
            }
        }
    }
}
