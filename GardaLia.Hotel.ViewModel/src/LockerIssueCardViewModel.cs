/*
 * A WPF view model for a hotel locker card terminal. It lets staff pick a card type, building,
 * room, floor range and validity window, and then read, issue or clear a card on the locker
 * device. Every edit is written straight into one shared CardInfo, which is both validated and
 * sent to the device. Changing the card type recomputes which inputs are enabled. The device
 * handle is created lazily on first use and reused by all three device commands. Each command
 * writes its outcome to LogMessage, and exceptions are shown as an error dialog instead of being
 * thrown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Scheduler;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Enums;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Devices;
using GardaLia.Devices.Enums;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.ViewModel.Helpers;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Hotel.ViewModel.Validators;
using GardaLia.Hotel.Dal.Dto;
using Room = GardaLia.Hotel.Dal.Dto.Room;

namespace GardaLia.Hotel.ViewModel
{
    [ManagementPermissionAttribute(107, 1, typeof(ViewModelRes), "PermissionManagementLockerIssueCard")]
    public class LockerIssueCardViewModel : PermissionModel
    {
        /// <summary>
        /// Result code checked after every device call. When it matches, the "device not connected"
        /// text replaces the generic success or failure message.
        /// </summary>
        private const int DeviceNotConnectedCode = 106;

        private RelayCommand _clearCardCommand;

        public RelayCommand ClearCardCommand
        {
            // Built once on first access and then cached, so bindings always get the same command
            // instance.
            get { return _clearCardCommand ?? (_clearCardCommand = new RelayCommand(ClearCard)); }
        }

        private RelayCommand _clearLogCommand;

        public RelayCommand ClearLogCommand
        {
            get
            {
                // Only empties the log text bound to the view. No device is contacted.
                return _clearLogCommand ??
                    (_clearLogCommand = new RelayCommand(() =>{ LogMessage = string.Empty; }));
            }
        }

        private RelayCommand _readCardCommand;

        public RelayCommand ReadCardCommand
        {
            get { return _readCardCommand ?? (_readCardCommand = new RelayCommand(ReadCard)); }
        }

        private RelayCommand _issueCardCommand;

        public RelayCommand IssueCardCommand
        {
            // Runs SaveCard, which validates before touching the device.
            get { return _issueCardCommand ?? (_issueCardCommand = new RelayCommand(SaveCard)); }
        }

        private readonly BookingService _bookingService;

        /// <summary>
        /// Loads the buildings and sets the default card. The default is an init card valid from
        /// tonight's start hour today to the end hour tomorrow, using the configured
        /// HotelNightStart and HotelNightEnd. For example, start 14 and end 12 give today 14:00 to
        /// tomorrow 12:00. An hour outside 0–23 makes the DateTime constructor throw.
        /// </summary>
        public LockerIssueCardViewModel()
        {
            _bookingService = new BookingService(Session);
            _buildings = new ObservableCollection<Building>();

            foreach (var item in _bookingService.GetBuildings())
            {
                _buildings.Add(item);
            }

            // Locker support is switched on by configuration, and the same flag drives
            // LabelContent.
            IsEditing = ApplicationHost.Context.Configuration.ApplicationConfigLocker.AllowLocker;

            int nightStart = ApplicationHost.Context.Configuration.HotelNightStart;
            int nightEnd = ApplicationHost.Context.Configuration.HotelNightEnd;

            DateTime now = DateTime.Now;
            _cardInfo.CardType = CardType.InitCard;
            _cardInfo.DateFrom = new DateTime(now.Year, now.Month, now.Day, nightStart, 0, 0);
            _cardInfo.DateTo = new DateTime(now.Year , now.Month, now.Day, nightEnd, 0, 0).AddDays(1);
            // Must run after the card type is set so the enabled flags match InitCard.
            SetUpVisibility();
        }

        private readonly ObservableCollection<Building> _buildings;
        /// <summary>
        /// Filled lazily from LockerHelper.CardTypes on first read and cached afterwards.
        /// </summary>
        public ObservableCollection<BaseEntity<int>> CardTypes
        {
            get 
            { 
                if (_cardTypes != null)
                    return _cardTypes;
                
                _cardTypes = new ObservableCollection<BaseEntity<int>>();
                foreach (var c in LockerHelper.CardTypes)
                {
                    _cardTypes.Add(c);
                }
                return _cardTypes;
            }
        }

        public ObservableCollection<Building> Buildings
        {
            get { return _buildings; }
        }

        private int _buildingId = 1;
        /// <summary>
        /// Changing the building updates the card's building lock number only when the id matches a
        /// loaded building. For an unknown id the previous lock number stays on the card.
        /// SingleOrDefault throws if two buildings share the id.
        /// </summary>
        public int BuildingId
        {
            get { return _buildingId; }
            set
            {
                _buildingId = value;
                var building = _buildings.SingleOrDefault(c => c.Id == value);
                if (building != null)
                    _cardInfo.LockerBuilding = building.LockNumber;

                RaisePropertyChanged("BuildingId");
            }
        }

        private ObservableCollection<Room> _rooms;
        /// <summary>
        /// Loads active rooms on first read. If any exist, the first room is selected through
        /// RoomId, which copies its lock data into the card.
        /// </summary>
        public ObservableCollection<Room> Rooms
        {
            get
            {
                if (_rooms != null)
                    return _rooms;

                _rooms = new ObservableCollection<Room>();
                foreach (var item in _bookingService.GetActiveRooms())
                {
                    _rooms.Add(item);
                }

                if (_rooms.Any())
                    RoomId = _rooms.First().Id;

                return _rooms;
            }
        }
        
        private int _roomId;
        /// <summary>
        /// Searches _rooms, so the Rooms getter must have been read first. A known room copies its
        /// lock number, floor and building lock number into the card. It also syncs the building id
        /// without going through BuildingId's setter, then raises BuildingId and Floor so the view
        /// refreshes. An unknown id is stored but leaves the card unchanged.
        /// </summary>
        public int RoomId
        {
            get { return _roomId; }
            set
            {
                var room = _rooms.SingleOrDefault(c => c.Id == value);

                if (room != null)
                {
                    _cardInfo.LockerRoom = room.LockNumber;
                    _cardInfo.LockerFloor = room.Floor;
                    _cardInfo.LockerBuilding = room.Building.LockNumber;
                    _buildingId = room.Building.Id;
                    RaisePropertyChanged("BuildingId");
                    RaisePropertyChanged("Floor");
                }

                _roomId = value;
                RaisePropertyChanged("RoomId");
            }
        }

        /// <summary>
        /// Reads and writes the card's floor directly, so RoomId's copy of room.Floor shows here
        /// too.
        /// </summary>
        public byte Floor
        {
            get { return _cardInfo.LockerFloor; }
            set
            {
                _cardInfo.LockerFloor = value;
                RaisePropertyChanged("Floor");
            }
        }

        public byte FloorTo
        {
            get { return _cardInfo.FloorTo; }
            set
            {
                _cardInfo.FloorTo = value;
                RaisePropertyChanged("FloorTo");
            }
        }
        
        public DateTime DateFrom
        {
            get { return _cardInfo.DateFrom; }
            set
            {
                _cardInfo.DateFrom = value;
                RaisePropertyChanged("DateFrom");
            }
        }

        public DateTime DateTo
        {
            get { return _cardInfo.DateTo; }
            set
            {
                _cardInfo.DateTo = value;
                RaisePropertyChanged("DateTo");
            }
        }

        /// <summary>
        /// The int is cast to CardType without a range check. Choosing a clock card resets the
        /// start to the current moment through DateFrom, so the view is notified. The enabled flags
        /// are then recomputed.
        /// </summary>
        public int CardTypeId
        {
            get { return (int) _cardInfo.CardType;}
            set
            {
                _cardInfo.CardType = (CardType) value;
                if (_cardInfo.CardType == CardType.ClockCard)
                    DateFrom = DateTime.Now;
                SetUpVisibility();
                RaisePropertyChanged("CardTypeId");
            }
        }

        private bool _hasLocker;
        /// <summary>
        /// Backed by _hasLocker, which LabelContent also reads.
        /// </summary>
        public bool IsEditing
        {
            get { return _hasLocker; }
            set
            {
                _hasLocker = value;
                RaisePropertyChanged("IsEditing");
            }
        }

        public string Title
        {
            get { return ViewModelRes.IssueCardTitle; }
        }

        private string _logMessage;
        public string LogMessage
        {
            get { return _logMessage; }
            set
            {
                _logMessage = value;
                RaisePropertyChanged("LogMessage");
            }
        }

        /// <summary>
        /// When a locker is enabled, shows the device description from GetLockerDescription.
        /// Otherwise shows the "no locker defined" resource text.
        /// </summary>
        public string LabelContent
        {
            get
            {
                return _hasLocker
                    ? GetLockerDescription()
                    : ViewModelRes.LockerCardNoDefined;
            }
        }

        private bool _isBuildingEnabled;
        public bool IsBuildingEnabled
        {
            get { return _isBuildingEnabled; }
            set
            {
                _isBuildingEnabled = value;
                RaisePropertyChanged("IsBuildingEnabled");
            }
        }
        private bool _isRoomEnabled;
        public bool IsRoomEnabled
        {
            get { return _isRoomEnabled; }
            set
            {
                _isRoomEnabled = value;
                RaisePropertyChanged("IsRoomEnabled");
            }
        }

        private bool _isFloorEnabled;
        public bool IsFloorEnabled
        {
            get { return _isFloorEnabled; }
            set
            {
                _isFloorEnabled = value;
                RaisePropertyChanged("IsFloorEnabled");
            }
        }

        private bool _isFloorToEnabled;
        public bool IsFloorToEnabled
        {
            get { return _isFloorToEnabled; }
            set
            {
                _isFloorToEnabled = value;
                RaisePropertyChanged("IsFloorToEnabled");
            }
        }

        private bool _isDateFromEnabled;
        public bool IsDateFromEnabled
        {
            get { return _isDateFromEnabled; }
            set
            {
                _isDateFromEnabled = value;
                RaisePropertyChanged("IsDateFromEnabled");
            }
        }

        private bool _isDateToEnabled;
        public bool IsDateToEnabled
        {
            get { return _isDateToEnabled; }
            set
            {
                _isDateToEnabled = value;
                RaisePropertyChanged("IsDateToEnabled");
            }
        }

        private readonly CardInfo _cardInfo = new CardInfo();
        private Locker _locker;
        private ObservableCollection<BaseEntity<int>> _cardTypes;

        /// <summary>
        /// Builds a summary such as "&lt;type&gt;, &lt;Port&gt;=COM3, &lt;BaudRate&gt;=9600" from
        /// the locker configuration. The type comes from casting the stored number to LockerType,
        /// and the labels come from localized resources.
        /// </summary>
        private string GetLockerDescription()
        {
            var lockerInfo = ApplicationHost.Context.Configuration.ApplicationConfigLocker;
            var type = ((LockerType) lockerInfo.LockerType).ToString();
            var baud = lockerInfo.BaudRate;
            var port = lockerInfo.PortCom;
            return string.Format("{0}, {1}=COM{2}, {3}={4}", type
                                                            , ViewModelRes.Port
                                                            , port
                                                            , ViewModelRes.BaudRate
                                                            , baud);
        }

        /// <summary>
        /// A null card from the device leaves the connection or failure text. A returned card
        /// replaces that text with its details, whatever the result code. Building and room names
        /// are matched by lock number, so each list may hold zero, one or several names. The match
        /// uses _rooms, which the Rooms getter fills.
        /// </summary>
        private void ReadCard()
        {
            try
            {
                SetUpLocker();
                CardInfo cardInfo;
                DeviceResult result = _locker.ReadCard(out cardInfo);

                string message = result.Code == DeviceNotConnectedCode
                                     ? ViewModelRes.CardDeviceNotConnected
                                     : string.Empty;

                if (string.IsNullOrEmpty(message))
                {
                    message = ViewModelRes.LockerReadCardMessageFailed;
                }

                if (cardInfo != null)
                {
                    var buildingName = _buildings.Where(c => c.LockNumber == cardInfo.LockerBuilding).Select(c => c.Name).ToList();
                    var roomName = _rooms.Where(c => c.LockNumber == cardInfo.LockerRoom).Select(c => c.Name).ToList();
                    message = LockerHelper.GetReadCardLogMessage(cardInfo, buildingName, roomName);
                }

                LogMessage = message;
            }
            catch (Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, false);
            }
        }

        private void SaveCard()
        {
            try
            {
                // Validation runs before SetUpLocker. An invalid card shows the validation errors
                // and returns without touching the device or the log.
                var validator = new CardInfoValidator();
                ValidationResult result = validator.Validate(_cardInfo);

                if (!result.IsValid)
                {
                    GuiMessageHelper.ValidationMessage(result);
                    return;
                }
                
                SetUpLocker();
                DeviceResult deviceResult = IssueCard();
                string message = deviceResult.Code == DeviceNotConnectedCode
                                     ? ViewModelRes.CardDeviceNotConnected
                                     : string.Empty;

                if (string.IsNullOrEmpty(message))
                {
                    // A successful issue gets a per-type success text from LockerHelper. A failure
                    // formats the card's display name into the failure template.
                    message = deviceResult.IsOk
                                  ? LockerHelper.GetIssueCardLogMessage(_cardInfo.CardType)
                                  : string.Format(ViewModelRes.LockerIssueCardMessageFailed, LockerHelper.GetCardName(_cardInfo.CardType));
                }

                LogMessage = message;
            }
            catch (Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, false);
            }
        }

        /// <summary>
        /// Same pattern as SaveCard's result handling, but there is no validation step and the
        /// result is either a success or a failure text.
        /// </summary>
        private void ClearCard()
        {
            try
            {
                SetUpLocker();
                DeviceResult result = _locker.ClearCard();
                string message = result.Code == DeviceNotConnectedCode
                                        ? ViewModelRes.CardDeviceNotConnected
                                        : string.Empty;

                if (string.IsNullOrEmpty(message))
                {
                    message =  result.IsOk
                                     ? ViewModelRes.LockerClearCardMessageSuccess
                                     : ViewModelRes.LockerClearCardMessageFailed;
                }
                
                LogMessage = message;
            }
            catch (Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, false);
            } 
        }

        /// <summary>
        /// The first device command creates the locker instance. Later commands reuse it and do not
        /// reconnect.
        /// </summary>
        private void SetUpLocker()
        {
            if (_locker != null) return;
            _locker = DeviceHelper.GetLockerInstance();
        }

        /// <summary>
        /// Enabled inputs per card type. Building and floor are enabled for every type except init,
        /// emergency, clock, room-settings and guest cards. The upper floor is enabled only for
        /// floor cards. Room is enabled for guest and room-settings cards. The start date is
        /// enabled for emergency, floor, clock and guest cards, and the end date for emergency,
        /// floor and guest cards.
        /// </summary>
        private void SetUpVisibility()
        {
            CardType cardType = _cardInfo.CardType;
            IsBuildingEnabled = !(cardType == CardType.InitCard
                                  || cardType == CardType.EmergencyCard
                                  || cardType == CardType.ClockCard
                                  || cardType == CardType.RoomSettingsCard
                                  || cardType == CardType.GuestCard);

            IsFloorEnabled = IsBuildingEnabled;
            IsFloorToEnabled = cardType == CardType.FloorCard;
            IsRoomEnabled = cardType == CardType.GuestCard || cardType == CardType.RoomSettingsCard;

            IsDateFromEnabled = cardType == CardType.EmergencyCard
                                || cardType == CardType.FloorCard
                                || cardType == CardType.ClockCard
                                || cardType == CardType.GuestCard;
            IsDateToEnabled = cardType == CardType.EmergencyCard
                            || cardType == CardType.FloorCard
                            || cardType == CardType.GuestCard;
        }

        /// <summary>
        /// Sends the card to the device according to its type. Clock and emergency cards pass only
        /// dates, init cards pass nothing, and floor and room-settings cards pass the whole
        /// CardInfo. A type not listed here returns null.
        /// </summary>
        private DeviceResult IssueCard()
        {
            CardType cardType = _cardInfo.CardType;
            DateTime dateFrom = _cardInfo.DateFrom;
            DateTime dateTo = _cardInfo.DateTo;

            if (cardType == CardType.ClockCard)
                return _locker.IssueClockCard(dateFrom);

            if (cardType == CardType.EmergencyCard)
                return _locker.IssueEmergencyCard(dateFrom, dateTo);

            if (cardType == CardType.FloorCard)
                return _locker.IssueFloorCard(_cardInfo);

            if (cardType == CardType.InitCard)
                return _locker.IssueInitCard();

            // Guest cards take their lock data from the selected room rather than from the shared
            // CardInfo. The booking and check-in ids are left empty. Single throws if RoomId
            // matches no loaded room, and SaveCard's catch shows that as an error.
            if (cardType == CardType.GuestCard)
            {
                var booking = new BookingInfo();
                booking.Room = new RoomInfo();
                booking.Room.LockerKey = new LockerKey();
                var room = _rooms.Single(c => c.Id == RoomId);

                booking.BookingRoomId = string.Empty;
                booking.CheckInId = string.Empty;
                booking.Room.LockerKey.Room = room.LockNumber;
                booking.Room.LockerKey.Building = room.Building.LockNumber;
                booking.Room.LockerKey.Floor = room.Floor;
                booking.DateFrom = _cardInfo.DateFrom;
                booking.DateTo = _cardInfo.DateTo;

                return _locker.IssueGuestCard(booking.Room.LockerKey.ToCardInfo(booking));
            }
            if (cardType == CardType.RoomSettingsCard)
                return _locker.IssueRoomSettingsCard(_cardInfo);

            return null;
        }

        /// <summary>
        /// Gives the base class the booking service created in the constructor.
        /// </summary>
        protected override BaseService GetService()
        {
            return _bookingService;
        }
    }
}
