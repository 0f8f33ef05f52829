/*
 * Finds free hotel rooms for a date range, filtered by room standards and attributes, and turns
 * the rooms the user selects into one new booking. Every change of dates, stay length or filters
 * calls SearchRooms, which clears and refills the shared _freeRooms collection from the booking
 * service and reloads the templates valid for the start date. Check-box edits in the room grid
 * recompute HasSelectedRooms and the summary strings. The save command validates the search info,
 * builds one BookingHeader with one room detail and one check-in per selected room, stores it,
 * broadcasts the created rooms over the messenger and asks for the booking edit view to open.
 * Guest and company creation messages append to the customer list until Cleanup unregisters them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using DevExpress.Xpf.Grid;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Entities;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.Enums;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;

namespace GardaLia.Hotel.ViewModel
{
    using log4net;

    /// <summary>
    /// Access to this view model is declared through a management permission whose label comes from
    /// a ViewModelRes resource key.
    /// </summary>
    [ManagementPermission(100, 3, typeof(ViewModelRes), "PermissionManagementFreeRooms")]
	public class RoomSearchViewModel : PermissionModel
    {
        
        /// <summary>
        /// Command fields are created lazily by their getters and cached, so each command property
        /// returns the same instance on every read.
        /// </summary>
        private RelayCommand<BookingCheckIn> _createGuestCommand;
        private RelayCommand _createCompanyCommand;
        private RelayCommand _deleteStandardsCommand;
        private RelayCommand _deleteAttributesCommand;

        private RelayCommand<CellValueChangedEventArgs> _searchRoomSelectionChanged;

        public RelayCommand<BookingCheckIn> CreateGuestCommand
        {
            get
            {
                // The check-in argument is not used; the command only opens the guest creation
                // view.
                return _createGuestCommand ??
                    (_createGuestCommand = new RelayCommand<BookingCheckIn>(
                                               checkIn => 
                                                WindowManager.OpenView(EventMenu.CreateGuest
                                                , null, null, true)));
            }
        }

        public RelayCommand CreateCompanyCommand
        {
            get
            {
                return _createCompanyCommand ??
                    (_createCompanyCommand = new RelayCommand(
                                               () => WindowManager.OpenView(EventMenu.CreateCompany
                                                , null, null, true)));
            }
        }

        public RelayCommand DeleteStandardsCommand
        {
            get
            {
                return _deleteStandardsCommand ??
                    (_deleteStandardsCommand = new RelayCommand(
                        () =>
                            {
                                // Assigning null gets past the setter's empty-list guard, so the
                                // setter clears the standard filter, searches and raises change
                                // notification; the SearchRooms call below then refreshes the list
                                // again.
                                SelectedRoomStandards = null;
                                SearchRooms();
                            }));
            }
        }

        public RelayCommand DeleteAttributesCommand
        {
            get
            {
                return _deleteAttributesCommand ??
                    (_deleteAttributesCommand = new RelayCommand(
                        () =>
                            {
                                // Same pattern as the standards command: null clears the attribute
                                // filter, where an empty list would be ignored by the setter.
                                SelectedRoomAttributes = null;
                                SearchRooms();
                            }));
            }
        }

        public RelayCommand<CellValueChangedEventArgs> SearchRoomSelectionChanged
        {
            get
            {
                return _searchRoomSelectionChanged ??
                    (_searchRoomSelectionChanged = new RelayCommand<CellValueChangedEventArgs>(
                        c =>
                        {
                            // Only edits to the IsSelected column change the selection, so other
                            // cell edits leave the summary untouched.
                            if (c.Column.FieldName != "IsSelected")
                                return;

                            // Recomputed over all rooms instead of taken from the edited cell, so
                            // the flag stays right whatever order cells change in.
                            HasSelectedRooms = _freeRooms.Any(room => room.IsSelected);

                            UpdateSelectedRoomInfo();
                        }));
            }
        }

        private RelayCommand _saveCommand;
        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ??
                    (_saveCommand = new RelayCommand(
                        () =>
                            {
                                // The shared search info is validated first; on failure the
                                // messages are shown and nothing is built or saved.
                                var validator = new SearchRoomInfoValidator();
                                var validationResult = validator.Validate(_bookingInfo);

                                if (!validationResult.IsValid)
                                {
                                    GuiMessageHelper.ValidationMessage(validationResult);
                                    return;
                                }

                                // get selected template
                                var selectedTemplate = _bookingInfo.Template;

                                var dateFrom = _bookingInfo.DateFrom;
                                var dateTo = _bookingInfo.DateTo;

                                // One header owns all rooms of this booking; payer type and owner
                                // come from the search info, the owner being whatever
                                // SelectedCustomerId last set.
                                var bookingHeader = new BookingHeader {
                                                                          PayerType = _bookingInfo.PayerType,
                                                                          Owner     = _bookingInfo.Owner
                                                                      };

                                // create booking
                                foreach (var room in _freeRooms.Where(c => c.IsSelected))
                                {
                                    var bookingRoomDetail = new BookingRoomDetail();

                                    // The query looks across rooms already added to the header, so
                                    // only the first check-in becomes payer; three selected rooms
                                    // give IsPayer true, false, false.
                                    var checkIn = new BookingCheckIn {
                                                                         IsPayer     = !bookingHeader.Rooms.SelectMany(c => c.CheckIns).Any(c => c.IsPayer),
                                                                         Template = selectedTemplate,
                                                                         BookingRoomDetail = bookingRoomDetail,
                                                                         CheckInDate = dateFrom,
                                                                         CheckOutDate = dateTo,
                                                                     };

                                    // Each room detail links back to the header and carries the
                                    // same dates and template as its check-in, so the whole graph
                                    // is built before CreateBooking sees it.
                                    bookingRoomDetail.BookingHeader = bookingHeader;
                                    bookingRoomDetail.Room          = room;
                                    bookingRoomDetail.BookingFrom   = dateFrom;
                                    bookingRoomDetail.BookingTo     = dateTo;
                                    bookingRoomDetail.Template      = selectedTemplate;
                                    bookingRoomDetail.CheckIns.Add(checkIn);

                                    bookingHeader.Rooms.Add(bookingRoomDetail);
                                }

                                try
                                {
                                    // Selection flags are cleared before saving; the header
                                    // already holds the selected rooms, so this does not change
                                    // what is stored. If CreateBooking throws, the flags stay
                                    // cleared and only an error is shown.
                                    foreach (var room in _freeRooms)
                                    {
                                        room.IsSelected = false;
                                    }

                                    _bookingService.CreateBooking(bookingHeader);

                                    // clear tmp data
                                    HasSelectedRooms = false;
                                    // Resetting the owner also raises the SelectedCustomerId
                                    // notification, clearing the customer choice in the view.
                                    SelectedCustomerId = null;
                                    // Refreshes the summary strings for the now empty selection;
                                    // the SearchRooms call after it reloads availability so the
                                    // just-booked rooms drop out.
                                    UpdateSelectedRoomInfo();
                                        
                                    // udpate room availability
                                    SearchRooms();

                                    // send create message
                                    var bookingRooms = new List<UpdateModelMessage<BookingRoomDetail>>();
                                    // One Create message per room detail, collected in a single
                                    // list so listeners receive the whole booking at once.
                                    foreach (var bookingRoomDetail in bookingHeader.Rooms)
                                    {
                                        bookingRooms.Add(new UpdateModelMessage<BookingRoomDetail>(bookingRoomDetail, UpdateMode.Create));
                                    }

                                 
                    // Recipients registered for List<UpdateModelMessage<BookingRoomDetail>> get
                    // this list.
                    Messenger.Default.Send(bookingRooms);


                                    // open edit view
                                    OpenBookingEditView(bookingHeader.Id);

                                }
                                catch (Exception exception)
                                {
                                    // Exceptions from saving, from the refresh or from messaging
                                    // all end up here and are shown as an error dialog; the
                                    // command then returns.
                                    GuiMessageHelper.ErrorMessage(exception.Message, ViewModelRes.SearchRoomTitle, false);
                                }
                            }));
            }
        }

        private ObservableCollection<TemplateHeader> _bookingTemplates;
        private int _stayInDays;

        /// <summary>
        /// Shared search state: the date, owner and template properties write into it, and
        /// SearchRooms, the validator and the save command read from it.
        /// </summary>
        private readonly SearchRoomInfo    _bookingInfo;
        /// <summary>
        /// Typed copies of the view's object selections, rebuilt by the SelectedRoomStandards and
        /// SelectedRoomAttributes setters and read by SearchRooms to build the criteria.
        /// </summary>
        private readonly List<RoomStandard> _selectedRoomStandards   = new List<RoomStandard>();
        private readonly List<RoomAttribute>  _selectedRoomAttributes = new List<RoomAttribute>();

        /// <summary>
        /// Created once and then refilled in place by SearchRooms, so views bound to FreeRooms keep
        /// the same collection instance.
        /// </summary>
        private ObservableCollection<Room> _freeRooms;
        private ObservableCollection<Customer> _customers;

        private IList<RoomAttribute>  _roomAttributes;
        private IList<RoomStandard>   _roomStandards;
        /// <summary>
        /// Start as empty lists so the selection properties never return null before the view
        /// assigns them.
        /// </summary>
        private IList<object>         _selectedRoomStandardsObj  = new List<object>();
        private IList<object>         _selectedRoomAttributesObj = new List<object>();

        private readonly BookingService _bookingService;
        private readonly PaymentService _paymentService;

        /// <summary>
        /// The session opened here goes to the base class, and both services are built on it, so
        /// they share it.
        /// </summary>
        public RoomSearchViewModel()
            : base(SessionManager.OpenSession())
        {
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
            // The payer type looked up by id 1 becomes the default payer type of the search info.
            var defaultPayerType = _bookingService.GetBookingPayerTypeById(1);

            // update booking info
            _bookingInfo = new SearchRoomInfo(ApplicationHost.Context.Configuration.HotelNightStart, ApplicationHost.Context.Configuration.HotelNightEnd, defaultPayerType);
            // Caches the stay length derived from the initial dates; UpdateStayInDays keeps it in
            // step afterwards.
            _stayInDays = _bookingInfo.StayInDays;

            // get default template
            var activeTemplate = _bookingService.GetDefaultBookingTemplate(_bookingInfo.DateFrom);
            // Default template for the initial start date; later choices go through
            // SelectedTemplateId.
            _bookingInfo.Template = activeTemplate;

            // get new created guest or company
            Messenger.Default.Register<List<UpdateModelMessage<Guest>>>(this, m => Customers.Add((Customer)m.First().Model));
            // Only the first model of each message list is added. Reading Customers here loads the
            // list from the service first if it has not been read yet.
            Messenger.Default.Register<List<UpdateModelMessage<Company>>>(this, m => Customers.Add((Customer)m.First().Model));
        }

        public ObservableCollection<TemplateHeader> BookingTemplates
        {
            // Returns an empty collection until SearchRooms has run; SearchRooms reuses this same
            // instance when it reloads templates.
            get { return _bookingTemplates ??
                (_bookingTemplates = new ObservableCollection<TemplateHeader>()); }
        }

        public ObservableCollection<Room> FreeRooms
        {
            get
            {
                // The first read triggers a search to fill the list; later reads return the cached
                // collection, which SearchRooms keeps current.
                if(_freeRooms != null)
                    return _freeRooms;
                
                SearchRooms();
                return _freeRooms;
            }
        }

        public ObservableCollection<Customer> Customers
        {
            get
            {
                if (_customers != null)
                    return _customers;

                // Loaded once from the unlocked customers; after that, new entries come only from
                // the guest and company messages.
                _customers = new ObservableCollection<Customer>();

                var customers = _paymentService.GetUnlockedCustomers();
                foreach (var customer in customers)
                {
                    _customers.Add(customer);
                }
                return _customers;
            }
        }

        public IList<object> SelectedRoomStandards
        {
            get { return _selectedRoomStandardsObj; }
            set
            {
                // An empty list is ignored and the previous filter stays, while null clears it;
                // the delete commands rely on passing null.
                if (value != null && value.Count == 0)
                    return;

                _selectedRoomStandardsObj = value;

                _selectedRoomStandards.Clear();

                if (_selectedRoomStandardsObj != null)
                {
                    _selectedRoomStandards.Clear();
                    foreach (var s in value)
                    {
                        _selectedRoomStandards.Add((RoomStandard) s);
                    }
                }

                // The search runs before the notification, so listeners reacting to the change
                // already see the filtered rooms.
                SearchRooms();
                RaisePropertyChanged(()=> SelectedRoomStandards);
            }
        }

        public IList<object> SelectedRoomAttributes
        {
            get { return _selectedRoomAttributesObj; }
            set
            {
                // Same guard as for standards: empty is ignored, null clears the attribute filter.
                if (value != null && value.Count == 0)
                    return;

                _selectedRoomAttributesObj = value;

                _selectedRoomAttributes.Clear();

                if(_selectedRoomAttributesObj != null)
                {
                    foreach (var s in value)
                    {
                        _selectedRoomAttributes.Add((RoomAttribute) s);
                    }
                }

                SearchRooms();
                RaisePropertyChanged(() => SelectedRoomAttributes);
            }
        }

        public IEnumerable<RoomAttribute> RoomAttributes
        {
            get
            {
                if (_roomAttributes != null)
                    return _roomAttributes;

                // Loaded from the service on first read and cached for the lifetime of the view
                // model.
                _roomAttributes = new List<RoomAttribute>();
                var attributes = _bookingService.GetRoomAttributes();
                foreach (var attribute in attributes)
                {
                    _roomAttributes.Add(attribute);
                }
                return _roomAttributes;
            }
        }

        public IEnumerable<RoomStandard> RoomStandards
        {
            get
            {
                if (_roomStandards != null)
                    return _roomStandards;

                // Only active standards are offered, loaded once and cached like the attributes.
                _roomStandards = new List<RoomStandard>();
                var roomStandards = _bookingService.GetActiveRoomStandards();
                foreach (var roomStandard in roomStandards)
                {
                    _roomStandards.Add(roomStandard);
                }
                return _roomStandards;
            }
        }

        public DateTime SearchFrom
        {
            get { return _bookingInfo.DateFrom; }
            set
            {
                // Each start-date change recomputes the stay length from the search info and
                // reruns the search before notifying.
                _bookingInfo.DateFrom = value;
                UpdateStayInDays();
                SearchRooms();
                RaisePropertyChanged(()=> SearchFrom);
            }
        }

        public DateTime SearchTo
        {
            get { return _bookingInfo.DateTo; }
            set
            {
                // Same order as SearchFrom: update the search info, recompute StayInDays, search,
                // then notify.
                _bookingInfo.DateTo = value;
                UpdateStayInDays();
                SearchRooms();
                RaisePropertyChanged(()=> SearchTo);
            }
        }

        public int StayInDays
        {
            get { return _stayInDays; }
            set
            {
                _stayInDays = value;
                // Keeps the start date's day and the end's time of day, then adds the days: start
                // on day D at 14:00, end at 10:00, and 3 days give day D+3 at 10:00. Assigning
                // through SearchTo runs its setter, which recomputes _stayInDays from the search
                // info and searches again.
                SearchTo = new DateTime(SearchFrom.Year, SearchFrom.Month, SearchFrom.Day, SearchTo.Hour, SearchTo.Minute, SearchTo.Second).AddDays(_stayInDays);
                RaisePropertyChanged(()=> StayInDays);
            }
        }

        public int? SelectedCustomerId
        {
            // Null when no owner is set, otherwise the owner's id.
            get { return _bookingInfo.Owner == null ? null : new int?(_bookingInfo.Owner.Id); }
            set
            {
                Customer customer = null;
                // A null id, or an id not found in the loaded customers, leaves the owner null;
                // SingleOrDefault throws if two customers share the id.
                if(value.HasValue)
                    customer = _customers.SingleOrDefault(c => c.Id == value);

                _bookingInfo.Owner = customer;
                RaisePropertyChanged(()=> SelectedCustomerId);
            }
        }

        public bool HasSelectedRooms
        {
            get { return _hasSelectedRooms; }
            set
            {
                _hasSelectedRooms = value;
                RaisePropertyChanged(()=> HasSelectedRooms);
            }
        }

        public int? SelectedTemplateId
        {
            get { return _bookingInfo.Template.Id; }
            set
            {
                // A null id is ignored and the current template stays; a non-null id must match
                // one loaded template, since Single throws otherwise.
                if (!value.HasValue)
                    return;

                _bookingInfo.Template = _bookingTemplates.Single(template => template.Id == value);
                RaisePropertyChanged(()=> SelectedTemplateId);
            }
        }

        public string SelectedRoomCount 
        {
            // Counts the rooms whose IsSelected flag is set and formats the count into the
            // resource text.
            get { return string.Format(ViewModelRes.SearchRoomSelectedRoomCount,_freeRooms.Count(c => c.IsSelected)); }
        }

        public string SelectedRoomBedCount
        {
            get
            {
                // Sums the standard beds of each selected room's standard.
                var bedsCount = _freeRooms.Where(c=> c.IsSelected).Sum(c => c.Standard.StandardBeds);
                return string.Format(ViewModelRes.SearchRoomBedCount, bedsCount);
            }
        }

        public string SelectedRoomExtraBedCount
        {
            get
            {
                var bedsCount = _freeRooms.Where(c => c.IsSelected).Sum(c => c.Standard.RollawayBeds);
                return string.Format(ViewModelRes.SearchRoomExtraBedCount, bedsCount);
            }
        }

        public string TotalBeds
        {
            get
            {
                var bedsCountRoom = _freeRooms.Where(c => c.IsSelected).Sum(c => c.Standard.StandardBeds);
                var bedsCountExtra = _freeRooms.Where(c => c.IsSelected).Sum(c => c.Standard.RollawayBeds);
                // Standard plus rollaway beds over the selected rooms; two rooms with 2 standard
                // and 1 rollaway bed each give 6.
                return string.Format(ViewModelRes.SearchRoomBadSummary, (bedsCountRoom + bedsCountExtra));
            }
        }

        public string SelectedRooms
        {
            get
            {
                var selectedRooms = _freeRooms.Where(c => c.IsSelected).ToList();
                var length = selectedRooms.Count;

                var builderRooms = new StringBuilder();
                for (int i = 0; i < length; i++)
                {
                    // Names are joined with semicolons and none after the last, so rooms A, B and
                    // C give "A;B;C"; no selection gives an empty string.
                    string formatString = i + 1 == length ? "{0}" : "{0};";
                    builderRooms.AppendFormat(formatString, selectedRooms[i].Name); 
                }

                return builderRooms.ToString();
            }
        }

        private void OpenBookingEditView(long bookingId)
        {
            // True only when the id is 0; after a save the id of the stored header is passed.
            bool isEditing = bookingId == 0;

            // The message carries the current search range and a RoomId of 0; a listener for
            // EditViewMessage opens the named view modally.
            var message = new EditViewMessage
                {
                    FullTypeName = "DorvoTia.Views.Bookings.BookingEditView",
                    OpenViewType = OpenViewType.Modal,
                    Id = bookingId,
                    IsEditing = isEditing,
                    StartDate = SearchFrom,
                    EndDate = SearchTo,
                    RoomId = 0
                };

            Messenger.Default.Send(message);
        }

        private void UpdateSelectedRoomInfo()
        {
            // All summary properties are derived from the same selection, so they are raised
            // together.
            RaisePropertyChanged(()=> SelectedRoomCount);
            RaisePropertyChanged(()=> SelectedRoomBedCount);
            RaisePropertyChanged(()=> SelectedRoomExtraBedCount);
            RaisePropertyChanged(()=> TotalBeds);
            RaisePropertyChanged(()=> SelectedRooms);
        }

        private void UpdateStayInDays()
        {
            // Writes the backing field directly, because the StayInDays setter would rewrite
            // SearchTo and search again.
            _stayInDays = _bookingInfo.StayInDays;
            RaisePropertyChanged(() => StayInDays);
        }

        private void SearchRooms()
        {
            _logger.Debug("SearchRooms...executing");

            // The collection is created once and then cleared, so the bound instance never
            // changes.
            if (_freeRooms == null) _freeRooms = new ObservableCollection<Room>();
            _freeRooms.Clear();

            var fromDate = _bookingInfo.DateFrom;
            var toDate = _bookingInfo.DateTo;

            // An empty or reversed range leaves the room list empty and also skips the template
            // reload, so BookingTemplates keeps its previous contents.
            if (fromDate >= toDate)
                return;

            // The criteria hold only ids; with no filters selected both lists stay empty.
            var criteria = new SearchRoomCriteria();

            foreach (var standard in _selectedRoomStandards)
            {
                criteria.Standards.Add(standard.Id);
            }

            foreach (var attribute in _selectedRoomAttributes)
            {
                criteria.Attributes.Add(attribute.Id);
            }

            var freeRooms = _bookingService.SearchRooms(fromDate, toDate, criteria);

            foreach (var freeRoom in freeRooms)
            {
                _freeRooms.Add(freeRoom);
            }

            // udpate template definitions
            if (_bookingTemplates == null) _bookingTemplates = new ObservableCollection<TemplateHeader>();
            // Templates are reloaded for the start date on every search, since which ones apply
            // depends on that date.
            _bookingTemplates.Clear();

            var templates = _bookingService.GetTemplates(fromDate);
            // The query runs lazily while the loop below adds to _bookingTemplates, so a template
            // whose id was already added earlier in the same load is skipped.
            var result = from box in templates.Select(template => new { template, templateId = template.Id })
                         where !_bookingTemplates.Any(c => c.Id == box.templateId)
                         select box.template;
            foreach (var template in result)
            {
                _bookingTemplates.Add(template);
            }

        }

        protected override BaseService GetService()
        {
            // The base class works with the booking service as this view model's service.
            return _bookingService;
        }

        public override void Cleanup()
        {
            base.Cleanup();

            // Removes the two guest and company registrations made in the constructor, so later
            // creation messages no longer reach this instance.
            Messenger.Default.Unregister<List<UpdateModelMessage<Guest>>>(this);
            Messenger.Default.Unregister<List<UpdateModelMessage<Company>>>(this);
        }

        /// <summary>
        /// Logger named after the declaring type; SearchRooms uses it for debug output.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private bool _hasSelectedRooms;
    }
}
