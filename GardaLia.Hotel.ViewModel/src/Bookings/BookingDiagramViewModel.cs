/*
 * Backs a scheduler diagram of room bookings and out-of-order periods. Rooms and diagram items are
 * exposed as observable collections, filled from BookingService on first read and then patched in
 * place. The constructor registers on the MVVM Light messenger for lists of create/update/delete
 * messages about room standards, rooms, booking room details and room failings, and each handler
 * sends an UpdateScheduleViewMessage when done. Dragging an appointment asks a confirmation
 * question before BookingService.ChangeRoom runs, and opening an appointment becomes an
 * EditViewMessage. The handlers use the backing fields directly, so the matching property must
 * have been read first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.XtraScheduler;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler.Native;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate.Criterion;
using NHibernate.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Helpers;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Enums;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using UpdateMode = GardaLia.Hotel.ViewModel.UpdateMode;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    /// <summary>
    /// Access is tied to a management permission labelled by
    /// ViewModelRes.PermissionShowBookingDiagram.
    /// </summary>
    [ManagementPermission(68, 2,
        typeof (ViewModelRes), "PermissionShowBookingDiagram")]
    public class BookingDiagramViewModel : PermissionModel
    {
        #region Variables

        /// <summary>
        /// Built on the base Session; all reads and writes here go through it, and GetService hands
        /// it to the base class.
        /// </summary>
        private readonly BookingService _bookingService;
        private RelayCommand<EditAppointmentFormEventArgs> _showBookingDetailCommand;
        /// <summary>
        /// Delegate type used only to pass UpdateDiagramCollection to the dispatcher.
        /// </summary>
        private delegate void UpdateCollection();
        /// <summary>
        /// Backing list for BookingDiagramItems, created on first read and then edited in place, so
        /// a bound view follows changes through collection notifications.
        /// </summary>
        private volatile ObservableCollection<BookingDiagramItem> _bookingDiagramItems;
        /// <summary>
        /// Backing list for Rooms, created on first read and changed in place by RefreshRooms and
        /// RefreshRoomStandards.
        /// </summary>
        private ObservableCollection<Room> _rooms;
        private RelayCommand<AppointmentDragEventArgs> _bookedRoomDroppedCommand;

        #endregion

        #region Constructors

        public BookingDiagramViewModel()
        {
            _bookingService = new BookingService(Session);
            Messenger.Default.Register<List<UpdateModelMessage<RoomStandard>>>(this, m => RefreshRoomStandards(m));
            Messenger.Default.Register<List<UpdateModelMessage<Room>>>(this, m => RefreshRooms(m));
            Messenger.Default.Register<List<UpdateModelMessage<BookingRoomDetail>>>(this, m => RefreshDiagramItems(m));
            Messenger.Default.Register<List<UpdateModelMessage<RoomFailing>>>(this, m => RefreshRoomFailings(m));
            // Any MessageBase sent with the UpdateDiagramSource token triggers a reload, queued
            // with BeginInvoke so the sender does not wait and the bound collection changes on the
            // UI dispatcher.
            Messenger.Default.Register<MessageBase>(this, "UpdateDiagramSource", m =>
            {
                var method = new UpdateCollection(UpdateDiagramCollection);
                Application.Current.Dispatcher.BeginInvoke(method);
            });
        }

        /// <summary>
        /// Replaces the contents rather than the instance, so existing bindings stay attached.
        /// </summary>
        private void UpdateDiagramCollection()
        {
            var scheduleItems = _bookingService.GetScheduleItems();
            _bookingDiagramItems.Clear();
            _bookingDiagramItems.AddRange(scheduleItems);
        }


        /// <summary>
        /// Removes every registration made in the constructor, including the token-based one, so no
        /// refresh message reaches this instance afterwards.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
            Messenger.Default.Unregister<List<UpdateModelMessage<RoomStandard>>>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<Room>>>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<BookingRoomDetail>>>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<RoomFailing>>>(this);
            Messenger.Default.Unregister<MessageBase>(this, "UpdateDiagramSource");
        }

        #endregion

        public RelayCommand<EditAppointmentFormEventArgs> ShowBookingDetailCommand
        {
            get
            {
                return _showBookingDetailCommand ??
                       (_showBookingDetailCommand =
                        new RelayCommand<EditAppointmentFormEventArgs>(OpenBookingEditView));
            }
        }

        /// <summary>
        /// Active rooms from the service, loaded once and cached; later changes come only from the
        /// refresh handlers.
        /// </summary>
        public ObservableCollection<Room> Rooms
        {
            get
            {
                if (_rooms != null)
                {
                    return _rooms;
                }
                _rooms = new ObservableCollection<Room>();
                var activeRooms = _bookingService.GetActiveRooms();
                foreach (var room in activeRooms)
                {
                    _rooms.Add(room);
                }
                return _rooms;
            }
        }

        public ObservableCollection<BookingDiagramItem> BookingDiagramItems
        {
            get
            {
                if (_bookingDiagramItems != null)
                {
                    return _bookingDiagramItems;
                }
                _bookingDiagramItems = new ObservableCollection<BookingDiagramItem>();
                var items = _bookingService.GetScheduleItems();
                foreach (var item in items)
                {
                    _bookingDiagramItems.Add(item);
                }
                return _bookingDiagramItems;
            }
        }

        public RelayCommand<AppointmentDragEventArgs> BookedRoomDroppedCommand
        {
            get
            {
                if (_bookedRoomDroppedCommand != null)
                {
                    return _bookedRoomDroppedCommand;
                }
                _bookedRoomDroppedCommand =
                    new RelayCommand<AppointmentDragEventArgs>(ChangeBookedRoom);
                return _bookedRoomDroppedCommand;
            }
        }

        /// <summary>
        /// Starting value of DiagramInterval; the setter raises change notification for the bound
        /// view.
        /// </summary>
        private int _diagramInterval = 40;

        public int DiagramInterval
        {
            get { return _diagramInterval; }
            set
            {
                _diagramInterval = value;
                RaisePropertyChanged("DiagramInterval");
            }
        }

        #region Methods

        /// <summary>
        /// Handles a dropped appointment. It ignores drops without a target room, rejects drops
        /// starting before today, then asks a question chosen by whether the room standard and the
        /// dates changed. ChangeRoom runs only on a Yes; any other answer, or any exception, sets
        /// Allow false and Handled true to reject the drop.
        /// </summary>
        private void ChangeBookedRoom(AppointmentDragEventArgs eventArgs)
        {
            try
            {
                var editAppointment = eventArgs.EditedAppointment;
                // A missing target (null, DBNull or 0) returns without touching Allow.
                if (editAppointment == null ||
                    editAppointment.ResourceId == null ||
                    editAppointment.ResourceId == DBNull.Value ||
                    (int) editAppointment.ResourceId == 0)
                {
                    return;
                }
                if (editAppointment.Start.Date < DateTime.Today)
                {
                    eventArgs.Allow = false;
                    eventArgs.Handled = true;
                    return;
                }
                var appointment = eventArgs.SourceAppointment;
                if (appointment == null ||
                    appointment.ResourceIds == null || appointment.ResourceIds.Count == 0)
                {
                    return;
                }
                // The source appointment's first resource is the room being left; the edited
                // appointment's ResourceId is the room dropped on.
                var editResourceId = (int) appointment.ResourceIds[0];
                // The custom field must hold a boxed long; any other type throws here and the
                // catch rejects the drop.
                var detailId = (long) appointment.CustomFields["BookingDetailId"];
                var dateFrom = editAppointment.Start;
                var dateTo = editAppointment.End;
                var changedResourceId = (int) editAppointment.ResourceId;

                var editRoom = _bookingService.GetRoomById(editResourceId);
                var changedRoom = _bookingService.GetRoomById(changedResourceId);
                if (editRoom == null || changedRoom == null)
                {
                    return;
                }
                var bookingRoomDetail = _bookingService.GetBookingDetailBy(detailId);
                bool differentStandard = editRoom.Standard.Id != changedRoom.Standard.Id;
                // Only date parts are compared. Example: a detail booked from the 3rd to the 5th,
                // dropped as 3rd 14:00 to 5th 10:00, gives otherDates false.
                bool otherDates = !(dateFrom.Date == bookingRoomDetail.BookingFrom.Date
                                    && dateTo.Date == bookingRoomDetail.BookingTo.Date);

                var oldDate = bookingRoomDetail.BookingFrom.ToString("dd-MM");
                var newDate = dateFrom.ToString("dd-MM");

                var dialogTitle = ViewModelRes.ChangeRoomTitle;
                // Chosen text by flags: standard and dates changed gives
                // ChangeRoomWithDiffStandardQuestion with both dates; standard only gives
                // ChangeRoomDifferentStadnardQuestion; dates only gives ChangeRoomQuestion with
                // both dates; neither gives ChangeRoomWithTheSameDatesQuestion.
                var msg = differentStandard ? ViewModelRes.ChangeRoomDifferentStadnardQuestion
                          : String.Format(ViewModelRes.ChangeRoomQuestion, oldDate, newDate);
                if (differentStandard && otherDates)
                {
                    msg = String.Format(ViewModelRes.ChangeRoomWithDiffStandardQuestion, oldDate, newDate);
                }
                if (!otherDates)
                {
                    if (!differentStandard)
                    {
                        msg = ViewModelRes.ChangeRoomWithTheSameDatesQuestion;
                    }
                }

                // On Yes the detail, both rooms and the new start and end go to ChangeRoom.
                GuiMessageHelper.QuestionMessage(msg, dialogTitle, callback =>
                {
                    if (callback == MessageBoxResult.Yes)
                    {
                        _bookingService.ChangeRoom(bookingRoomDetail,
                            editRoom, changedRoom, dateFrom, dateTo);
                    }
                    else
                    {
                        eventArgs.Allow = false;
                        eventArgs.Handled = true;
                    }
                }, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user and the drop is rejected.
                GuiMessageHelper.ErrorMessage(ex.Message, false);
                eventArgs.Allow = false;
                eventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Cancels the scheduler's own edit form in every case and, for a cell with a room
        /// resource, sends an EditViewMessage that opens a booking or out-of-order dialog instead.
        /// </summary>
        private void OpenBookingEditView(EditAppointmentFormEventArgs eventArgs)
        {
            eventArgs.Cancel = true;
            if (eventArgs.Appointment.ResourceId is EmptyResource)
            {
                return;
            }
            bool isFailing = eventArgs.Appointment.CustomFields["IsFailing"] != null &&
                             (bool) eventArgs.Appointment.CustomFields["IsFailing"];
            var id = eventArgs.Appointment.CustomFields["BookingId"];
            // A missing BookingId gives 0, which marks a new booking.
            var bookingId = id != null ? (long) id : 0;

            // Booking dates go through BookingHelper.GetStartDate and GetEndDate; out-of-order
            // items keep the appointment's exact start and end.
            var start = isFailing ? eventArgs.Appointment.Start : BookingHelper.GetStartDate(eventArgs.Appointment.Start);
            var end = isFailing ? eventArgs.Appointment.End : BookingHelper.GetEndDate(eventArgs.Appointment.End);
            var resourceId = (int) eventArgs.Appointment.ResourceId;
            bool isEditing = bookingId != 0;
            // A new booking is not opened for a slot starting before today or when IsBookingExists
            // reports a booking for that room and period.
            if (!isEditing)
            {
                if (eventArgs.Appointment.Start < DateTime.Today ||
                    _bookingService.IsBookingExists(resourceId, start, end, 0))
                {
                    return;
                }
            }
            // The booking view is the default; only an existing item flagged as failing opens the
            // out-of-order view.
            string openWindowFullName = "DorvoTia.Views.Bookings.BookingEditView";
            if (bookingId != 0)
            {
                if (isFailing)
                {
                    openWindowFullName = "DorvoTia.Views.RoomFailingEditView";
                }
            }

            // OwnerWindowType follows the failing flag alone, unlike the view name, which also
            // needs a non-zero id.
            var editViewMessage = new EditViewMessage
            {
                FullTypeName = openWindowFullName,
                OpenViewType = OpenViewType.Dialog,
                Id = bookingId,
                IsEditing =  isEditing,
                StartDate = start,
                EndDate = end,
                RoomId = resourceId,
                OwnerWindowType = isFailing ? "DorvoTia.Views.RoomFailingEditView" : "DorvoTia.Views.Bookings.BookingEditView"
            };
            Messenger.Default.Send(editViewMessage);
        }

        /// <summary>
        /// Create rebuilds a full item from the detail reloaded through the service, skipping it if
        /// not found; Update copies room, dates, colour and description from the message model;
        /// Delete removes the item. Update and Delete need exactly one item with that detail id,
        /// since Single throws otherwise. One UpdateScheduleViewMessage follows the whole list.
        /// </summary>
        private void RefreshDiagramItems(IEnumerable<UpdateModelMessage<BookingRoomDetail>> bookedRooms)
        {
            foreach (var savedRoom in bookedRooms)
            {
                var detailId = savedRoom.Model.Id;
                BookingDiagramItem item = savedRoom.UpdateMode != UpdateMode.Create
                                              ? _bookingDiagramItems.Single(c => c.BookingDetailId == detailId)
                                              : null;
                if (savedRoom.UpdateMode == UpdateMode.Create)
                {
                    var bookedRoom = _bookingService.GetBookingDetailBy(detailId);
                    if (bookedRoom == null)
                    {
                        continue;
                    }
                    var savedBooking = bookedRoom.BookingHeader;

                    // IsGroup when the header has more than one room, IsConfirmed when a confirm
                    // type is set, IsCheckIn when any check-in is checked in but not out.
                    var diagramItem = new BookingDiagramItem
                                          {
                                              BookingId = savedBooking.Id,
                                              BookingDetailId = detailId,
                                              Number = savedBooking.Number,
                                              RoomId = bookedRoom.Room.Id,
                                              BookingFrom = bookedRoom.BookingFrom,
                                              BookingTo = bookedRoom.BookingTo,
                                              IsGroup =
                                                  bookedRoom.BookingHeader.Rooms.Count > 1,
                                              IsConfirmed =  savedBooking.ConfirmType != null,
                                              IsCheckIn =  bookedRoom.CheckIns.Any(c => c.IsCheckedIn && !c.IsCheckedOut),
                                              ColorId = DiagramItemHelper.GetDiagramColor(bookedRoom),
                                              Description =
                                                  DiagramItemHelper.GetItemDescription(bookedRoom)
                                          };
                    _bookingDiagramItems.Add(diagramItem);
                }
                if (savedRoom.UpdateMode == UpdateMode.Update)
                {
                    item.RoomId = savedRoom.Model.Room.Id;
                    item.BookingFrom = savedRoom.Model.BookingFrom;
                    item.BookingTo = savedRoom.Model.BookingTo;
                    item.ColorId = DiagramItemHelper.GetDiagramColor(savedRoom.Model);
                    item.Description = DiagramItemHelper.GetItemDescription(savedRoom.Model);
                }
                if (savedRoom.UpdateMode == UpdateMode.Delete)
                {
                    _bookingDiagramItems.Remove(item);
                }
            }
            Messenger.Default.Send(new UpdateScheduleViewMessage());
        }

        /// <summary>
        /// For an updated standard, each cached room using it has its standard refreshed through
        /// the service; for a deleted standard those rooms leave the list. Create changes nothing.
        /// </summary>
        private void RefreshRoomStandards(List<UpdateModelMessage<RoomStandard>> roomStandards)
        {
            foreach (var changedStandard in roomStandards)
            {
                var roomStandardId = changedStandard.Model.Id;
                // The Where query is lazy; the Delete branch copies it with ToList first, because
                // removing from _rooms while enumerating the query would throw.
                var changedRooms = changedStandard.UpdateMode != UpdateMode.Create
                                       ? _rooms.Where(c => c.Standard.Id == roomStandardId)
                                       : null;
                if (changedStandard.UpdateMode == UpdateMode.Update)
                {
                    foreach (var room in changedRooms)
                    {
                        _bookingService.Refresh(room.Standard);
                    }
                }
                if (changedStandard.UpdateMode == UpdateMode.Delete)
                {
                    foreach (var room in changedRooms.ToList())
                    {
                        _rooms.Remove(room);
                    }
                }
            }
            Messenger.Default.Send(new UpdateScheduleViewMessage());
        }

        /// <summary>
        /// Update refreshes the cached room, Delete removes it, and Create loads the room by id,
        /// adds it and re-sorts the list with RoomComparer. Update and Delete need exactly one
        /// cached room with that id.
        /// </summary>
        private void RefreshRooms(IList<UpdateModelMessage<Room>> rooms)
        {
            foreach (var updateRoom in rooms)
            {
                var roomId = updateRoom.Model.Id;
                var room = updateRoom.UpdateMode != UpdateMode.Create
                               ? _rooms.Single(c => c.Id == roomId)
                               : null;
                if (updateRoom.UpdateMode == UpdateMode.Update)
                {
                    _bookingService.Refresh(room);
                }
                if (updateRoom.UpdateMode == UpdateMode.Delete)
                {
                    _rooms.Remove(room);
                }
                if (updateRoom.UpdateMode == UpdateMode.Create)
                {
                    var addRoom = _bookingService.GetRoomById(roomId);
                    _rooms.Add(addRoom);
                    _rooms.Sort(new Comparers.RoomComparer());
                }
            }
            Messenger.Default.Send(new UpdateScheduleViewMessage());
        }

        /// <summary>
        /// An unfixed failing is added on Create or has its dates, colour 17 and description
        /// refreshed on Update; a fixed or deleted failing is removed. EndDate must have a value
        /// for unfixed Create and Update, as .Value is read.
        /// </summary>
        private void RefreshRoomFailings(List<UpdateModelMessage<RoomFailing>> roomFailings)
        {
            foreach (var failing in roomFailings)
            {
                var falingId = failing.Model.Id;
                // Out-of-order items reuse BookingId to hold the failing's own id, so that field
                // is matched among failing items only.
                BookingDiagramItem item = failing.UpdateMode != UpdateMode.Create
                                              ? _bookingDiagramItems.Single(c => c.IsFailing && c.BookingId == falingId)
                                              : null;
                var roomFailing = failing.Model;
                if (!roomFailing.IsFixed && failing.UpdateMode == UpdateMode.Create)
                {
                    var diagramItem = new BookingDiagramItem
                    {
                        BookingId = roomFailing.Id,
                        IsFailing = true,
                        RoomId = roomFailing.Room.Id,
                        BookingFrom = roomFailing.StartDate,
                        BookingTo = roomFailing.EndDate.Value,
                        ColorId = 17,
                        Description = roomFailing.Description
                    };
                    _bookingDiagramItems.Add(diagramItem);
                }
                if (!roomFailing.IsFixed && failing.UpdateMode == UpdateMode.Update)
                {
                    item.BookingFrom = roomFailing.StartDate;
                    item.BookingTo = roomFailing.EndDate.Value;
                    item.ColorId = 17;
                    item.Description = roomFailing.Description;
                }
                // A fixed failing is removed whatever the update mode, so marking it fixed takes
                // it off the diagram.
                if (roomFailing.IsFixed || failing.UpdateMode == UpdateMode.Delete)
                {
                    _bookingDiagramItems.Remove(item);
                }
            }
            Messenger.Default.Send(new UpdateScheduleViewMessage());
        }

        #endregion

        #region Implement members

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        #endregion
    }
}
