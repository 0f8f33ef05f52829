/*
 * Drives a grid in which users tick rooms, pick a status type, apply it to the ticked rooms in
 * memory and then save them. Rooms are loaded once and cached in _rooms, and every command works
 * on that collection and on each Room's IsSelected flag. CellValueChanged and
 * SelectAllRoomsCommand keep the select-all checkbox, the row checkboxes and HasRoomSelected in
 * step, with _ignoreSelectionCommand stopping one from undoing the other.
 * ChangeSelectedRoomsStatusCommand relies on RoomStatusTypes having been read first. Its changes
 * stay unsaved until SaveRoomStatusCommand writes each selected room through BookingService and
 * broadcasts the updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Messages;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [ManagementPermission(P2PermissionResource.PermissionManagementRoomStatus, PermissionModule.Reception, typeof(Properties.ViewModelRes), "PermissionManagementRoomStatus")]
    public class RoomStatusViewModel : PermissionModel
    {
        /// <summary>
        /// True only while CellValueChanged is updating IsSelectAllChecked. If that change triggers
        /// SelectAllRoomsCommand, the command returns early instead of forcing every row to the new
        /// value.
        /// </summary>
        private bool _ignoreSelectionCommand;

        private RelayCommand<CellValueChangedEventArgs> _cellValueChanged;
        public RelayCommand<CellValueChangedEventArgs> CellValueChanged
        {
            get
            {
                if (_cellValueChanged != null) return _cellValueChanged;
                return _cellValueChanged = new RelayCommand<CellValueChangedEventArgs>(
                    m =>
                    {
                        // Only the selection checkbox column matters here; edits to any other
                        // column are ignored.
                        if (m.Column.FieldName != "IsSelected") return;
                        
                        _ignoreSelectionCommand = true;
                        // Commits the pending cell edit first, so the clicked room's IsSelected
                        // already holds its new value when the rows are counted below.
                        m.Source.CommitEditing();
                        // Example: with 5 rooms and 4 ticked, select-all becomes false and
                        // HasRoomSelected true; ticking the fifth makes both true. An empty room
                        // list counts as all selected.
                        IsSelectAllChecked = _rooms.Count == _rooms.Count(c => c.IsSelected);
                        HasRoomSelected = _rooms.Any(c => c.IsSelected);
                        _ignoreSelectionCommand = false;
                    });
            }
        }
        
        private RelayCommand<bool> _selectAllRoomsCommand;
        public RelayCommand<bool> SelectAllRoomsCommand
        {
            get
            {
                if (_selectAllRoomsCommand != null) return _selectAllRoomsCommand;
                return _selectAllRoomsCommand = new RelayCommand<bool>(
                    m =>
                        {
                            if (_ignoreSelectionCommand) return;
                            foreach (var room in _rooms)
                            {
                                // Every loaded room takes the checkbox value, so HasRoomSelected
                                // simply mirrors that value, even when the list is empty.
                                room.IsSelected = m;                                
                            }
                            HasRoomSelected = m;
                        });
            }
        }

        private RelayCommand _changeSelectedRoomsStatusCommand;
        public RelayCommand ChangeSelectedRoomsStatusCommand
        {
            get
            {
                if (_changeSelectedRoomsStatusCommand != null) return _changeSelectedRoomsStatusCommand;
                return _changeSelectedRoomsStatusCommand = new RelayCommand(() =>
                    {
                        foreach (var room in _rooms.Where(c=>c.IsSelected))
                        {
                            // Single needs exactly one loaded status type with the chosen id and
                            // throws otherwise. The types come from the last read of
                            // RoomStatusTypes. Rooms are only changed in memory here.
                            room.Status = _roomStatusTypes.Single(c => c.Id == SelectedRoomStatusTypeId);
                        }
                        // Sends an empty message using the view's name as its token, so only
                        // recipients registered with that token receive it.
                        Messenger.Default.Send(new MessageBase(), "DorvoTia.Views.Dictionaries.RoomStatusView");
                    });
            }
        }

        private RelayCommand _saveRoomStatusCommand;
        public RelayCommand SaveRoomStatusCommand
        {
            get
            {
                if (_saveRoomStatusCommand != null) return _saveRoomStatusCommand;
                return _saveRoomStatusCommand = new RelayCommand(() =>
                {
                    try
                    {
                        // Only selected rooms are saved, and each one gets an Update message
                        // before its save call.
                        var updatedItemsList = new List<UpdateModelMessage<Room>>();
                        foreach (var room in _rooms.Where(room => room.IsSelected))
                        {
                            updatedItemsList.Add(new UpdateModelMessage<Room>(room, UpdateMode.Update));                            
                            // If a save throws, rooms saved earlier in the loop stay saved, the
                            // collected list is not sent, and the exception's message is shown.
                            _bookingService.SaveOrUpdateRoom(room);
                        }
                        // Sent without a token, so recipients registered for
                        // List<UpdateModelMessage<Room>> get the whole batch in one message.
                        Messenger.Default.Send(updatedItemsList);
                        GuiMessageHelper.InfoMessage(Properties.ViewModelRes.RoomStatusSaveSuccess, Properties.ViewModelRes.RoomStatusTitle);
                    }
                    catch(Exception e)
                    {
                        GuiMessageHelper.ErrorMessage(e.Message, false);
                    }
                });
            }
        }

        private bool _hasRoomSelected;
        public bool HasRoomSelected
        {
            get { return _hasRoomSelected; }
            set
            {
                _hasRoomSelected = value;
                RaisePropertyChanged("HasRoomSelected");
            }
        }

        private readonly BookingService _bookingService;
        public RoomStatusViewModel()
        {
            _bookingService = new BookingService(Session);
            // Assigned to the field directly, so no change notification is raised for this
            // starting id.
            _selectedRoomStatusTypeId = 1;
        }

        private int _selectedRoomStatusTypeId;
        private ObservableCollection<Room> _rooms;
        public ObservableCollection<Room> Rooms
        {
            get
            {
                // Loaded once from GetActiveRooms and cached. Later reads return the same
                // collection, so the selection flags persist between reads.
                if (_rooms != null) return _rooms;

                _rooms = new ObservableCollection<Room>();
                foreach (var room in _bookingService.GetActiveRooms())
                {
                    _rooms.Add(room);                    
                }
                return _rooms;
            }           
        }

        private ObservableCollection<RoomStatusType> _roomStatusTypes;
        public ObservableCollection<RoomStatusType> RoomStatusTypes
        {
            get
            {
                // Unlike Rooms, every read reloads from the service, clearing and refilling the
                // same collection instance so bindings keep their reference.
                if (_roomStatusTypes == null)
                    _roomStatusTypes = new ObservableCollection<RoomStatusType>();

                _roomStatusTypes.Clear();

                foreach(var roomStatusType in _bookingService.GetRoomStatusTypes())
                {
                    _roomStatusTypes.Add(roomStatusType);
                }

                return _roomStatusTypes;
            }            
        }

        private bool _isSelectAllChecked;
        public bool IsSelectAllChecked
        {
            get
            {
                return _isSelectAllChecked;
            }
            set
            {
                _isSelectAllChecked = value;
                RaisePropertyChanged("IsSelectAllChecked");
            }
        }

        public int SelectedRoomStatusTypeId
        {
            get { return _selectedRoomStatusTypeId; }
            set
            {
                _selectedRoomStatusTypeId = value;
                RaisePropertyChanged("SelectedRoomStatusTypeId");
            }
        }

        protected override GardaLia.Hotel.Dal.Services.BaseService GetService()
        {
            // Returns the same service instance the commands use to load and save rooms.
            return _bookingService;
        }
    }
}
