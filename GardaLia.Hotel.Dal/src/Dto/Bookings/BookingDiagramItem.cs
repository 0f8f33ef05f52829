/*
 * Carries one booking bar for the room diagram: identifiers, room, dates, description and a colour
 * Id. Unlike the entities, it implements INotifyPropertyChanged itself. Each status flag setter
 * stores its value and then recomputes ColorId from DiagramItemHelper with the whole item. The
 * colour therefore follows the latest flags, and only ColorId, the dates and Description raise
 * notifications.
 */
using System;
using System.ComponentModel;

using GardaLia.Core;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Helpers;

namespace GardaLia.Hotel.Dal.Dto.Bookings
{
    public class BookingDiagramItem:INotifyPropertyChanged
    {
        public BookingDiagramItem()
        {
            // Assigned through the property, but no handler can be attached yet, so no event is
            // raised.
            ColorId = 11;
            AllDay = false;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public bool AllDay { get; set; }

        /// <summary>
        /// BookingId, BookingDetailId, Number and RoomId are plain properties and raise no change
        /// events.
        /// </summary>
        public long BookingId { get; set; }
        public long BookingDetailId { get; set; }
        public int Number { get; set; }
        public int RoomId { get; set; }
        private bool _isFailing;
        private bool _isGroup;
        private bool _isConfirmed;

        private int _colorId;
        public int ColorId
        {
            get
            {
                return _colorId;
            }
            set
            {
                _colorId = value;
                NotifyPropertyChanged("ColorId");
            }
        }

        private DateTime _bookingFrom;
        public DateTime BookingFrom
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
        public DateTime BookingTo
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
        private string _description;

        public bool IsFailing
        {
            get { return _isFailing; }
            set
            {
                _isFailing = value;
                // The field is assigned before the helper runs because this item is passed to it;
                // the other flag setters keep the same order.
                ColorId = DiagramItemHelper.GetDiagramColor(this);
            }
        }
        public bool IsGroup
        {
            get { return _isGroup; }
            set
            {
                _isGroup = value;
                ColorId = DiagramItemHelper.GetDiagramColor(this);
            }
        }
        private bool _isCheckIn;
        public bool IsCheckIn
        {
            get { return _isCheckIn; }
            set
            {
                _isCheckIn = value;
                ColorId = DiagramItemHelper.GetDiagramColor(this);
            }
        }
        private bool _isCheckInPayed;
        public bool IsCheckInPayed
        {
            get { return _isCheckInPayed; }
            set
            {
                _isCheckInPayed = value;
                ColorId = DiagramItemHelper.GetDiagramColor(this);
            }
        }
        public bool IsConfirmed
        {
            get { return _isConfirmed; }
            set
            {
                _isConfirmed = value;
                ColorId = DiagramItemHelper.GetDiagramColor(this);
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }
        
        /// <summary>
        /// Raises nothing when no handler is attached or the name is null or empty.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null && !string.IsNullOrEmpty(propertyName))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
