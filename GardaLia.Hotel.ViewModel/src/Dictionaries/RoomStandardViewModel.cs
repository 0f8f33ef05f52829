/*
 * Backs a WPF screen for maintaining room standards and the rooms that use them. Reading
 * RoomStandards loads the standards once and selects the first one. Selecting a standard copies
 * its values into the bound properties and refilters the room list. That list is drawn from
 * _roomSource, which is loaded once from BookingService, and is shown either whole or only for the
 * selected standard. New and Edit commands switch editing flags that broadcast begin-edit
 * notifications, and edits are written straight into the selected entity. Save validates with a
 * FluentValidation validator, persists through BookingService, broadcasts UpdateModelMessage lists
 * on the MVVM Light Messenger and reselects the item by id. Cancel either reloads the entity from
 * the service or restores the item that was selected before New.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.Messages;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The permission attribute passes two numeric arguments and a resource key from ViewModelRes;
    /// PermissionModel is the base class this screen builds on.
    /// </summary>
    [ManagementPermission(47, 3, typeof(Properties.ViewModelRes), "PermissionManagementRoomStandard")]
    public class RoomStandardViewModel : PermissionModel
    {
        #region Private Fields


        /// <summary>
        /// Standard editor commands are created lazily by their property getters, so each field
        /// stays null until the view first binds to it.
        /// </summary>
        private RelayCommand _editStandardCommand;
        private RelayCommand _newStandardCommand;
        private RelayCommand _cancelStandardCommand;
        private RelayCommand _saveStandardCommand;
        private RelayCommand _deleteStandardCommand;


        /// <summary>
        /// Room editor commands use the same lazy creation through their getters.
        /// </summary>
        private RelayCommand _newRoomCommand;
        private RelayCommand _editRoomCommand;
        private RelayCommand _cancelRoomCommand;
        private RelayCommand _deleteRoomCommand;
        private RelayCommand _saveRoomCommand;


        /// <summary>
        /// The close command takes CancelEventArgs so that OnCloseCommand can veto the window
        /// closing.
        /// </summary>
        private RelayCommand<CancelEventArgs> _closeCommand;

        #endregion

        #region Presentation Models

        /// <summary>
        /// Holds the standard that was selected when New was pressed, so cancelling an unsaved new
        /// standard can put it back.
        /// </summary>
        RoomStandard _lastSelectedStandard;
        /// <summary>
        /// Holds the room that was selected when New was pressed, so cancelling an unsaved new room
        /// can put it back.
        /// </summary>
        Room _lastSelectedRoom;
        private ObservableCollection<RoomStandard> _roomStandards;
        private ObservableCollection<Building> _buildings;

        private ObservableCollection<RoomAttribute> _roomAttributes;

        /// <summary>
        /// The filtered, name-sorted list shown to the view; it stays null until the Rooms getter
        /// first runs, and until then RefreshRooms does nothing.
        /// </summary>
        private List<Room> _rooms;

        /// <summary>
        /// Both services are built from the base class Session; _bookingService does every read,
        /// save, delete and refresh on this screen and is also what GetService hands to the base
        /// class.
        /// </summary>
        private readonly BookingService _bookingService;
        private readonly PaymentService _paymentService;

        /// <summary>
        /// The selected standard is edited in place: the Standard* setters write straight into it,
        /// so unsaved edits live on the entity until Save or Cancel.
        /// </summary>
        private RoomStandard _selectedRoomStandard;
        private Room _selectedRoom;

        #endregion

        #region Constructor

        /// <summary>
        /// The editing flags are set through their setters. This makes IsStandardPreview true, and
        /// CanAddRoom comes out false because no standards are loaded yet. _showAllRooms is set on
        /// the field, so no refresh runs.
        /// </summary>
        public RoomStandardViewModel()
        {
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
            IsStandardEditing = false;
            IsRoomEditing = false;
            _showAllRooms = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Order matters here: the selection flags are computed first, then the values are copied
        /// to the bound properties, then the room list is refiltered. For example, if a standard is
        /// selected while IsStandardEditing is true, both IsStandardSelected and CanAddRoom become
        /// false.
        /// </summary>
        public RoomStandard SelectedStandard
        {
            get { return _selectedRoomStandard; }
            set
            {
                _selectedRoomStandard = value;
                IsStandardSelected = _selectedRoomStandard != null;
                CanAddRoom = !IsStandardEditing && IsStandardSelected;
                // SetUpStandardModel raises change notifications for every Standard* field;
                // RefreshRooms narrows the room list to this standard when ShowAllRooms is false.
                SetUpStandardModel();
                RefreshRooms();



                RaisePropertyChanged("SelectedStandard");
            }
        }

        /// <summary>
        /// Any non-null room counts as selected; SetUpRoomModel then pushes its fields and
        /// attribute ticks to the view.
        /// </summary>
        public Room SelectedRoom
        {
            get { return _selectedRoom; }
            set
            {
                _selectedRoom = value;
                IsRoomSelected = _selectedRoom != null;
                SetUpRoomModel();
                
                RaisePropertyChanged("SelectedRoom");
            }
        }

        /// <summary>
        /// Each read clears the collection and refills it with whatever GetRoomAttributes returns.
        /// The same ObservableCollection instance is kept, so bindings to it stay attached.
        /// </summary>
        public ObservableCollection<RoomAttribute> RoomAttributes
        {
            get
            {
                if (_roomAttributes == null)
                    _roomAttributes = new ObservableCollection<RoomAttribute>();

                _roomAttributes.Clear();

                IEnumerable<RoomAttribute> roomAttributes = _bookingService.GetRoomAttributes();

                foreach (RoomAttribute roomAttribute in roomAttributes)
                {
                    _roomAttributes.Add(roomAttribute);
                }

                return _roomAttributes;
            }
        }

        /// <summary>
        /// Buildings are loaded on first read and then served from the cached collection.
        /// </summary>
        public ObservableCollection<Building> Buildings
        {
            get
            {
                if (_buildings != null) return _buildings;

                _buildings = new ObservableCollection<Building>();

                IEnumerable<Building> buildings = _bookingService.GetBuildings();

                foreach (Building building in buildings)
                {
                    _buildings.Add(building);
                }

                return _buildings;
            }
        }

        /// <summary>
        /// Standards are loaded on first read only. Selecting the first one also copies its values
        /// and fills the room list if Rooms was already created.
        /// </summary>
        public ObservableCollection<RoomStandard> RoomStandards
        {
            get
            {
                if (_roomStandards != null) return _roomStandards;

                _roomStandards = new ObservableCollection<RoomStandard>();

                IEnumerable<RoomStandard> roomStandards = _bookingService.GetRoomStandards();

                foreach (RoomStandard roomStandard in roomStandards)
                {
                    _roomStandards.Add(roomStandard);
                }

                // _roomStandards is already assigned at this point, so the CanAddRoom check on
                // list count passes for a non-empty list. An empty list leaves the selection null.
                SelectedStandard = _roomStandards.Count != 0 ? _roomStandards.First() : null;
                if (SelectedStandard != null)
                {
                    CanAddRoom = true;
                }
                return _roomStandards;
            }
        }

        /// <summary>
        /// _rooms must exist before RefreshRooms will do anything. The list still stays empty while
        /// no standard is selected.
        /// </summary>
        public IList<Room> Rooms
        {
            get
            {
                if (_rooms != null) return _rooms;

                _rooms = new List<Room>();
                RefreshRooms();

                return _rooms;
            }
        }


        private bool _isStandardPreview;

        public bool IsStandardPreview
        {
            get { return _isStandardPreview; }
            set
            {
                _isStandardPreview = value;
                RaisePropertyChanged("IsStandardPreview");
            }
        }



        private bool _isStandardEditing;
        /// <summary>
        /// Cache of every room from GetRooms, filled on the first refresh that finds it empty;
        /// _rooms is always rebuilt from it, and save and delete keep both lists in step.
        /// </summary>
        private readonly List<Room> _roomSource = new List<Room>();

        /// <summary>
        /// Preview is always the inverse of editing. Entering edit mode sends a NotificationMessage
        /// under the RoomStandardBeginEdit token; leaving edit mode sends nothing.
        /// </summary>
        public bool IsStandardEditing
        {
            get { return _isStandardEditing; }
            set
            {
                _isStandardEditing = value;
                IsStandardPreview = value ? false : true;
                RaisePropertyChanged("IsStandardEditing");

                if (_isStandardEditing)
                {
                    Messenger.Default.Send(new NotificationMessage(string.Empty), EventMenu.RoomStandardBeginEdit);
                }
            }
        }


        private bool _isStandardSelected;

        public bool IsStandardSelected
        {
            get { return _isStandardSelected; }
            // The stored value is true only when true is assigned, a standard is held and no edit
            // is in progress. Changing IsStandardEditing later does not recompute it.
            set { _isStandardSelected = (value && _selectedRoomStandard != null) && !IsStandardEditing; RaisePropertyChanged("IsStandardSelected"); }
        }

        /// <summary>
        /// The Standard* getters fall back to empty string, 0 or false when no standard is
        /// selected. The setters write into the entity and need one to be selected.
        /// </summary>
        public string StandardName
        {
            get
            {
                return _selectedRoomStandard == null ? string.Empty : _selectedRoomStandard.Name;
            }
            set
            {
                _selectedRoomStandard.Name = value;
                RaisePropertyChanged("StandardName");
            }
        }

        public string StandardShortcut
        {
            get
            {
                return _selectedRoomStandard == null ? string.Empty : _selectedRoomStandard.Shortcut;
            }
            set
            {
                _selectedRoomStandard.Shortcut = value;
                RaisePropertyChanged("StandardShortcut");
            }
        }

        public int StandardBeds
        {
            get
            {
                return _selectedRoomStandard == null ? 0 : _selectedRoomStandard.StandardBeds;
            }
            set
            {
                _selectedRoomStandard.StandardBeds = value;
                RaisePropertyChanged("StandardBeds");
            }
        }

        /// <summary>
        /// Maps to the entity's RollawayBeds value.
        /// </summary>
        public int StandardRollaways
        {
            get
            {
                return _selectedRoomStandard == null ? 0 : _selectedRoomStandard.RollawayBeds;
            }
            set
            {
                _selectedRoomStandard.RollawayBeds = value;
                RaisePropertyChanged("StandardRollaways");
            }
        }

        public bool StandardIsLocked
        {
            get
            {
                return _selectedRoomStandard != null && _selectedRoomStandard.IsLocked;
            }
            set
            {
                _selectedRoomStandard.IsLocked = value;
                RaisePropertyChanged("StandardIsLocked");
            }
        }

        /// <summary>
        /// True by default, which lists every room; false lists only rooms whose Standard.Id
        /// matches the selected standard. The setter raises no PropertyChanged and relies on
        /// RefreshRooms to notify listeners.
        /// </summary>
        private bool _showAllRooms;
        public bool ShowAllRooms
        {
            get { return _showAllRooms; }
            set { _showAllRooms = value; RefreshRooms(); }
        }

        /// <summary>
        /// With a room selected this reads and writes the room's own standard. Otherwise it reads
        /// the selected standard, and assigning to it only raises the notification.
        /// </summary>
        public RoomStandard CurrentRoomStandard
        {
            get
            {
                if (_selectedRoom != null)
                {
                    return _selectedRoom.Standard;
                }
                return _selectedRoomStandard == null ? null : _selectedRoomStandard;
            }
            set
            {
                if (_selectedRoom != null)
                {
                    _selectedRoom.Standard = value;
                }
                RaisePropertyChanged("CurrentRoomStandard");
            }
        }

        /// <summary>
        /// The Room* properties return defaults when no room is selected, and their setters skip
        /// the write in that case but still notify.
        /// </summary>
        public string RoomName
        {
            get
            {
                return _selectedRoom == null ? string.Empty : _selectedRoom.Name;
            }
            set
            {
                if (_selectedRoom != null) 
                    _selectedRoom.Name = value;
                RaisePropertyChanged("RoomName");
            }
        }

        /// <summary>
        /// The setter maps an id to a Building in the cached _buildings list. An id that is not in
        /// the list sets Building to null, and SingleOrDefault throws if two buildings share the
        /// id.
        /// </summary>
        public int SelectedBuildingId
        {
            get
            {
                return _selectedRoom == null ? 0 : _selectedRoom.Building.Id;
            }
            set
            {
                if (_selectedRoom != null)
                {
                    var building = _buildings.SingleOrDefault(c => c.Id == value);
                    _selectedRoom.Building = building;
                }
                RaisePropertyChanged("SelectedBuildingId");
            }
        }

        /// <summary>
        /// Floor and lock number are bytes, so the view can only hold values from 0 to 255.
        /// </summary>
        public byte RoomFloor
        {
            get
            {
                return _selectedRoom == null ? (byte)0 : _selectedRoom.Floor;
            }
            set
            {
                if (_selectedRoom != null)
                    _selectedRoom.Floor = value;
                RaisePropertyChanged("RoomFloor");
            }
        }

        public byte LockNumber
        {
            get
            {
                return _selectedRoom == null ? (byte)0 : _selectedRoom.LockNumber;
            }
            set
            {
                if (_selectedRoom != null)
                    _selectedRoom.LockNumber = value;
                RaisePropertyChanged("LockNumber");
            }
        }

        public bool IsRoomLocked
        {
            get
            {
                return _selectedRoom != null && _selectedRoom.IsLocked;
            }
            set
            {
                if (_selectedRoom != null)
                {
                    _selectedRoom.IsLocked = value;
                }
                RaisePropertyChanged("IsRoomLocked");
            }
        }

        public string RoomDescription
        {
            get
            {
                return _selectedRoom == null ? string.Empty : _selectedRoom.Description;
            }
            set
            {
                if (_selectedRoom != null)
                    _selectedRoom.Description = value;
                RaisePropertyChanged("RoomDescription");
            }
        }

        private bool _isRoomSelected;

        public bool IsRoomSelected
        {
            get { return _isRoomSelected; }
            set { _isRoomSelected = value; RaisePropertyChanged("IsRoomSelected"); }
        }

        private bool _canAddRoom;

        public bool CanAddRoom
        {
            get { return _canAddRoom; }
            // Whatever is assigned, the stored value stays false while the standards list is
            // unloaded or empty.
            set { _canAddRoom = value && _roomStandards != null && _roomStandards.Count != 0; RaisePropertyChanged("CanAddRoom"); }
        }

        private bool _isRoomEditing;

        /// <summary>
        /// Room editing and adding rooms exclude each other. Entering edit mode sends a
        /// notification under the RoomBeginEdit token.
        /// </summary>
        public bool IsRoomEditing
        {
            get { return _isRoomEditing; }
            set
            {
                _isRoomEditing = value;
                CanAddRoom = !value;
                RaisePropertyChanged("IsRoomEditing");
                if (_isRoomEditing)
                {
                    Messenger.Default.Send(new NotificationMessage(string.Empty), EventMenu.RoomBeginEdit);
                }
            }
        }

        #endregion Properties

        #region Commands

        public RelayCommand<CancelEventArgs> CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new RelayCommand<CancelEventArgs>(OnCloseCommand)); }
        }

        public RelayCommand NewStandardCommand
        {
            get
            {
                // The field is replaced directly rather than through SelectedStandard, so the room
                // list and IsStandardSelected stay as they were. The fresh entity's defaults are
                // then pushed to the view before edit mode starts.
                return _newStandardCommand ?? (_newStandardCommand = new RelayCommand(() =>
                {
                    _lastSelectedStandard = _selectedRoomStandard;
                    _selectedRoomStandard = new RoomStandard();
                                      
                    SetUpStandardModel();
                    IsStandardEditing = true;

                }));
            }
        }

        public RelayCommand EditStandardCommand
        {
            get
            {
                // No copy is taken before editing, so undoing the changes depends on Cancel
                // reloading the entity through the service.
                return _editStandardCommand ?? (_editStandardCommand = new RelayCommand(() =>
                {
                    IsStandardEditing = true;
                }));
            }
        }

        public RelayCommand DeleteStandardCommand
        {
            get
            {
                return _deleteStandardCommand ?? (_deleteStandardCommand = new RelayCommand(DeleteRoomStandard));
            }
        }

        public RelayCommand CancelStandardCommand
        {
            get
            {
                // Asks for confirmation, and a No answer changes nothing.
                return _cancelStandardCommand ?? (_cancelStandardCommand = new RelayCommand(
                                                                        () => GuiMessageHelper.QuestionMessage(
                                                                            Properties.ViewModelRes.CancelEditViewContent,
                                                                                Properties.ViewModelRes.CancelEditViewTitle,
                                                                            m =>
                                                                                {
                                                                                    if (m == MessageBoxResult.No) return;
                                                                                    // An existing standard is reloaded from the service,
                                                                                    // which discards the in-place edits. A new one is
                                                                                    // dropped and the earlier selection comes back; if
                                                                                    // there was none, the selected flag is cleared.
                                                                                    if (!_selectedRoomStandard.IsNew)
                                                                                    {
                                                                                        _bookingService.Refresh(_selectedRoomStandard);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        _selectedRoomStandard = _lastSelectedStandard;
                                                                                        if (_selectedRoomStandard == null)
                                                                                            IsStandardSelected = false;
                                                                                    }
                                                                                    
                                                                                    // Values are pushed to the view before edit mode is
                                                                                    // left, so the preview shows the restored data.
                                                                                    SetUpStandardModel();
                                                                                    IsStandardEditing = false;
                                                                                },
                                                                            MessageBoxImage.Question)));
            }
        }

        public RelayCommand SaveStandardCommand
        {
            get
            {
                return _saveStandardCommand ?? (_saveStandardCommand = new RelayCommand(SaveRoomStandard));
            }
        }

        public RelayCommand NewRoomCommand
        {
            get
            {
                // The new room is given the selected standard by default, so when filtering by
                // standard it is listed under that standard.
                return _newRoomCommand ?? (_newRoomCommand = new RelayCommand(() =>
                {
                    _lastSelectedRoom = _selectedRoom;

                    _selectedRoom = new Room();
                    if (_selectedRoomStandard != null)
                    {
                        _selectedRoom.Standard = _selectedRoomStandard;
                    }

                    SetUpRoomModel();
                    IsRoomEditing = true;
                }));
            }
        }

        public RelayCommand EditRoomCommand
        {
            get
            {
                // Re-copies the room's values and attribute ticks before edit mode starts.
                return _editRoomCommand ?? (_editRoomCommand = new RelayCommand(() =>
                {
                    SetUpRoomModel();
                    IsRoomEditing = true;
                }));
            }
        }

        public RelayCommand DeleteRoomCommand
        {
            get
            {
                return _deleteRoomCommand ?? (_deleteRoomCommand = new RelayCommand(DeleteRoom));
            }
        }

        public RelayCommand CancelRoomCommand
        {
            get
            {
                // Works the same way as cancelling a standard. Restoring an earlier room sets
                // IsRoomSelected only when that room is not null.
                return _cancelRoomCommand ?? (_cancelRoomCommand = new RelayCommand(
                                                                        () => GuiMessageHelper.QuestionMessage(
                                                                            Properties.ViewModelRes.CancelEditViewContent,
                                                                                Properties.ViewModelRes.CancelEditViewTitle,
                                                                            m =>
                                                                            {
                                                                                if (m == MessageBoxResult.No) return;
                                                                                if (!_selectedRoom.IsNew)
                                                                                {
                                                                                    _bookingService.Refresh(_selectedRoom);
                                                                                }
                                                                                else
                                                                                {
                                                                                    _selectedRoom = _lastSelectedRoom;
                                                                                    if (_selectedRoom != null)
                                                                                        IsRoomSelected = true;
                                                                                }
                                                                                SetUpRoomModel();
                                                                                IsRoomEditing = false;
                                                                            },
                                                                            MessageBoxImage.Question)));
            }
        }

        public RelayCommand SaveRoomCommand
        {
            get
            {
                return _saveRoomCommand ?? (_saveRoomCommand = new RelayCommand(SaveRoom));
            }
        }

        #endregion Commands

        /// <summary>
        /// When neither editor is active, closing goes ahead without a question. Otherwise the
        /// close is cancelled unless the user answers Yes.
        /// </summary>
        protected virtual void OnCloseCommand(CancelEventArgs e)
        {
            if (!IsRoomEditing && !IsStandardEditing) return;
            GuiMessageHelper.QuestionMessage(Properties.ViewModelRes.CloseViewInEditMode,
                                             Properties.ViewModelRes.CloseViewTitle,
                                             m => { e.Cancel = (m != MessageBoxResult.Yes); },
                                             MessageBoxImage.Question);
        }

        /// <summary>
        /// Gives the base class the booking service that this screen works through.
        /// </summary>
        protected override BaseService GetService()
        {
            return _bookingService;
        }

        /// <summary>
        /// Assigns each value back to itself through the property setters. The entity is left
        /// unchanged, but every bound Standard* property raises its change notification. With no
        /// standard selected nothing is raised.
        /// </summary>
        private void SetUpStandardModel()
        {
            if (_selectedRoomStandard == null) return;

            StandardBeds = _selectedRoomStandard.StandardBeds;
            StandardIsLocked = _selectedRoomStandard.IsLocked;
            StandardName = _selectedRoomStandard.Name;
            StandardRollaways = _selectedRoomStandard.RollawayBeds;
            StandardShortcut = _selectedRoomStandard.Shortcut;
        }

        /// <summary>
        /// Pushes the room's fields to the view, or defaults when no room is selected. It then
        /// clears every attribute tick and ticks only the room's own attributes. Example: if the
        /// room holds attribute ids 2 and 5 and the list holds ids 1 to 5, only 2 and 5 end up
        /// ticked.
        /// </summary>
        private void SetUpRoomModel()
        {
            CurrentRoomStandard = _selectedRoom == null ? _selectedRoomStandard : _selectedRoom.Standard;
            RoomName = _selectedRoom == null ? string.Empty : _selectedRoom.Name;
            RoomDescription = _selectedRoom == null ? string.Empty : _selectedRoom.Description;
            RoomFloor = _selectedRoom == null ? (byte)0 : _selectedRoom.Floor;
            LockNumber = _selectedRoom == null ? (byte)0 : _selectedRoom.LockNumber;
            IsRoomLocked = _selectedRoom != null && _selectedRoom.IsLocked;

            // A new room is given the building fetched by id 1 before SelectedBuildingId reads
            // Building.Id.
            if (_selectedRoom != null && _selectedRoom.IsNew)
            {
                _selectedRoom.Building = _bookingService.GetBuildingById(1);
            }

            SelectedBuildingId = _selectedRoom == null ? 0 : _selectedRoom.Building.Id;

            // The ticks are cleared first so that switching rooms does not carry over the previous
            // room's selection.
            foreach (RoomAttribute attribute in _roomAttributes)
            {
                attribute.IsSelected = false;
            }

            if(_selectedRoom == null)return;

            foreach (var attribute in _selectedRoom.Attributes)
            {
                int attributeId = attribute.Id;

                // Matching is by Id, so it works whether or not the room's attribute objects are
                // the same instances as the list's. SingleOrDefault throws if the list holds two
                // attributes with one Id.
                var item = _roomAttributes.SingleOrDefault(c => c.Id == attributeId);

                if (item != null)
                {
                    item.IsSelected = true;
                }
            }
            
        }

#region Validacion Settings

        /// <summary>
        /// On a validation failure the problems are shown and the room stays in edit mode. On
        /// success the room's attributes are replaced by the ticked ones before it is saved.
        /// </summary>
        private void SaveRoom()
        {
            try
            {
                var roomValidator = new RoomValidator(_bookingService);

                ValidationResult result = roomValidator.Validate(_selectedRoom);

                if (!result.IsValid)
                {                                        
                   GuiMessageHelper. ValidationMessage(result);
                }
                else
                {
                    _selectedRoom.Attributes.Clear();
                    foreach (var roomAttribute in _roomAttributes.Where(c => c.IsSelected))
                    {
                        _selectedRoom.Attributes.Add(roomAttribute);
                    }

                    // isNew is captured before the save, so the broadcast mode matches the state
                    // the room was in when saved.
                    bool isNew = _selectedRoom.IsNew;

                    var message = new List<UpdateModelMessage<Room>>();
                    var updateMode = isNew ? UpdateMode.Create : UpdateMode.Update;
                    message.Add(new UpdateModelMessage<Room>(_selectedRoom, updateMode));
                  
                    _bookingService.SaveOrUpdateRoom(_selectedRoom);

                    if (isNew)
                    {
                        _rooms.Add(_selectedRoom);
                        // New rooms join _roomSource so that later refreshes and the reselect
                        // below can find them.
                        _roomSource.Add(_selectedRoom);
                    }

                    // The id is kept so the same room can be found again after the lists are
                    // rebuilt.
                    int roomId = _selectedRoom.Id;

                    IsRoomEditing = false;
                    RefreshRooms();
                    SortRooms();

                    // Other view models get the create or update message and a RefreshRooms
                    // signal, in that order.
                    Messenger.Default.Send(message);

                    Messenger.Default.Send(new MessageBase(), "RefreshRooms");

                    // Reselecting through the property recomputes the flags and ticks. Single
                    // throws if the id is not found, and that error goes to the catch below.
                    SelectedRoom = _roomSource.Single(c => c.Id == roomId);
                    
                }
            }
            catch (Exception ex)
            {
                // Any failure from validation, saving or reselecting is shown as an error, and the
                // editing state stays wherever it was when the error happened.
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }

        }
        
        /// <summary>
        /// The sorted order is copied with ToList before the clear, because a lazy query over the
        /// same collection would be empty once it is cleared. Refilling the same instance keeps
        /// bindings attached.
        /// </summary>
        private void SortStandards()
        {
            var list = _roomStandards.OrderBy(c => c.Name).ToList();

            RoomStandards.Clear();

            foreach (var roomStandard in list)
            {
                RoomStandards.Add(roomStandard);
            }
        }

        /// <summary>
        /// Sorts the rooms the same way; Rooms returns the existing _rooms list once it has been
        /// created.
        /// </summary>
        private void SortRooms()
        {
            var list = _rooms.OrderBy(c => c.Name).ToList();

            Rooms.Clear();
            foreach (var room in list)
            {
                Rooms.Add(room);
            }
        }

        /// <summary>
        /// Validates the standard, saves it, adds it to the list if new, sorts the list and
        /// reselects the standard by id.
        /// </summary>
        private void SaveRoomStandard()
        {

            try
            {
                var roomStandardValidator = new RoomStandardValidator(_bookingService);

                ValidationResult result = roomStandardValidator.Validate(_selectedRoomStandard);

                if (!result.IsValid)
                {
                    GuiMessageHelper.ValidationMessage(result);
                }
                else
                {
                    // Newness is judged by a zero Id here, not by IsNew, and is captured before
                    // the save.
                    bool isNew = SelectedStandard.Id == 0;

                    var message = new List<UpdateModelMessage<RoomStandard>>();
                    var updateMode = isNew ? UpdateMode.Create : UpdateMode.Update;
                    message.Add(new UpdateModelMessage<RoomStandard>(_selectedRoomStandard, updateMode));


                    _bookingService.SaveOrUpdateRoomStandard(_selectedRoomStandard);

                    if (isNew)
                    {
                        _roomStandards.Add(_selectedRoomStandard);
                    }

                    int standardId = _selectedRoomStandard.Id;

                    // Edit mode is left before the standard is reselected, so the SelectedStandard
                    // setter computes IsStandardSelected and CanAddRoom as not editing.
                    IsStandardEditing = false;
                    SortStandards();

                    Messenger.Default.Send(message);

                    // Going through the setter again refilters the room list and reapplies the
                    // selection flags for the saved standard.
                    SelectedStandard = _roomStandards.Single(c => c.Id == standardId);

                }
            }
            catch (Exception ex)
            {
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }
        }

#endregion

#region Delete Settings

        /// <summary>
        /// On Yes the standard is deleted through the service, a Delete message is broadcast and
        /// the standard is removed from the list. The inner catch reports service errors under the
        /// delete title, and the outer catch covers errors from showing the question itself.
        /// </summary>
        private void DeleteRoomStandard()
        {
            try
            {
                GuiMessageHelper.QuestionMessage(Properties.ViewModelRes.RoomStandardDeleteQuestion, 
                    Properties.ViewModelRes.RoomStandardDeleteTitle,
                    m =>
                    {
                        if (m == MessageBoxResult.No) return;
                        try
                        {
                            _bookingService.DeleteRoomStandard(_selectedRoomStandard);

                            var message = new List<UpdateModelMessage<RoomStandard>>();
                            message.Add(new UpdateModelMessage<RoomStandard>(_selectedRoomStandard, UpdateMode.Delete));

                            Messenger.Default.Send(message);

                            // Only the collection entry is removed; _selectedRoomStandard still
                            // refers to the deleted standard.
                            _roomStandards.Remove(_selectedRoomStandard);

                            GuiMessageHelper.InfoMessage(Properties.ViewModelRes.RoomStandardDeleteSuccess, Properties.ViewModelRes.RoomStandardDeleteTitle);
                        }
                        catch (Exception ex)
                        {
                            GuiMessageHelper.ErrorMessage(ex.Message, Properties.ViewModelRes.RoomStandardDeleteTitle, false);
                        }
                    }, MessageBoxImage.Question);
            }
            catch (Exception ex)
            {
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }
        }

        /// <summary>
        /// Does nothing when no room is selected. Otherwise it asks for confirmation, naming the
        /// room in the question.
        /// </summary>
        private void DeleteRoom()
        {
            if (_selectedRoom == null) return;

            try
            {
                string message = string.Format(Properties.ViewModelRes.DeleteRoomQuestion, _selectedRoom.Name);

                GuiMessageHelper.QuestionMessage(message, Properties.ViewModelRes.DeleteRoomTitle, m =>
                {
                    if (m == MessageBoxResult.No) return;
                    
                        // Edit mode is left before the delete, so CanAddRoom is recomputed and any
                        // open room editor closes.
                        IsRoomEditing = false;
                        _bookingService.DeleteRoom(_selectedRoom);

                        var messageUpdate = new List<UpdateModelMessage<Room>>();
                        messageUpdate.Add(new UpdateModelMessage<Room>(_selectedRoom, UpdateMode.Delete));

                        Messenger.Default.Send(messageUpdate);

                        // Removing the room from both lists keeps the shown list and the cache in
                        // step without reloading from the service.
                        Rooms.Remove(_selectedRoom);
                        _roomSource.Remove(_selectedRoom);

// ReSharper disable RedundantTypeArgumentsOfMethod
                        Messenger.Default.Send<MessageBase>(new MessageBase(), "RefreshRooms");
// ReSharper restore RedundantTypeArgumentsOfMethod
                }, MessageBoxImage.Question);
            }
            catch (Exception ex)
            {
            
                // Catches errors raised while building or showing the confirmation question.
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }
        }

#endregion Delete Settings

        /// <summary>
        /// Needs both the rooms list and a selected standard, otherwise it returns. The cache is
        /// loaded only while it is empty, so a service that returns no rooms is asked again on
        /// every refresh.
        /// </summary>
        private void RefreshRooms()
        {
            if (_rooms == null || _selectedRoomStandard == null) return;
            
            if (_roomSource.Count == 0)
            {
                _roomSource.AddRange(_bookingService.GetRooms());
            }

            int roomStandardId = SelectedStandard.Id;
            

            // Example: with ShowAllRooms false and a selected standard of Id 3, only rooms whose
            // Standard.Id is 3 remain, ordered by Name.
            var rooms = ShowAllRooms
                            ? _roomSource.OrderBy(c => c.Name)
                            : _roomSource.Where(c => c.Standard.Id == roomStandardId).OrderBy(c => c.Name);

            // The same list instance is cleared and refilled. A List raises no change events, so
            // the RefreshRooms message below tells listeners to re-read it.
            _rooms.Clear();

            foreach (var room in rooms)
            {
                _rooms.Add(room);
            }

 // ReSharper disable RedundantTypeArgumentsOfMethod
            Messenger.Default.Send<MessageBase>(new MessageBase(), "RefreshRooms");
// ReSharper restore RedundantTypeArgumentsOfMethod

        }
    }
}
