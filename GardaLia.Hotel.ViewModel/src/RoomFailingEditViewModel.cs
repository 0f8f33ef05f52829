/*
 * Edits one room failing record: its user, room, dates, repairman details, fixed flag and a list
 * of schedule history entries. The schedule list shown in the view is a separate collection.
 * SetUpModel fills it from the model's Schedule, and CreateModel and UpdateModel copy back only
 * the entries that have a CreateDate before the booking service saves the model. An entry without
 * a CreateDate is a blank row; it keeps the list from being empty, and the create command never
 * adds a second one. The rooms list is queried again on each read, and changing either date tells
 * the view to read it again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel {
    [DeletePermissionAttribute(81, 3, typeof(ViewModelRes), "PermissionDeleteRoomFailing")]
    [PreviewPermissionAttribute(82, 3, typeof(ViewModelRes), "PermissionPreviewRoomFailing")]
    [CreatePermissionAttribute(79, 3, typeof(ViewModelRes), "PermissionAddRoomFailing")]
    [UpdatePermissionAttribute(80, 3, typeof(ViewModelRes), "PermissionEditRoomFailing")]
    public class RoomFailingEditViewModel : BaseEditViewModel<RoomFailing, long> {

        private RelayCommand _createScheduleCommand;
        private RelayCommand _deleteScheduleCommand;

        public RelayCommand CreateScheduleCommand {
            get {
                return _createScheduleCommand ?? (_createScheduleCommand = new RelayCommand(() => {

                    // Schedule rows can only change while editing.
                    if (IsEditing == false) {
                        return;
                    }

                    // A new row is added only when no blank row, one without a CreateDate, exists
                    // yet.
                    var emptyRecord = _schedules.Any(c => c.CreateDate == null);
                    if (emptyRecord == false) {
                        AddScheduleHistory();
                    }
                    
                }));
            }
        }
        public RelayCommand DeleteScheduleCommand {
            get {
                return _deleteScheduleCommand ?? (_deleteScheduleCommand = new RelayCommand(() => {

                    // Blank rows without a CreateDate are not deleted, because they are the
                    // placeholder for an empty list.
                    if(IsEditing == false || ScheduleItem == null || ScheduleItem.CreateDate == null) {
                        return;
                    }
                    
                    GuiMessageHelper.QuestionMessage(ViewModelRes.RoomFailingDeleteScheduleContent, ViewModelRes.RoomFailingDeleteScheduleTitle,
                        m => {
                            if (m != MessageBoxResult.Yes) {
                                return;
                            }
                            // Removes the row from the view's list only; the model's Schedule
                            // changes when the record is saved.
                            _schedules.Remove(ScheduleItem);
                            if (_schedules.Count == 0) {
                                // now add empty record
                                AddScheduleHistory();
                            }
                        }, MessageBoxImage.Question);
                }));
            }
        }

        private readonly GardaLia.Hotel.Dal.Services.BookingService _bookingService;
        private readonly GardaLia.Hotel.Dal.Services.AdministrationService _administrationService;

        public RoomFailingEditViewModel() {
            // Both services are built on the same Session from the base class.
            _bookingService = new BookingService(Session);
            _administrationService = new AdministrationService(Session);
        }

        private ObservableCollection<User> _users;
        private ObservableCollection<Room> _rooms;
        private ObservableCollection<RoomFailingHistory> _schedules;

        private RoomFailingHistory _scheduleItem;
        public RoomFailingHistory ScheduleItem {
            get { return _scheduleItem; }
            set {
                _scheduleItem = value;
                RaisePropertyChanged("ScheduleItem");
            }
        }

        public ObservableCollection<User> Users {
            get {
                if (_users != null) {
                    return _users;
                }

                // Users are loaded once, on first read, and then cached.
                _users = new ObservableCollection<User>();
                foreach (User a in _administrationService.GetUsers()) {
                    _users.Add(a);
                }
                return _users;
            }
        }

        public ObservableCollection<Room> Rooms {
            get {
                DateTime startDate = StartDate;
                // An open end date, null or DateTime.MinValue, is replaced by 1 January of
                // DateTime.MaxValue's year, so the search covers every date from the start onward.
                DateTime endDate = EndDate == null || EndDate.Value == DateTime.MinValue ? new DateTime(DateTime.MaxValue.Year, 1, 1) : EndDate.Value;
                
                // Runs on every read, so each "Rooms" notification reloads the list. The same
                // collection instance is cleared and refilled, so bindings keep their reference.
                IEnumerable<Room> rooms = _bookingService.SearchRoomFailings(startDate, endDate, _roomIdOld);

                if (_rooms == null) {
                    _rooms = new ObservableCollection<Room>();
                }

                _rooms.Clear();
                foreach (Room r in rooms) {
                    _rooms.Add(r);
                }
                
                return _rooms;
            }
        }

        public ObservableCollection<RoomFailingHistory> Schedules {
            get { return _schedules ?? (_schedules = new ObservableCollection<RoomFailingHistory>()); }
        }

        public string UserName {
            get {
                // A record without a stored user, null or with Id 0, shows the logged-in user's
                // name.
                if (Model.User == null || Model.User.Id == 0) {
                    return ApplicationHost.Context.CurrentUser.FullName;
                }

                return Model.User.FullName;
            }
           // The name is read from the model, so setting it only tells the view to read it again.
           set { RaisePropertyChanged("UserName"); }
        }

        public int? RoomId {
            get {
                // Null stands for no room, so the view shows no selection.
                if (Model.Room == null || Model.Room.Id == 0) {
                    return null;
                }

                return Model.Room.Id;
            }
            set {
                // A null or zero id leaves Model.Room unchanged; only a real id loads the room
                // from the booking service.
                if (value == null || value.Value == 0) {
                    return;
                }

                var room = _bookingService.GetRoomById(value.Value);
                Model.Room = room;

                RaisePropertyChanged("RoomId");
            }
        }

        public DateTime StartDate {
            get {
                return Model.StartDate;
            }
            set {
                Model.StartDate = value;
                RaisePropertyChanged("StartDate");
                // The available rooms depend on the date range, so Rooms is queried again.
                RaisePropertyChanged("Rooms");
            }
        }

        public DateTime? EndDate {
            get {
                return Model.EndDate;
            }
            set {
                DateTime? date = value;
                // The time is set only when the model has no end date yet: a date picked at
                // midnight becomes the same day at 13:00. Later changes keep whatever time the
                // value carries.
                if (Model.EndDate == null && value != null) {
                    date = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, 13, 0, 0);
                }

                Model.EndDate = date;
                RaisePropertyChanged("EndDate");
                RaisePropertyChanged("Rooms");
            }
        }

        public string Description {
            get {
                return Model.Description;
            }
            set {
                Model.Description = value;
                RaisePropertyChanged("Description");
            }
        }

        public string Repairman {
            get {
                return Model.Repairman;
            }
            set {
                Model.Repairman = value;
                RaisePropertyChanged("Repairman");
            }
        }

        public string RepairmainContact {
            get {
                return Model.RepairmanContact;
            }
            set {
                Model.RepairmanContact = value;
                RaisePropertyChanged("RepairmainContact");
            }
        }

        public bool IsFixed {
            get {
                return Model.IsFixed;
            }
            set {
                Model.IsFixed = value;
                RaisePropertyChanged("IsFixed");
            }
        }

        protected override string DeleteQuestionContnet {
            get { return ViewModelRes.RoomFailingViewTitle; }
        }

        protected override string DeleteQuestionTitle {
            get { return ViewModelRes.RoomFailingViewTitle; }
        }

        protected override FluentValidation.AbstractValidator<GardaLia.Hotel.Dal.Dto.RoomFailing> Validator {
            get { return new RoomFailingValidator(_bookingService); }
        }

        protected override string ViewNamespace {
            get { return "DorvoTia.Views.RoomFailingEditView"; }
        }

        protected override GardaLia.Core.Validators.DeleteValidator<GardaLia.Hotel.Dal.Dto.RoomFailing, long> GetDeleteValidator() {
            return null;
        }

        protected override GardaLia.Hotel.Dal.Services.BaseService GetService() {
            return _bookingService;
        }

        protected override void CreateModel(UpdateItemEventArgs<long> cancelEventArgs) {
            // The view's schedule rows are copied into the model first, so the save includes them.
            InsertScheduleBeforeUpdate();
            _bookingService.SaveOrUpdateRoomFailing(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<long> cancelEventArgs) {
            InsertScheduleBeforeUpdate();
            _bookingService.SaveOrUpdateRoomFailing(Model);
        }

        protected override string GetTitle(ViewMode viewMode) {
            // Create uses the new-record title. Any other mode, or a new-record text that is
            // empty, falls through to the preview title for Preview and the update title
            // otherwise.
            var title = viewMode == ViewMode.Create ? ViewModelRes.RoomFailingEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(title)) {
                title = viewMode == ViewMode.Preview ? ViewModelRes.RoomFailingEditViewPreviewTitle : ViewModelRes.RoomFailingEditViewUpdateTitle;
            }
            return title;
        }

        /// <summary>
        /// Id of the record's room when it was loaded, or 0 if it had none; the room search in
        /// Rooms receives it.
        /// </summary>
        private int _roomIdOld;
        protected override void SetUpModel(RoomFailing model) {
            // A record without a user is assigned to the logged-in user.
            model.User = model.User ?? ApplicationHost.Context.CurrentUser;
            UserName = model.User.FullName;

            // Copies only after Schedules has been read once; while that collection is still null,
            // nothing is copied.
            InsertRoomFailingSchedule();

            int? roomId = null;
            if (model.Room != null) {
                roomId = model.Room.Id;
            }
            // Set before the StartDate and EndDate setters raise "Rooms", so the room search
            // already receives this record's room.
            _roomIdOld = model.Room == null ? 0 : model.Room.Id;
            RoomId = roomId;

            // Each value goes through its property setter, so the view is notified of every field.
            StartDate = model.StartDate;
            EndDate = model.EndDate;
            Repairman = model.Repairman;
            RepairmainContact = model.RepairmanContact;
            Description = model.Description;
            IsFixed = model.IsFixed;
        }

        private void InsertRoomFailingSchedule() {
            if (Model == null || _schedules == null) {
                return;
            }

            // Entries from a previously loaded record are cleared before this model's schedule is
            // copied in.
            if (_schedules.Count != 0) {
                _schedules.Clear();
            }

            foreach (RoomFailingHistory rfHistory in Model.Schedule) {
                _schedules.Add(rfHistory);
            }

            // A record with no history still gets one blank row for the user to fill in.
            if (_schedules.Count == 0) {
                _schedules.Add(new RoomFailingHistory());
            }
        }

        private void AddScheduleHistory() {
            var rfHistory = new RoomFailingHistory();
            _schedules.Add(rfHistory);
            // The new row becomes the selected one, so it can be edited at once.
            ScheduleItem = rfHistory;
        }

        private void InsertScheduleBeforeUpdate() {
            // The model's Schedule is rebuilt from the view's list, so rows deleted in the view
            // drop out and blank rows are never saved.
            Model.Schedule.Clear();
            var query = _schedules.Where(c => c.CreateDate != null);
            foreach (RoomFailingHistory rfHistory in query) {
                Model.Schedule.Add(rfHistory);
            }
        }
    }
}
