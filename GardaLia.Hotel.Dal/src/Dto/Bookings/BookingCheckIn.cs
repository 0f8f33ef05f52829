/*
 * Represents one guest's check-in on a booked room: dates, check-in and check-out flags, payer
 * flag, stay value, card number, and lists of extra service, custom sale, meal and stay items. The
 * stay value can change only when this check-in is the payer, the booking header's payer type Id
 * is not 1, and the template price is open or locked; other assignments are dropped. Several
 * setters raise change notifications.
 */
using System;
using System.Collections.Generic;

using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings.Items;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingCheckIn : BaseEntity<long>
    {
        private decimal _stayValue;
        private bool _isCheckedIn;
        private bool _isPayer;
        private DateTime _checkInDate;
        private DateTime _checkOutDate;
        /// <summary>
        /// The template and all four lists are created here, so they are not null on a new
        /// instance; BookingRoomDetail and Guest stay null until assigned.
        /// </summary>
        public BookingCheckIn()
        {
            Template = new TemplateHeader();
            ExtraServices = new List<BookingCheckInExtraServiceItem>();
            CustomSaleItems = new List<BookingCheckInCustomItem>();
            Meals = new List<BookingCheckInMealItem>();
            StayInfo = new List<BookingCheckInStayItem>();
        }
        public virtual DateTime CreateDate { get; set; }
        public virtual int RemoteId { get; set; }
        public virtual ITemplateHeader Template { get; set; }
        public virtual BookingRoomDetail BookingRoomDetail { get; set; }
        public virtual IList<BookingCheckInExtraServiceItem> ExtraServices { get; protected set; }
        public virtual IList<BookingCheckInCustomItem> CustomSaleItems { get; protected set; }
        public virtual IList<BookingCheckInMealItem> Meals { get; protected set; }
        public virtual IList<BookingCheckInStayItem> StayInfo { get; protected set; }
        public virtual Guest Guest { get; set; }

        /// <summary>
        /// Reads through BookingRoomDetail.BookingHeader.PayerType and Template, so these must be
        /// set before this property or the StayValue setter is used.
        /// </summary>
        public virtual bool CanChangeStayValue
        {
            get
            {
                return _isPayer && BookingRoomDetail.BookingHeader.PayerType.Id != 1 && (Template.IsPriceOpen || Template.IsLockPrice);
            }
        }
        public virtual decimal StayValue
        {
            get
            {
                return _stayValue;
            }
            set
            {
                // Set IsPayer, the room detail and the template before StayValue. An assignment
                // made while this is false keeps the old value and raises no error.
                if (CanChangeStayValue)
                {
                    _stayValue = value;
                }
            }
        }

        public virtual bool IsCheckedIn
        {
            get
            {
                return _isCheckedIn;
            }
            set
            {
                _isCheckedIn = value;
                NotifyPropertyChanged("IsCheckedIn");
            }
        }
        public virtual bool IsCheckedOut { get; set; }
        public virtual bool IsPayer
        {
            get
            {
                return _isPayer;
            }
            set
            {
                _isPayer = value;
                NotifyPropertyChanged("IsPayer");
            }
        }
        public virtual DateTime CheckInDate
        {
            get
            {
                return _checkInDate;
            }
            set
            {
                _checkInDate = value;
                NotifyPropertyChanged("CheckInDate");
            }
        }
        public virtual DateTime CheckOutDate
        {
            get
            {
                return _checkOutDate;
            }
            set
            {
                _checkOutDate = value;
                NotifyPropertyChanged("CheckOutDate");
            }
        }

        public virtual BookingDeleteStatus DeleteStatus { get; set; }

        /// <summary>
        /// Empty string while DeleteStatus is None, otherwise the localized Deleted text from the
        /// resources.
        /// </summary>
        public virtual string DeleteStatusName
        {
            get
            {
                return DeleteStatus == BookingDeleteStatus.None ? string.Empty : Properties.DalRes.Deleted;
            }
        }

        public virtual DateTime Version { get; set; }

        public virtual long CardNumber { get; set; }
    }
}
