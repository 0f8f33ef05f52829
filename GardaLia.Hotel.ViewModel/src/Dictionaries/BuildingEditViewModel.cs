/*
 * Edits one building together with its extra rooms. The building's name and lock number are bound
 * directly to Model. The rooms are edited in a separate observable list, _extraRooms, which
 * SetUpModel fills from the model's non-deleted rooms and which always keeps at least one row. The
 * create and delete commands change that list and send MessageBase notifications under string
 * tokens for listening views. On save, InsertExtraRooms rebuilds Model.ExtraRooms from the list
 * before BookingService persists the building, so the list is what gets stored.
 */
using System;
using System.Linq;
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The four permissions use Resource 2 with orders 101 to 104, the same values the building
    /// list view model declares alongside its management permission.
    /// </summary>
    [CreatePermission(Resource = 2, Order = 101, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionAddBuilding")]
    [UpdatePermission(Resource = 2, Order = 102, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionEditBuilding")]
    [DeletePermission(Resource = 2, Order = 103, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionDeleteBuilding")]
    [PreviewPermission(Resource = 2, Order = 104, TextResourceType = typeof(ViewModelRes), TextResourceName = "PermissionPreviewBuilding")]
    public class BuildingEditViewModel : BaseEditViewModel<Building, Int32>
    {
        #region Commands

        private RelayCommand _createExtraRoomCommand;
        public RelayCommand CreateExtraRoomCommand
        {
            get
            {
                if (_createExtraRoomCommand != null) return _createExtraRoomCommand;
                return _createExtraRoomCommand = new RelayCommand(
                    () =>
                    {
                        // A room with a null or empty name counts as blank; selecting the first
                        // such room instead of adding another keeps repeated clicks from stacking
                        // blank rows.
                        var extraRoom = _extraRooms.FirstOrDefault(c => String.IsNullOrEmpty(c.Name));

                        if (extraRoom != null)
                        {
                            ExtraRoom = extraRoom;
                        }
                        else
                        {
                            AddExtraRoom(new ExtraRoom());
                        }
                        // Sent after either branch, so listeners on the ActiveExtraRoomName token
                        // are notified whether a room was reused or added.
                        Messenger.Default.Send(new MessageBase(), "ActiveExtraRoomName");
                    }
                );
            }
        }

        private RelayCommand _deleteExtraRoomCommand;
        public RelayCommand DeleteExtraRoomCommand
        {
            get
            {
                if (_deleteExtraRoomCommand != null) return _deleteExtraRoomCommand;
                return _deleteExtraRoomCommand = new RelayCommand(
                    () =>
                    {
                        // The room leaves the edit list first; the matching model entry, found by
                        // Id among entries not already flagged, is only flagged IsDelete rather
                        // than removed.
                        _extraRooms.Remove(_extraRoom);
                        var model = Model.ExtraRooms.FirstOrDefault(c => c.Id == _extraRoom.Id && !c.IsDelete);
                        if (model != null) model.IsDelete = true;
                        // If no visible rows remain, a placeholder with Id -1 is added and
                        // selected, just as SetUpModel guarantees at least one row.
                        if(_extraRooms.Count(c => !c.IsDelete) == 0)
                        {
                            var newRoom = new ExtraRoom { Id = -1 };
                            AddExtraRoom(newRoom);
                        }
                        
                        Messenger.Default.Send(new MessageBase(), "RefreshExtraRoomsGrid");
                    }
                );
            }
        }

        #endregion

        private readonly BookingService _bookingService;

        #region Constructors

        public BuildingEditViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        #endregion

        #region Overrides of BaseEditViewModel<Building,Int32>

        /// <summary>
        /// Empty while no model is loaded; otherwise the building name is formatted into the delete
        /// question resource.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get
            {
                if (Model == null)
                    return String.Empty;

                var value = String.Format("{0}", Model.Name);
                return String.Format(ViewModelRes.BuildingDeleteQuestionContent, value);
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.BuildingDeleteQuestionTitle; }
        }

        private ExtraRoom _extraRoom;

        public ExtraRoom ExtraRoom
        {
            get { return _extraRoom; }
            set
            {
                _extraRoom = value;
                RaisePropertyChanged("ExtraRoom");
            }
        }

        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public byte LockNumber
        {
            get { return Model.LockNumber; }
            set
            {
                Model.LockNumber = value;
                RaisePropertyChanged("LockNumber");
            }
        }

       

        protected override DeleteValidator<Building, int> GetDeleteValidator()
        {
            return new DeleteBuildingValidator(_bookingService);
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        /// <summary>
        /// A new BuildingValidator wrapping the shared BookingService is built on every read.
        /// </summary>
        protected override AbstractValidator<Building> Validator
        {
            get { return new BuildingValidator(_bookingService); }
        }

        private ObservableCollection<ExtraRoom> _extraRooms;

        /// <summary>
        /// While Model is null a fresh empty collection is returned and not kept, so each such read
        /// yields a different instance; once a model exists, _extraRooms is created on demand and
        /// the same instance is returned afterwards.
        /// </summary>
        public ObservableCollection<ExtraRoom> ExtraRooms
        {
            get
            {
                if (Model == null)
                {
                    return new ObservableCollection<ExtraRoom>();
                }
                if (_extraRooms != null) return _extraRooms;
                _extraRooms = new ObservableCollection<ExtraRoom>();
                return _extraRooms;
            }
        }

        /// <summary>
        /// Create gives the new-building title; any other mode falls through, Preview giving the
        /// preview title and every remaining mode the update title.
        /// </summary>
        protected override string GetTitle(ViewMode viewMode)
        {
            var result = viewMode == ViewMode.Create ? ViewModelRes.BuildingEditViewNewTitle : String.Empty;

            if (String.IsNullOrEmpty(result))
            {
                result = viewMode == ViewMode.Preview ? ViewModelRes.BuildingEditViewPreviewTitle : ViewModelRes.BuildingEditViewUpdateTitle;
            }
            return result;
        }

        /// <summary>
        /// _extraRooms is created here when no binding has created it yet; rooms
        /// flagged IsDelete are never shown.
        /// </summary>
        protected override void SetUpModel(Building model)
        {
            // Assigned through the properties so bindings receive PropertyChanged for both fields.
            Name = model.Name;
            LockNumber = model.LockNumber;
            if (_extraRooms == null) _extraRooms = new ObservableCollection<ExtraRoom>();
            _extraRooms.Clear();
            foreach (var st in Model.ExtraRooms.Where(c => !c.IsDelete))
            {
                _extraRooms.Add(st);
            }

            // An empty building still gets one row to type into; its Id of -1 marks it as new, and
            // InsertExtraRooms later turns it into 0.
            if (_extraRooms.Count == 0)
            {
                var newRoom = new ExtraRoom {Id = -1};
                AddExtraRoom(newRoom);                
            }
            Messenger.Default.Send(new MessageBase(), "RefreshExtraRoomsGrid");
        }

        /// <summary>
        /// Create and update run the same two steps; InsertExtraRooms must come first so
        /// SaveOrUpdateBuilding receives the current room list.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            InsertExtraRooms();
            _bookingService.SaveOrUpdateBuilding(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            InsertExtraRooms();
            _bookingService.SaveOrUpdateBuilding(Model);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.BuildingEditView"; }
        } 

        #endregion

        /// <summary>
        /// Links the room to the building being edited, appends it, and selects it through the
        /// ExtraRoom property so its change notification fires.
        /// </summary>
        private void AddExtraRoom(ExtraRoom extraRoom)
        {
            extraRoom.Building = Model;
            _extraRooms.Add(extraRoom);
            ExtraRoom = extraRoom;            
        }

        /// <summary>
        /// Model.ExtraRooms is emptied and refilled from the edit list, keeping only named rooms
        /// not flagged IsDelete, so entries the delete command flagged in the model are not carried
        /// over. A negative Id such as the placeholder's -1 becomes 0, while a positive Id such as
        /// 7 stays 7.
        /// </summary>
        private void InsertExtraRooms()
        {
            Model.ExtraRooms.Clear();
            foreach (var st in _extraRooms.Where(c => !String.IsNullOrEmpty(c.Name) && !c.IsDelete))
            {
                st.Id = st.Id < 0 ? 0 : st.Id;
                Model.ExtraRooms.Add(st);
            }
        }
    }
}
