/*
 * Dialog model that lets the user pick new stay dates for some or all guests' check-ins of a
 * booking and passes the choice on as a message rather than saving it. SetUpParameterValue copies
 * the incoming parameter into Model and the CheckIns collection, takes its BookingService and
 * starts with every guest selected. Grid edits to a row's selection keep the "all guests" checkbox
 * in step, and setting that checkbox selects or clears every row. ChangeDatesCommand validates the
 * dates, rejects the change if any selected room is already booked in the new range, and otherwise
 * sends ChangeStayDatesMessage and closes the view.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.Xpf.Grid;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.ParameterValues;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Hotel.ViewModel.Validators;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    public class BookingChangeStayDatesViewModel : BaseEditViewModel<ChangeStayDatesParameter, int>
    {
        /// <summary>
        /// Assigned only in SetUpParameterValue from the parameter, so it stays null unless the
        /// parameter is a ChangeStayDatesParameter; the overlap check in ChangeDatesCommand depends
        /// on it.
        /// </summary>
        private BookingService _bookingService;

        #region Commands

        #region CellValueChanged

        private RelayCommand<CellValueChangedEventArgs> _cellValueChanged;
        public RelayCommand<CellValueChangedEventArgs> CellValueChanged
        {
            get
            {
                return _cellValueChanged
                       ?? (_cellValueChanged = new RelayCommand<CellValueChangedEventArgs>
                           (m =>
                                {
                                    // Only the selection checkbox column affects the "all guests"
                                    // state; edits to other columns are ignored.
                                    if (m.Column.FieldName != "IsSelected") return;

                                    // Commits the pending cell edit so the bound BookingCheckIn
                                    // already holds the new IsSelected value when the All check
                                    // below reads it.
                                    m.Source.CommitEditing();

                                    // Suppresses the setter's loop, so recomputing the aggregate
                                    // only updates the checkbox: with three guests and one
                                    // unticked, ChangeAllGuest becomes false without unticking the
                                    // other two.
                                    _ignoreChangeAllGuest = true;
                                    // All returns true for an empty collection, so with no
                                    // check-ins the "all guests" box reads as ticked.
                                    ChangeAllGuest = _checkIns.All(c => c.IsSelected);
                                    _ignoreChangeAllGuest = false;
                                }));
            }
        }
        #endregion

        #region ChangeDatesCommand

        private RelayCommand _changeDatesCommand;
        public RelayCommand ChangeDatesCommand
        {
            get
            {
                return _changeDatesCommand
                       ?? (_changeDatesCommand = new RelayCommand
                           (() =>
                           {
                               var validator = new ChangeStayDatesParameterValidator();
                               // Same validator class the Validator property returns; failures are
                               // shown to the user and stop the command before any service call.
                               ValidationResult validationResult = validator.Validate(Model);

                               if (!validationResult.IsValid)
                               {
                                   GuiMessageHelper.ValidationMessage(validationResult);
                                   return;
                               }

                               // Check room unique
                               var selectedCheckIns = Model.CheckIns.Where(c => c.IsSelected);

                               // One conflicting room is enough to reject the whole change; the
                               // loop stops at the first selected check-in whose room
                               // IsBookingExists reports as booked for DateFrom to DateTo, and no
                               // check-in is changed partially.
                               bool hasError = false;
                               foreach (var checkIn in selectedCheckIns)
                               {
                                   // Passes the room Id, the new range and the room detail's own
                                   // Id for each selected check-in; unselected check-ins are not
                                   // checked.
                                   bool isExist = _bookingService.IsBookingExists(checkIn.BookingRoomDetail.Room.Id, DateFrom, DateTo, checkIn.BookingRoomDetail.Id);
                                   if (isExist)
                                   {
                                       hasError = true;
                                       break;
                                   }
                               }

                               if (hasError)
                               {
                                   GuiMessageHelper.ErrorMessage(ViewModelRes.BookingChangeStayDatesError, ViewModelRes.BookingChangeStayDatesTitle, false);
                                   return;
                               }
                               
                               // Send message
                               var changeStayDatesMessage = new ChangeStayDatesMessage(CheckIns, ChangePayments, DateFrom, DateTo);
                               // The message carries the whole CheckIns collection, selected and
                               // unselected rows alike, together with ChangePayments and the new
                               // range; receivers read IsSelected on each item to know which
                               // guests to move.
                               Messenger.Default.Send(changeStayDatesMessage);

                               // Closes only after the message is sent; validation or conflict
                               // failures return earlier and leave the dialog open.
                               CloseView(true);
                           }));
            }
        }
        #endregion

        #endregion

        #region Propeties

        ObservableCollection<BookingCheckIn> _checkIns;
        public ObservableCollection<BookingCheckIn> CheckIns
        {
            // Created on first access, so reading CheckIns before setup yields an empty collection
            // rather than null.
            get { return _checkIns  ?? (_checkIns = new ObservableCollection<BookingCheckIn>()); }
        }

        private bool _changeAllGuest;
        private bool _ignoreChangeAllGuest;

        /// <summary>
        /// Raises its change notification in every case; only the push of the value onto every row
        /// is skipped while _ignoreChangeAllGuest is set.
        /// </summary>
        public bool ChangeAllGuest
        {
            get { return _changeAllGuest; }
            set
            {
                _changeAllGuest = value;
                if (!_ignoreChangeAllGuest)
                {
                    foreach (var checkIn in CheckIns)
                    {
                        checkIn.IsSelected = _changeAllGuest;
                    }
                }
                RaisePropertyChanged("ChangeAllGuest");
            }
        }
        public DateTime DateFrom
        {
            get { return Model.DateFrom; }
            set
            {
                Model.DateFrom = value;
                RaisePropertyChanged("DateFrom");
                // MinDateFrom is computed from DateFrom, so the picker's lower bound must be
                // refreshed whenever the start changes.
                RaisePropertyChanged("MinDateFrom");
            }
        }
        /// <summary>
        /// New requests allow any moment from now on. For existing stays a start three days ahead
        /// at 14:00 gives today at 14:00 as the minimum, while a start already in the past is its
        /// own minimum, so it stays selectable.
        /// </summary>
        public DateTime MinDateFrom
        {
            get
            {
                if (Model.IsNewChangeStayParameter)
                    return DateTime.Now;
                DateTime today = DateTime.Today;
                return DateFrom.Date > DateTime.Today ?
                    new DateTime(today.Year, today.Month, today.Day, Model.DateFrom.Hour, Model.DateFrom.Minute, 0)
                    : DateFrom;
            }
        }
        public DateTime DateTo
        {
            get { return Model.DateTo; }
            set
            {
                Model.DateTo = value;
                RaisePropertyChanged("DateTo");
            }
        }
        public bool ChangePayments
        {
            get { return Model.ChangePayments; }
            set
            {
                Model.ChangePayments = value;
                RaisePropertyChanged("ChangePayments");
            }
        }
        #endregion

        #region Implement abstract methods and properites

        /// <summary>
        /// Returns a fresh validator on each read.
        /// </summary>
        protected override FluentValidation.AbstractValidator<ChangeStayDatesParameter> Validator
        {
            get { return new ChangeStayDatesParameterValidator(); }
        }
        protected override string GetTitle(ViewMode viewMode)
        {
            return ViewModelRes.BookingChangeStayDatesTitle;
        }
        /// <summary>
        /// The three model hooks are empty because this dialog hands its result over through
        /// ChangeStayDatesMessage instead of saving through a service.
        /// </summary>
        protected override void SetUpModel(ChangeStayDatesParameter model)
        {
        }
        protected override void CreateModel(EventArguments.UpdateItemEventArgs<int> cancelEventArgs)
        {
        }
        protected override void UpdateModel(EventArguments.UpdateItemEventArgs<int> cancelEventArgs)
        {
        }
        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.BookingChangeStayDatesView"; }
        }
        protected override string DeleteQuestionContnet
        {
            get { return string.Empty; }
        }
        protected override string DeleteQuestionTitle
        {
            get { return string.Empty; }
        }
        #endregion

     
        /// <summary>
        /// No delete is offered here, so there is no delete validator.
        /// </summary>
        protected override GardaLia.Core.Validators.DeleteValidator<ChangeStayDatesParameter, int> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// No service is returned; the BookingService taken from the parameter is used only for the
        /// overlap check.
        /// </summary>
        protected override BaseService GetService()
        {
            return null;
        }

        protected override void SetUpParameterValue()
        {
            // The base setup runs first; the rest applies only when the parameter has the expected
            // type.
            base.SetUpParameterValue();
            if (!(ParameterValue is ChangeStayDatesParameter)) return;
            var changeStayDatesParameter = (ChangeStayDatesParameter)ParameterValue;

            _bookingService = changeStayDatesParameter.BookingService;
            Model.ChangePayments = changeStayDatesParameter.ChangePayments;
            Model.DateFrom = changeStayDatesParameter.DateFrom;
            Model.DateTo = changeStayDatesParameter.DateTo;
            Model.ChangePayments = changeStayDatesParameter.ChangePayments;
            Model.IsNewChangeStayParameter = changeStayDatesParameter.IsNewChangeStayParameter;
            foreach (var bookingCheckIn in changeStayDatesParameter.CheckIns)
            {
                Model.CheckIns.Add(bookingCheckIn);
                // The same BookingCheckIn objects go into Model.CheckIns, which validation reads,
                // and into CheckIns, which the grid binds and the message sends, so a selection
                // made in the grid is visible to both.
                CheckIns.Add(bookingCheckIn);
            }

            // Re-assigning through the properties writes the same values back to Model but raises
            // their change notifications so the bound view shows them.
            DateFrom = Model.DateFrom;
            DateTo = Model.DateTo;
            ChangePayments = Model.ChangePayments;
            // The ignore flag is false here, so this selects every guest as the starting state.
            ChangeAllGuest = true;
        }
    }
}
