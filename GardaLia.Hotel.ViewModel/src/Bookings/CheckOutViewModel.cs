/*
 * Backs a check-out dialog. It turns a list of check-ins, passed in as the parameter value, into
 * selectable rows in CheckOuts and lets the user pick which guests leave. SetUpParameterValue must
 * run first, because it fills both the rows and the check-in list that the command and the date
 * bounds read. CheckOutCommand rejects an empty or unpaid selection; otherwise it sends the chosen
 * check-ins over the default messenger. MinDate and MaxDate come from the check-ins' stay dates,
 * and CheckOutDate starts at MaxDate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Extensions;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    public class CheckOutViewModel : BaseEditViewModel<BookingCheckIn, long>
    {
        /// <summary>
        /// Rows shown to the user, one per check-in, linked back to _checkIns by CheckInId.
        /// </summary>
        private readonly ObservableCollection<Entities.CheckOutInfo> _checkOuts = new ObservableCollection<Entities.CheckOutInfo>();
        /// <summary>
        /// Check-ins received as the parameter value. This stays null when that value is not an
        /// IList of BookingCheckIn, and MinDate and MaxDate then fall back to today.
        /// </summary>
        private IList<BookingCheckIn> _checkIns;

        private DateTime _checkOutDate;

        #region Commands

        /// <summary>
        /// Created on the first read of CheckOutCommand and reused on later reads.
        /// </summary>
        private RelayCommand _checkOutCommand;
        public RelayCommand CheckOutCommand {
            get
            {
                if (_checkOutCommand != null)
                    return _checkOutCommand;

                _checkOutCommand = new RelayCommand(() =>
                {
                    var noSelection = !_checkOuts.Any(c => c.IsSelected);
                    if (noSelection)
                        GuiMessageHelper.InfoMessage(ViewModelRes.CheckOutGuestNoSelection, ViewModelRes.MessageCheckOutGuest);

                    // Only selected rows count here, so with nothing selected this is false and at
                    // most one of the two messages is shown.
                    var withoutPay = _checkOuts.Any(c => c.IsSelected && !c.IsPayedOff);
                    if (withoutPay)
                        GuiMessageHelper.InfoMessage(ViewModelRes.CheckOutGuestWithoutPay, ViewModelRes.MessageCheckOutGuest);

                    if (noSelection || withoutPay)
                        return;

                    // Maps each selected row back to its check-in. Single throws if an id matches
                    // no check-in or more than one, so _checkIns must hold the same check-ins the
                    // rows were built from.
                    var checkInIds = _checkOuts.Where(c => c.IsSelected).Select(c => c.CheckInId).ToList();
                    var checkIns = new List<BookingCheckIn>();
                    foreach (var checkInId in checkInIds)
                    {
                        checkIns.Add(_checkIns.Single(c => c.Id == checkInId));
                    }
                    // The selected check-ins are sent as a message; this view model does not carry
                    // out the check-out itself.
                    var message = new CheckOutSelectedGuestMessage(checkIns);
                    Messenger.Default.Send(message);
                });

                return _checkOutCommand;
            }
        }

        #endregion

        public ObservableCollection<Entities.CheckOutInfo> CheckOuts
        {
            get { return _checkOuts; }
        }

        protected override AbstractValidator<BookingCheckIn> Validator
        {
            get { return null; }
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            return ViewModelRes.CheckOutGuestTitle;
        }

        protected override void SetUpModel(BookingCheckIn model)
        {
        }

        protected override void CreateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {
        }

        protected override void UpdateModel(UpdateItemEventArgs<long> cancelEventArgs)
        {
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.CheckOutView"; }
        }

        protected override string DeleteQuestionContnet
        {
            get { return string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return string.Empty; }
        }

        protected override DeleteValidator<BookingCheckIn, long> GetDeleteValidator()
        {
            return null;
        }

        protected override BaseService GetService()
        {
            return null;
        }

        protected override void SetUpParameterValue()
        {
            base.SetUpParameterValue();

            // A parameter of any other type leaves _checkIns null and the row list empty.
            _checkIns = ParameterValue as IList<BookingCheckIn>;
            if (_checkIns == null)
                return;

            foreach (var reservation in _checkIns)
            {
                var item = new Entities.CheckOutInfo();
                item.CheckInId = reservation.Id;
                item.GuestName = reservation.Guest.DisplayText;
                item.CheckInDate = reservation.CheckInDate;
                item.CheckOutDate = reservation.CheckOutDate;
                // Every guest starts selected. IsPayedOff comes from the CanCheckOut extension,
                // and a selected row where it is false blocks the command.
                item.IsSelected = true;
                item.IsPayedOff = reservation.CanCheckOut();
                _checkOuts.Add(item);
            }

            // Set after the loop so that MaxDate sees the loaded check-ins.
            CheckOutDate = MaxDate;
        }

        public DateTime CheckOutDate
        {
            get { return _checkOutDate; }
            set
            {
                _checkOutDate = value;
                // MaxDate and MinDate are raised as well, so bindings re-read the bounds whenever
                // the date changes.
                RaisePropertyChanged("CheckOutDate");
                RaisePropertyChanged("MaxDate");
                RaisePropertyChanged("MinDate");
            }
        }

        public DateTime MaxDate
        {
            get
            {
                if (_checkIns == null)
                    return DateTime.Today;

                var dateNow = DateTime.Today;
                var maxDate = _checkIns.Max(c => c.CheckOutDate).Date;
                // Returns the earlier of today and the latest planned check-out. With today the
                // 10th and a latest check-out on the 12th, this gives the 10th; with a latest
                // check-out on the 8th, it gives the 8th. An empty but non-null list makes Max
                // throw.
                return dateNow >= maxDate ? maxDate : dateNow;
            }
        }

        public DateTime MinDate
        {
            get
            {
                // Earliest check-in date among the loaded check-ins, with the time part dropped,
                // or today when none were loaded.
                return _checkIns == null ? DateTime.Today : _checkIns.Min(c => c.CheckInDate).Date;
            }
        }
    }
}
