/*
 * Keeps two bindable lists of booking check-ins, arrivals and guests due to depart, and lets the
 * user check guests in or out or open a booking by double-clicking a grid row. Both lists are
 * loaded from a BookingService on a session the constructor opens. They are reloaded on every
 * property read and whenever a list of BookingRoomDetail update messages arrives through the
 * default Messenger. Check-in and check-out each ask for confirmation, call the service, reload
 * the affected list and then broadcast such an update message themselves, so other listeners and
 * this instance refresh again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Extensions;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ArrivalsDeparturesViewModel : ViewModelBase
    {
        /// <summary>
        /// Commands are created on the first read of their properties and the same instance is
        /// returned afterwards.
        /// </summary>
        private RelayCommand<BookingCheckIn> _checkInGuestCommand;
        private RelayCommand<BookingCheckIn> _checkOutGuestCommand;
        private RelayCommand<RowDoubleClickEventArgs> _openBookingViewCommand;

        /// <summary>
        /// Bound to the session opened in the constructor; every load, refresh, check-in, check-out
        /// and delete goes through it.
        /// </summary>
        private readonly BookingService _bookingService;

        /// <summary>
        /// Stays null until the matching property is first read; the refresh methods skip a null
        /// list, so update messages that arrive earlier change nothing.
        /// </summary>
        private ObservableCollection<BookingCheckIn> _arrivals;
        private ObservableCollection<BookingCheckIn> _departures;

        public RelayCommand<BookingCheckIn> CheckInGuestCommand
        {
            get
            {
                return _checkInGuestCommand ?? (_checkInGuestCommand = new RelayCommand<BookingCheckIn>(CheckInGuest));
            }
        }

        public RelayCommand<BookingCheckIn> CheckOutGuestCommand
        {
            get
            {
                return _checkOutGuestCommand ?? (_checkOutGuestCommand = new RelayCommand<BookingCheckIn>(CheckOutGuest));
            }
        }

        public RelayCommand<RowDoubleClickEventArgs> OpenBookingViewCommand
        {
            get
            {
                return _openBookingViewCommand ?? (_openBookingViewCommand = new RelayCommand<RowDoubleClickEventArgs>(arg =>
                    {
                        // Only a left-button double-click on a TableView whose focused row is a
                        // BookingCheckIn opens anything; every other case returns without a
                        // message.
                        if (arg == null || arg.ChangedButton != MouseButton.Left) return;
                        var view = arg.Source as TableView;

                        if (view == null) return;

                        var checkIn = view.FocusedRow as BookingCheckIn;

                        if (checkIn != null)
                        {
                            // The edit view receives the booking header Id, reached through the
                            // check-in's room detail.
                            WindowManager.OpenView(EventMenu.BookingEditView, checkIn.BookingRoomDetail.BookingHeader.Id);
                        }
                    }));
            }
        }

        /// <summary>
        /// Initializes a new instance of the ArrivalsDeparturesViewModel class.
        /// </summary>
        public ArrivalsDeparturesViewModel()
        {
            _bookingService = new BookingService(SessionManager.OpenSession());

            // Any list of BookingRoomDetail update messages, including the ones this class sends
            // after check-in and check-out, reloads both lists; the message content is not
            // inspected.
            Messenger.Default.Register<List<UpdateModelMessage<BookingRoomDetail>>>(this, m =>
            {
                RefreshArrivals();
                RefreshDepartures();
            });
        }

        public ObservableCollection<BookingCheckIn> Arrivals
        {
            get
            {
                if (_arrivals == null) _arrivals = new ObservableCollection<BookingCheckIn>();

                // Every read reloads the list from the service, so each re-read by a binding
                // queries again; the same collection instance is kept and filled in place, so
                // bound views get change notifications.
                RefreshArrivals();

                return _arrivals;
            }
        }

        public ObservableCollection<BookingCheckIn> Departures
        {
            get
            {
                if (_departures == null) _departures = new ObservableCollection<BookingCheckIn>();

                RefreshDepartures();

                return _departures;
            }
        }

        private void CheckInGuest(BookingCheckIn checkIn)
        {
            try
            {
                // The service call runs only inside the confirmation callback, and answering No
                // skips it; the catch covers the callback only if the helper invokes it
                // synchronously.
                GuiMessageHelper.QuestionMessage(ViewModelRes.CheckInGuestContent, ViewModelRes.CheckInGuestCaption,
                    result =>
                        {
                            if (result == MessageBoxResult.No) return;

                            _bookingService.CheckInGuest(checkIn);
                            RefreshArrivals();

                            // Sent with UpdateMode.Update; the default Messenger also delivers it
                            // to this instance's own registration, which reloads both lists once
                            // more.
                            var updateAssignments = new List<UpdateModelMessage<BookingRoomDetail>>
                                        {
                                            new UpdateModelMessage<BookingRoomDetail>(
                                                checkIn.BookingRoomDetail, UpdateMode.Update)
                                        };
                            Messenger.Default.Send(updateAssignments);
                        });
            }
            catch (System.Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, isCritical: false);
            }
        }

        private void CheckOutGuest(BookingCheckIn checkIn)
        {
            try
            {
                // The entity is refreshed through the service before IsCheckedIn and CanCheckOut
                // are read, so both checks use its refreshed state.
                _bookingService.Refresh(checkIn);

                var caption = ViewModelRes.CheckOutGuestCaption;
                // Captured before the dialog, so the callback branches on the state read here even
                // if the entity changes while the question is open.
                var isCheckedGuest = checkIn.IsCheckedIn;

                // A checked-in guest for whom CanCheckOut is false gets only an information
                // message; a guest not checked in skips this test.
                if (isCheckedGuest && !checkIn.CanCheckOut())
                {
                    GuiMessageHelper.InfoMessage(ViewModelRes.CheckOutGuestWithoutPayment, caption);
                    return;
                }

                GuiMessageHelper.QuestionMessage(ViewModelRes.CheckOutGuestContent, caption,
                    result =>
                    {
                        if (result == MessageBoxResult.No) return;

                        // For a guest who is not checked in, confirming deletes the check-in with
                        // DeleteByUser and returns at once.
                        if (!isCheckedGuest)
                        {
                            _bookingService.DeleteCheckIn(checkIn, BookingDeleteStatus.DeleteByUser);
                            return;
                        }

                        _bookingService.CheckOutGuest(checkIn);
                        RefreshDepartures();

                        // Marked Delete, unlike the Update sent after check-in.
                        var updateAssignments = new List<UpdateModelMessage<BookingRoomDetail>>
                                    {
                                        new UpdateModelMessage<BookingRoomDetail>(
                                            checkIn.BookingRoomDetail, UpdateMode.Delete)
                                    };
                        Messenger.Default.Send(updateAssignments);
                    });

            }
            catch (System.Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, isCritical: false);
            }
        }

        private void RefreshArrivals()
        {
            if (_arrivals == null) return;

            _arrivals.Clear();

            foreach (var checkIn in _bookingService.GetArrivals())
            {
                _arrivals.Add(checkIn);
            }
        }

        private void RefreshDepartures()
        {
            if (_departures == null) return;

            _departures.Clear();

            foreach (var checkIn in _bookingService.GetDepartures())
            {
                // Keeps only guests currently in house, checked in and not yet checked out,
                // whatever else the service returns.
                if (!checkIn.IsCheckedIn || checkIn.IsCheckedOut) continue;

                _departures.Add(checkIn);
            }
        }
    }
}
