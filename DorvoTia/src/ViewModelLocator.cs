/*
In App.xaml:
<Application.Resources>
    <vm:ViewModelLocator xmlns:vm="clr-namespace:DorvoTia"
                         x:Key="Locator" />
</Application.Resources>
  
In the View:
DataContext="{Binding Source={StaticResource Locator}, Path=ViewModelName}"
*/
using GalaSoft.MvvmLight;
using GardaLia.Core.XmlConfiguration;
using GardaLia.Hotel.ViewModel;
using GardaLia.Hotel.ViewModel.Bookings;
using GardaLia.Hotel.ViewModel.Dictionaries;
using GardaLia.Hotel.ViewModel.Payments;
using GardaLia.Hotel.ViewModel.Reports;

namespace DorvoTia
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        #region Private memebers

		/// <summary>
		/// Hands out view models to XAML bindings. Each instance property builds its view model on
		/// first read, keeps it in a private field and returns that same object on later reads, so
		/// views bound to the same property share one object and its state. A matching Clear method
		/// calls that object's Cleanup and nulls the field, and the next read of the property then
		/// builds a fresh one. The main window view model differs: it lives in a static field, so
		/// all locator instances share it, and it is reached through MainStatic, CreateMain,
		/// ClearMain and Cleanup. A Clear method must follow at least one read of its property,
		/// because it calls Cleanup on the field without a null check.
		/// </summary>
		private static MainWindowViewModel _main;
		/// <summary>
		/// Instance fields from here on belong to one locator object. They start null and are
		/// assigned only by the lazy getters below, and set back to null only by the Clear methods.
		/// </summary>
		private LoginViewModel _userLogin;
        private RoomStandardViewModel _roomStandard;
        private RoleViewModel _role;
        private RoomSearchViewModel _roomSearch;
        private UserSettingsViewModel _userSettings;
        private RoomStatusViewModel _roomStatus;
        private ApplicationConfigViewModel _applicationConfiguration;
        private LockerIssueCardViewModel _lockerIssueCard;
        private MealListViewModel _mealList;
        private MealEditViewModel _mealEdit;
        private DietListViewModel _dietList;
        private DietEditViewModel _dietEdit;
        private TemplateMealListViewModel _templateMealList;
        private TemplateMealEditViewModel _templateMealEdit ;
        private ExtraServiceListViewModel _extraServiceList;
        private ExtraServiceEditViewModel _extraServiceEdit;
        private CompanyListViewModel _companyList;
        private CompanyEditViewModel _companyEdit;
        private GuestListViewModel _guestList;
        private GuestEditViewModel _guestEdit;
        private UserListViewModel _userList;
        private UserEditViewModel _userEdit;
        private BookingConfirmTypeListViewModel _bookingConfirmTypeList;
        private BookingConfirmTypeEditViewModel _bookingConfirmTypeEdit;
        private BookingEditViewModel _bookingEdit;
        private BookingListViewModel _bookingList;
        private BookingDiagramViewModel _bookingDiagram;
        private CustomerGroupListViewModel _customerGroupList;
        private CustomerGroupEditViewModel _customerGroupEdit;
        private NationalityListViewModel _nationalityList;
        private NationalityEditViewModel _nationalityEdit;
        private PaymentTypeListViewModel _paymentTypeList;
        private PaymentTypeEditViewModel _paymentTypeEdit;
        private ProductListViewModel _productList;
        private ProductEditViewModel _productEdit;
        private ProductGroupListViewModel _productGroupList;
        private ProductGroupEditViewModel _productGroupEdit;
        private ProductUnitListViewModel _productUnitList;
        private ProductUnitEditViewModel _productUnitEdit;
        private RoomAttributeListViewModel _roomAttributeList;
        private RoomAttributeEditViewModel _roomAttributeEdit;
        private VatRateListViewModel _vatRateList;
        private VatRateEditViewModel _vatRateEdit;
        private RoomStatusTypeListViewModel _roomStatusTypeList;
        private RoomStatusTypeEditViewModel _roomStatusTypeEdit;
        private RoomFailingListViewModel _roomFailingList;
        private RoomFailingEditViewModel _roomFailingEdit;
        private BookingTemplateListViewModel _bookingTemplateList;
        private BookingTemplateEditViewModel _bookingTemplateEdit;
        private BuildingListViewModel _buildingList;
        private BuildingEditViewModel _buildingEdit;
        private InvoiceListViewModel _invoiceList;
        private InvoiceEditViewModel _invoiceEdit;
        private AddPaymentViewModel _addPayment;
        /// <summary>
        /// Backs the PayModel property; ClearPayModel releases it.
        /// </summary>
        private PayViewModel _payModel;
        private ArrivalsReportViewModel _arrivalsReport;
        private DeparturesReportViewModel _departuresReport;
        private RoomCleaningReportViewModel _roomCleaningReport;
        /// <summary>
        /// Backs the BookingChangeStayDates property; the field name is shorter than the property
        /// name.
        /// </summary>
        private BookingChangeStayDatesViewModel _changeStayDates;
        private CheckInViewModel _checkInViewModel;
        private CheckOutViewModel _checkOutViewModel;
        /// <summary>
        /// Backs RoomAccessibilityViewModel, and is released by ClearRoomAccessibilityViewModel.
        /// </summary>
        private RoomAccessibilityViewModel _roomAccessibilityViewModel;
        #endregion

        /// <summary>
        /// Only the static main view model is touched here; every instance field stays null until
        /// its property is first read.
        /// </summary>
        public ViewModelLocator ()
        {
            // The main view model is built eagerly only when XmlConfigurationHelper.HasErrors is
            // false. Otherwise _main stays null after construction, and the first read of Main or
            // MainStatic still creates it through CreateMain.
            if (!XmlConfigurationHelper.HasErrors)
            {
                // CreateMain checks _main itself, so a second locator built later reuses the
                // existing main view model instead of replacing it.
                CreateMain();
            }
        }

		#region Public members

        public RoomAccessibilityViewModel RoomAccessibilityViewModel
        {
            // Lazy getter pattern used by the properties below. When the field is non-null, ??
            // returns the cached object. When it is null, the parenthesised assignment stores a
            // new instance and yields it, so the constructor runs once until the matching Clear
            // method resets the field.
            get { return _roomAccessibilityViewModel ?? (_roomAccessibilityViewModel = new RoomAccessibilityViewModel()); }
        }
        
        public CheckInViewModel CheckInViewModel
        {
            get { return _checkInViewModel ?? (_checkInViewModel = new CheckInViewModel()); }
        }

        public CheckOutViewModel CheckOutViewModel
        {
            get { return _checkOutViewModel ?? (_checkOutViewModel = new CheckOutViewModel()); }
        }

        /// <summary>
        /// The property name differs from its backing field _changeStayDates;
        /// ClearBookingChangeStayDates is the matching release.
        /// </summary>
        public BookingChangeStayDatesViewModel BookingChangeStayDates
        {
            get { return _changeStayDates ?? (_changeStayDates = new BookingChangeStayDatesViewModel()); }
        }

		public ArrivalsReportViewModel ArrivalsReport
		{
            // The three report properties are cached independently, so clearing one report leaves
            // the other two and their state untouched.
            get { return _arrivalsReport ?? (_arrivalsReport = new ArrivalsReportViewModel()); }
		}

        public RoomCleaningReportViewModel RoomCleaningReport
        {
            get { return _roomCleaningReport ?? (_roomCleaningReport = new RoomCleaningReportViewModel()); }
        }

        public DeparturesReportViewModel DeparturesReport
        {
            get { return _departuresReport ?? (_departuresReport = new DeparturesReportViewModel()); }
        }

        public ArrivalsDeparturesViewModel ArrivalDepartureViewModel
        {
            // This property has no backing field, so each read constructs a new
            // ArrivalsDeparturesViewModel. Two bindings to it therefore receive two separate
            // objects, and the locator keeps no reference to either of them.
            get { return new ArrivalsDeparturesViewModel();}
        }

        public AddPaymentViewModel AddPayment
        {
            get { return _addPayment ?? (_addPayment = new AddPaymentViewModel()); }
        }

        /// <summary>
        /// The property name differs from its field _payModel; ClearPayModel is the matching
        /// release.
        /// </summary>
        public PayViewModel PayModel
        {
            get { return _payModel ?? (_payModel = new PayViewModel()); }
        }

        public InvoiceListViewModel InvoiceList
        {
            get { return _invoiceList ?? (_invoiceList = new InvoiceListViewModel()); }
        }

        public InvoiceEditViewModel InvoiceEdit
        {
            get { return _invoiceEdit ?? (_invoiceEdit = new InvoiceEditViewModel()); }
        }

        public LockerIssueCardViewModel LockerIssueCard
        {
            get { return _lockerIssueCard ?? (_lockerIssueCard = new LockerIssueCardViewModel()); }
        }

        /// <summary>
        /// Edit and list view models are cached in separate fields. Clearing one, for example with
        /// ClearDietEdit, leaves the other's instance and state in place.
        /// </summary>
        public DietEditViewModel DietEdit
        {
            get { return _dietEdit ?? (_dietEdit = new DietEditViewModel()); }
        }

        public DietListViewModel DietList
        {
            // Worked trace: the first read creates instance A and stores it. A second read returns
            // A. ClearDietList calls A.Cleanup and nulls the field, and the next read creates a
            // new instance B.
            get { return _dietList ?? (_dietList = new DietListViewModel()); }
        }

        public BuildingEditViewModel BuildingEdit
        {
            get { return _buildingEdit ?? (_buildingEdit = new BuildingEditViewModel()); }
        }

        public BuildingListViewModel BuildingList
        {
            get { return _buildingList ?? (_buildingList = new BuildingListViewModel()); }
        }


        public MealEditViewModel MealEdit
		{
			get { return _mealEdit ?? (_mealEdit = new MealEditViewModel()); }
		}

        public MealListViewModel MealList
        {
            get { return _mealList ?? (_mealList = new MealListViewModel()); }
        }

        public TemplateMealListViewModel TemplateMealList
        {
            get { return _templateMealList ?? (_templateMealList= new TemplateMealListViewModel()); }
        }

        public TemplateMealEditViewModel TemplateMealEdit
        {
            get { return _templateMealEdit ?? (_templateMealEdit = new TemplateMealEditViewModel()); }
        }

        public RoomFailingListViewModel RoomFailingList
        {
            get { return _roomFailingList ?? (_roomFailingList = new RoomFailingListViewModel()); }
        }
        
        public RoomFailingEditViewModel RoomFailingEdit
        {
            get { return _roomFailingEdit ?? (_roomFailingEdit = new RoomFailingEditViewModel()); }
        }

        public RoomStatusTypeListViewModel RoomStatusTypeList
        {
            get { return _roomStatusTypeList ?? (_roomStatusTypeList= new RoomStatusTypeListViewModel()); }
        }
        
        public RoomStatusTypeEditViewModel RoomStatusTypeEdit
        {
            get { return _roomStatusTypeEdit ?? (_roomStatusTypeEdit = new RoomStatusTypeEditViewModel()); }
        }

        /// <summary>
        /// Shared by every view bound to RoomStatus until ClearRoomStatus runs.
        /// </summary>
        public RoomStatusViewModel RoomStatus
        {
            get { return _roomStatus ?? (_roomStatus = new RoomStatusViewModel()); }
        }


        /// <summary>
        /// The property name differs from its release method, which is ClearApplicationConfigView.
        /// </summary>
        public ApplicationConfigViewModel ApplicationConfiguration
        {
            get { return _applicationConfiguration ?? (_applicationConfiguration = new ApplicationConfigViewModel()); }
        }

        public RoomSearchViewModel RoomSearch
        {
            get { return _roomSearch ?? (_roomSearch = new RoomSearchViewModel()); }
        }

        public ExtraServiceListViewModel ExtraServiceList
        {
            get { return _extraServiceList ?? (_extraServiceList = new ExtraServiceListViewModel()); }
        }

        public ExtraServiceEditViewModel ExtraServiceEdit
        {
            get { return _extraServiceEdit ?? (_extraServiceEdit = new ExtraServiceEditViewModel()); }
        }

		public RoomAttributeEditViewModel RoomAttributeEdit
		{
            get { return _roomAttributeEdit ?? (_roomAttributeEdit = new RoomAttributeEditViewModel()); }
		}

		public RoomAttributeListViewModel RoomAttributeList
		{
			get
			{
                return _roomAttributeList ?? (_roomAttributeList = new RoomAttributeListViewModel());
			}
		}

        public BookingTemplateListViewModel BookingTemplateList
        {
            get { return _bookingTemplateList ?? (_bookingTemplateList = new BookingTemplateListViewModel()); }
        }

        public BookingTemplateEditViewModel BookingTemplateEdit
        {
            get { return _bookingTemplateEdit ?? (_bookingTemplateEdit = new BookingTemplateEditViewModel()); }
        }

        public GuestEditViewModel GuestEdit
        {
            get { return _guestEdit ?? (_guestEdit = new GuestEditViewModel()); }
        }

        public GuestListViewModel GuestList
        {
            get { return _guestList ?? (_guestList = new GuestListViewModel()); }
        }

        public BookingConfirmTypeEditViewModel BookingConfirmTypeEdit
        {
            get { return _bookingConfirmTypeEdit ?? (_bookingConfirmTypeEdit = new BookingConfirmTypeEditViewModel()); }
        }

        public BookingConfirmTypeListViewModel BookingConfirmTypeList
        {
            get { return _bookingConfirmTypeList ?? (_bookingConfirmTypeList = new BookingConfirmTypeListViewModel()); }
        }

        public BookingDiagramViewModel BookingDiagram
        {
			get { return _bookingDiagram ?? (_bookingDiagram = new BookingDiagramViewModel()); }
        }

		/// <summary>
		/// The property name is Booking, but it returns the cached BookingEditViewModel held in
		/// _bookingEdit, which ClearBookingEdit releases.
		/// </summary>
		public BookingEditViewModel Booking
		{
			get
			{
				return _bookingEdit ?? (_bookingEdit = new BookingEditViewModel());
			}
		}

        public BookingListViewModel BookingList
        {
            get { return _bookingList ?? (_bookingList = new BookingListViewModel()); }
        }

		public RoomStandardViewModel RoomStandard
		{
            get { return _roomStandard ?? (_roomStandard = new RoomStandardViewModel()); }
		}

        public CompanyEditViewModel CompanyEdit
        {
            get { return _companyEdit ?? (_companyEdit = new CompanyEditViewModel()); }
        }

        public CompanyListViewModel CompanyList
        {
            get { return _companyList ?? (_companyList = new CompanyListViewModel()); }
        }

        public CustomerGroupEditViewModel CustomerGroupEdit
        {
            get { return _customerGroupEdit ?? (_customerGroupEdit = new CustomerGroupEditViewModel()); }
        }

        public CustomerGroupListViewModel CustomerGroupList
        {
            get { return _customerGroupList ?? (_customerGroupList = new CustomerGroupListViewModel()); }
        }

        public NationalityEditViewModel NationalityEdit
        {
            get { return _nationalityEdit ?? (_nationalityEdit = new NationalityEditViewModel()); }
        }

        public NationalityListViewModel NationalityList
        {
            get { return _nationalityList ?? (_nationalityList = new NationalityListViewModel()); }
        }

        public PaymentTypeEditViewModel PaymentTypeEdit
        {
            get { return _paymentTypeEdit ?? (_paymentTypeEdit = new PaymentTypeEditViewModel()); }
        }

        public PaymentTypeListViewModel PaymentTypeList
        {
            get { return _paymentTypeList ?? (_paymentTypeList = new PaymentTypeListViewModel()); }
        }

        public ProductEditViewModel ProductEdit
        {
            get { return _productEdit ?? (_productEdit = new ProductEditViewModel()); }
        }

        public ProductListViewModel ProductList
        {
            get { return _productList ?? (_productList = new ProductListViewModel()); }
        }

        public ProductGroupEditViewModel ProductGroupEdit
        {
            get { return _productGroupEdit ?? (_productGroupEdit = new ProductGroupEditViewModel()); }
        }

        public ProductGroupListViewModel ProductGroupList
        {
            get { return _productGroupList ?? (_productGroupList = new ProductGroupListViewModel()); }
        }

        /// <summary>
        /// Static, so code without a locator instance can reach the shared main view model. When
        /// _main is null it delegates to CreateMain, so a read after ClearMain rebuilds a fresh
        /// instance.
        /// </summary>
        public static MainWindowViewModel MainStatic
		{
			get
			{
				// The null test here and the one inside CreateMain repeat each other. Either one
				// alone keeps an existing instance from being replaced.
				if (_main == null)
				{
					CreateMain();
				}

				return _main;
			}
		}

		/// <summary>
		/// Exposed as UserLoginModel; ClearLoginView is its release method.
		/// </summary>
		public LoginViewModel UserLoginModel
		{
			get { return _userLogin ?? (_userLogin = new LoginViewModel()); }
		}

		public ProductUnitEditViewModel ProductUnitEdit
		{
			get { return _productUnitEdit ?? (_productUnitEdit = new ProductUnitEditViewModel()); }
		}

		public ProductUnitListViewModel ProductUnitList
		{
			get { return _productUnitList ?? (_productUnitList = new ProductUnitListViewModel()); }
		}

        /// <summary>
        /// Exposed as RoleManagement; ClearRoleView is its release method.
        /// </summary>
        public RoleViewModel RoleManagement
        {
            get { return _role ?? (_role = new RoleViewModel()); }
        }

		public VatRateEditViewModel VatRateEdit
		{
			get { return _vatRateEdit ?? (_vatRateEdit = new VatRateEditViewModel()); }
		}

		public VatRateListViewModel VatRateList
		{
			get { return _vatRateList ?? (_vatRateList = new VatRateListViewModel()); }
		}

		public UserSettingsViewModel UserSettings
		{
			get { return _userSettings ?? (_userSettings = new UserSettingsViewModel()); }
		}

        public UserEditViewModel UserEdit
        {
            get { return _userEdit ?? (_userEdit = new UserEditViewModel()); }
        }

        public UserListViewModel UserList
        {
            get { return _userList ?? (_userList = new UserListViewModel()); }
        }

        /// <summary>
        /// Instance wrapper that lets XAML bindings with Path=Main reach the static main view
        /// model. It has no field of its own, so all locators return the same object until
        /// ClearMain runs.
        /// </summary>
        public MainWindowViewModel Main
        {
            get
            {
                return MainStatic;
            }
        }

		#endregion

        #region Clear memebers

        /// <summary>
        /// Precondition: _main must be set, because Cleanup is called before the field is nulled.
        /// Calling this twice in a row, or while _main is still null, throws
        /// NullReferenceException. Afterwards MainStatic builds a new MainWindowViewModel on its
        /// next read.
        /// </summary>
        public static void ClearMain()
		{
			_main.Cleanup();
			_main = null;
		}

		/// <summary>
		/// Release pattern shared by the instance Clear methods below. Cleanup runs first while the
		/// reference is still held, then the field is nulled so the next property read builds a new
		/// instance. Nulling first would leave nothing to call Cleanup on. The field must be
		/// non-null when this is called.
		/// </summary>
		public void ClearDietList()
		{
			_dietList.Cleanup();
			_dietList = null;
		}

		public void ClearDietEdit()
		{
			_dietEdit.Cleanup();
			_dietEdit = null;
		}

        public void ClearMealList()
        {
            _mealList.Cleanup();
            _mealList = null;
        }

		public void ClearMealEdit()
		{
			_mealEdit.Cleanup();
			_mealEdit = null;
		}

		public void ClearProductUnitList()
		{
			_productUnitList.Cleanup();
			_productUnitList = null;
		}

		public void ClearProductUnitEdit()
		{
			_productUnitEdit.Cleanup();
			_productUnitEdit = null;
		}

        public void ClearProductGroupList()
        {
            _productGroupList.Cleanup();
            _productGroupList = null;
        }

		public void ClearProductGroupEdit()
		{
			_productGroupEdit.Cleanup();
			_productGroupEdit = null;
		}

		public void ClearRoomStandard()
		{
			_roomStandard.Cleanup();
			_roomStandard = null;
		}

        public void ClearTemplateMealList()
        {
            _templateMealList.Cleanup();
            _templateMealList = null;
        }

        public void ClearTemplateMealEdit()
        {
            _templateMealEdit.Cleanup();
            _templateMealEdit = null;
        }

        public void ClearUserEdit()
        {
            _userEdit.Cleanup();
            _userEdit = null;
        }

        public void ClearUserList()
        {
            _userList.Cleanup();
            _userList = null;
        }

		public void ClearUserSettings()
		{
			_userSettings.Cleanup();
			_userSettings = null;
		}

        public void ClearRoomSearch()
        {
            _roomSearch.Cleanup();
            _roomSearch= null;
        }

		/// <summary>
		/// Pairs with the ApplicationConfiguration property.
		/// </summary>
		public void ClearApplicationConfigView()
		{
			_applicationConfiguration.Cleanup();
			_applicationConfiguration = null;
		}

        public void ClearRoomStatus()
        {
            _roomStatus.Cleanup();
            _roomStatus = null;
        }

        public void ClearBookingTemplateEdit()
        {
            _bookingTemplateEdit.Cleanup();
            _bookingTemplateEdit = null;
        }

        public void ClearBookingTemplateList()
        {
            _bookingTemplateList.Cleanup();
            _bookingTemplateList = null;
        }

        public void ClearPaymentTypeList()
        {
            _paymentTypeList.Cleanup();
            _paymentTypeList = null;
        }

        public void ClearPaymentTypeEdit()
        {
            _paymentTypeEdit.Cleanup();
            _paymentTypeEdit = null;
        }

        public void ClearBookingConfirmTypeList()
        {
            _bookingConfirmTypeList.Cleanup();
            _bookingConfirmTypeList = null;
        }

        public void ClearBookingConfirmTypeEdit()
        {
            _bookingConfirmTypeEdit.Cleanup();
            _bookingConfirmTypeEdit = null;
        }

		public void ClearBookingEdit()
		{
			_bookingEdit.Cleanup();
			_bookingEdit = null;
		}

        public void ClearBookingList()
        {
            _bookingList.Cleanup();
            _bookingList = null;
        }

        public void ClearRoomStatusTypeList()
        {
            _roomStatusTypeList.Cleanup();
            _roomStatusTypeList = null;
        }

        public void ClearRoomStatusTypeEdit()
        {
            _roomStatusTypeEdit.Cleanup();
            _roomStatusTypeEdit = null;
        }

		public void ClearRoomAttributeList()
		{
			_roomAttributeList.Cleanup();
			_roomAttributeList = null;
		}

		public void ClearRoomAttributeEdit()
		{
			_roomAttributeEdit.Cleanup();
			_roomAttributeEdit = null;
		}

        public void ClearRoomFailingEdit()
        {
            _roomFailingEdit.Cleanup();
            _roomFailingEdit = null;
        }

        public void ClearRoomFailingList()
        {
            _roomFailingList.Cleanup();
            _roomFailingList = null;
        }

        /// <summary>
        /// Pairs with the LockerIssueCard property.
        /// </summary>
        public void ClearLockerIssueCardView()
        {
            _lockerIssueCard.Cleanup();
            _lockerIssueCard = null;
        }

        public void ClearBuildingList()
        {
            _buildingList.Cleanup();
            _buildingList = null;
        }

        public void ClearBuildingEdit()
        {
            _buildingEdit.Cleanup();
            _buildingEdit = null;
        }

		public void ClearVatRateEdit()
		{
			_vatRateEdit.Cleanup();
			_vatRateEdit = null;
		}

		public void ClearVatRateList()
		{
			_vatRateList.Cleanup();
			_vatRateList = null;
		}

		/// <summary>
		/// Does nothing when _main already exists. The constructor, MainStatic and outside callers
		/// can therefore all invoke it without replacing the shared instance or losing its state.
		/// </summary>
		public static void CreateMain()
		{
			if (_main == null)
			{
				_main = new MainWindowViewModel();
			}
		}

		/// <summary>
		/// Pairs with UserLoginModel, which must have been read at least once before this is
		/// called.
		/// </summary>
		public void ClearLoginView()
		{
			_userLogin.Cleanup();
			_userLogin = null;
		}

        /// <summary>
        /// Pairs with the RoleManagement property.
        /// </summary>
        public void ClearRoleView()
        {
            _role.Cleanup();
            _role = null;
        }

		/// <summary>
		/// Static entry point that only tears down the main view model, through ClearMain, so it
		/// has the same precondition that _main is set. View models held in instance fields are
		/// left as they are and need their own Clear calls.
		/// </summary>
		public static void Cleanup()
		{
			ClearMain();
		}

        public void ClearCustomerGroupList()
        {
            _customerGroupList.Cleanup();
            _customerGroupList = null;
        }

        public void ClearCustomerGroupEdit()
        {
            _customerGroupEdit.Cleanup();
            _customerGroupEdit = null;
        }

        public void ClearExtraServiceEdit()
        {
            _extraServiceEdit.Cleanup();
            _extraServiceEdit= null;
        }

        public void ClearExtraServiceList()
        {
            _extraServiceList.Cleanup();
            _extraServiceList = null;
        }

        public void ClearCompanyList()
        {
            _companyList.Cleanup();
            _companyList = null;
        }

        public void ClearCompanyEdit()
        {
            _companyEdit.Cleanup();
            _companyEdit = null;
        }

        public void ClearGuestList()
        {
            _guestList.Cleanup();
            _guestList = null;
        }

        public void ClearGuestEdit()
        {
            _guestEdit.Cleanup();
            _guestEdit = null;
        }

        public void ClearNationalityList()
        {
            _nationalityList.Cleanup();
            _nationalityList = null;
        }

        public void ClearNationalityEdit()
        {
            _nationalityEdit.Cleanup();
            _nationalityEdit = null;
        }

        public void ClearInvoiceList()
        {
            _invoiceList.Cleanup();
            _invoiceList = null;
        }

        public void ClearInvoiceEdit()
        {
            _invoiceEdit.Cleanup();
            _invoiceEdit = null;
        }

        public void ClearBookingDiagram()
        {
            _bookingDiagram.Cleanup();
            _bookingDiagram = null;
        }

        public void ClearProductList()
        {
            _productList.Cleanup();
            _productList = null;
        }

        public void ClearProductEdit()
        {
            _productEdit.Cleanup();
            _productEdit = null;
        }

        public void ClearAddPayment()
        {
            _addPayment.Cleanup();
            _addPayment = null;
        }

        /// <summary>
        /// Pairs with the PayModel property.
        /// </summary>
        public void ClearPayModel()
        {
            _payModel.Cleanup();
            _payModel= null;
        }

        /// <summary>
        /// Pairs with the ArrivalsReport property.
        /// </summary>
        public void ClearArivalsReport()
        {
            _arrivalsReport.Cleanup();
            _arrivalsReport = null;
        }

        public void ClearDeparturesReport()
        {
            _departuresReport.Cleanup();
            _departuresReport = null;
        }

        public void ClearRoomCleaningReport()
        {
            _roomCleaningReport.Cleanup();
            _roomCleaningReport = null;
        }

        /// <summary>
        /// Releases the object returned by BookingChangeStayDates.
        /// </summary>
        public void ClearBookingChangeStayDates()
        {
            _changeStayDates.Cleanup();
            _changeStayDates = null;
        }

        /// <summary>
        /// Pairs with the CheckInViewModel property.
        /// </summary>
        public void ClearCheckInModel()
        {
            _checkInViewModel.Cleanup();
            _checkInViewModel = null;
        }

        public void ClearCheckOutViewModel()
        {
            _checkOutViewModel.Cleanup();
            _checkOutViewModel = null;
        }

        /// <summary>
        /// Pairs with the RoomAccessibilityViewModel property. As with the other Clear methods, it
        /// throws if that property has not been read since the last clear.
        /// </summary>
        public void ClearRoomAccessibilityViewModel()
        {
            _roomAccessibilityViewModel.Cleanup();
            _roomAccessibilityViewModel = null;
        }

        #endregion
    }
}
