/*
 * Represents one booked room within a booking header: room, template, dates, description, delete
 * status, total amount and its guests' check-ins. PersonCount and IsCheckIn are derived from
 * CheckIns on each read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using GardaLia.Core;

using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingRoomDetail:BaseEntity<long>
    {
        /// <summary>
        /// Room and template are created here and CheckIns starts as an empty ObservableCollection;
        /// BookingHeader stays null until assigned.
        /// </summary>
        public BookingRoomDetail()
        {
            Description = string.Empty;
            Template = new BookingTemplates.TemplateHeader();
            CheckIns = new ObservableCollection<BookingCheckIn>();
            Room = new Room();
        }

        public virtual BookingHeader BookingHeader { get; set; }
        public virtual BookingTemplates.TemplateHeader Template { get; set; }
        public virtual Room Room { get; set; }

        public virtual bool CanChangeStayValue
        {
            get
            {
                // Needs BookingHeader and its PayerType to be set. This is true only for payer
                // type Id 1 with an open, unlocked template price, while the check-in rule
                // requires an Id other than 1.
                return BookingHeader.PayerType.Id == 1 && Template.IsPriceOpen && !Template.IsLockPrice;
            }
        }
        public virtual IList<BookingCheckIn> CheckIns { get; set; }
        private DateTime _bookingFrom;
        public virtual DateTime BookingFrom
        {
            get
            {
                return _bookingFrom;
            }
            set
            {
                _bookingFrom = value;
                NotifyPropertyChanged("BookingFrom");
            }
        }
        private DateTime _bookingTo;
        public virtual DateTime BookingTo
        {
            get
            {
                return _bookingTo;
            }
            set
            {
                _bookingTo = value;
                NotifyPropertyChanged("BookingTo");
            }
        }
        public virtual string Description { get; set; }
        /// <summary>
        /// The protected setter discards any value, so the count always equals the current number
        /// of check-ins.
        /// </summary>
        public virtual int PersonCount
        {
            get
            {
                return CheckIns.Count;
            }
            protected set
            {

            }
        }

        private BookingDeleteStatus _deleteStatus;
        public virtual BookingDeleteStatus DeleteStatus
        {
            get
            {
                return _deleteStatus;
            }
            set
            {
                _deleteStatus = value;
            }
        }
        public virtual bool IsCompleted { get; set; }
        public virtual decimal TotalAmount { get; set; }

        public virtual bool IsCheckIn
        {
            get
            {
                // False when there are no check-ins; true as soon as any one of them is checked
                // in.
                return CheckIns.Any(checkIns => checkIns.IsCheckedIn);
            }
        }
    }
}
