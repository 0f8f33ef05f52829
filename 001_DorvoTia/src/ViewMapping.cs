using System.Collections.Generic;
using DorvoTia.Views;
using DorvoTia.Views.ApplicationConfigContent;
using DorvoTia.Views.Bookings;
using DorvoTia.Views.Dictionaries;
using DorvoTia.Views.Payments;
using DorvoTia.Views.Reports;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia
{
	public static class ViewMapping
	{
		/// <summary>
		/// Built once in the static constructor and only read afterwards; Add throws on a duplicate
		/// key, so each EventMenu may appear once.
		/// </summary>
		private static readonly IDictionary<EventMenu, WindowInfo> _viewMappings;


		static ViewMapping()
		{
			_viewMappings = new Dictionary<EventMenu, WindowInfo>();

			//SŁOWNIKI
			_viewMappings.Add(EventMenu.NationalityList, new WindowInfo(typeof(NationalityListView), true));
			_viewMappings.Add(EventMenu.CompanyList, new WindowInfo(typeof(CompanyListView), true));
			_viewMappings.Add(EventMenu.CompanyEdit, new WindowInfo(typeof(CompanyEditView), false));
			_viewMappings.Add(EventMenu.CustomerGroupList, new WindowInfo(typeof(CustomerGroupListView), true));
			_viewMappings.Add(EventMenu.GuestList, new WindowInfo(typeof(GuestListView), true));
			// Entries with only the view type take the WindowInfo constructor's defaults for the
			// remaining arguments.
			_viewMappings.Add(EventMenu.GuestEdit, new WindowInfo(typeof(GuestEditView)));

			//OBSŁUGA HOTELU
			_viewMappings.Add(EventMenu.BookingDiagram, new WindowInfo(typeof(BookingDiagramView), closeRestOnOpen:true));
			_viewMappings.Add(EventMenu.FailureDamageList, new WindowInfo(typeof(RoomFailingListView), true));
			
			_viewMappings.Add(EventMenu.RoomStatusHistory, new WindowInfo(typeof(RoomStatusView)));
			_viewMappings.Add(EventMenu.BookingList, new WindowInfo(typeof (BookingListView), true));

			_viewMappings.Add(EventMenu.UserRoleEdit, new WindowInfo(typeof(RoleEditView)));
			_viewMappings.Add(EventMenu.RoomSearch, new WindowInfo(typeof(RoomSearchView)));

			//ZARZĄDZANIE FIRMĄ
			_viewMappings.Add(EventMenu.InvoiceList, new WindowInfo(typeof(InvoiceListView), true));
			_viewMappings.Add(EventMenu.InvoiceEdit, new WindowInfo(typeof(InvoiceEditView)));

			_viewMappings.Add(EventMenu.TemplateMealList, new WindowInfo(typeof(TemplateMealListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.TemplateList, new WindowInfo(typeof(BookingTemplateListView), closeRestOnOpen:true));

			_viewMappings.Add(EventMenu.ProductGroupList, new WindowInfo(typeof(ProductGroupListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.ProductList, new WindowInfo(typeof(ProductListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.DietList, new WindowInfo(typeof(DietListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.MealList, new WindowInfo(typeof(MealListView), closeRestOnOpen:true));
			_viewMappings.Add(EventMenu.PaymentTypeList, new WindowInfo(typeof(PaymentTypeListView), true));

			_viewMappings.Add(EventMenu.ProductUnitList, new WindowInfo(typeof(ProductUnitListView), true));
			_viewMappings.Add(EventMenu.VatRateList, new WindowInfo(typeof(VatRateListView), true));

			//USTAWIENIA
			_viewMappings.Add(EventMenu.UserList, new WindowInfo(typeof(UserListView), true));

				//POKOJE
				_viewMappings.Add(EventMenu.RoomBuildingList, new WindowInfo(typeof(BuildingListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.RoomStandardList, new WindowInfo(typeof(RoomStandardView)));
				_viewMappings.Add(EventMenu.RoomAttributeList, new WindowInfo(typeof(RoomAttributeListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.RoomStatusTypeList, new WindowInfo(typeof(RoomStatusTypeListView), closeRestOnOpen:true));

				_viewMappings.Add(EventMenu.ExtraServices, new WindowInfo(typeof(ExtraServiceListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.BookingConfirmTypeList, new WindowInfo(typeof (BookingConfirmTypeListView), closeRestOnOpen:true));

			_viewMappings.Add(EventMenu.UserSettingsModification, new WindowInfo(typeof(UserSettingsView)));

			_viewMappings.Add(EventMenu.ApplicationConfiguration, new WindowInfo(typeof(ApplicationConfigView)));
			_viewMappings.Add(EventMenu.LockerIssueCard, new WindowInfo(typeof(LockerIssueCardView)));

			//STATIC VIEWS
			_viewMappings.Add(EventMenu.BookingEdit, new WindowInfo(typeof(BookingEditView)));

			// These dialogs name BookingEditView as their third argument, which ties them to the
			// booking edit window.
			_viewMappings.Add(EventMenu.AddPayment, new WindowInfo(typeof(AddPaymentView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.ChangeBookingStayDates, new WindowInfo(typeof(BookingChangeStayDatesView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.Pay, new WindowInfo(typeof(PayView), false, typeof(BookingEditView)));

            //REPORTS
            _viewMappings.Add(EventMenu.ArrivalsReport, new WindowInfo(typeof(ArrivalsReportView), closeRestOnOpen: true));
            _viewMappings.Add(EventMenu.DeparturesReport, new WindowInfo(typeof(DeparturesReportView), closeRestOnOpen: true));
            _viewMappings.Add(EventMenu.RoomsCleaningReport, new WindowInfo(typeof(RoomsCleaningReportView), closeRestOnOpen: true));
            

            _viewMappings.Add(EventMenu.CheckInBooking, new WindowInfo(typeof(CheckInView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.CheckOutBooking, new WindowInfo(typeof(CheckOutView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.RoomAccessibility, new WindowInfo(typeof(RoomAccessibility), closeRestOnOpen: true));
		}

		public static WindowInfo GetWindowInfo(EventMenu eventMenu)
		{
			// A menu item without a mapping yields null, so callers must check before opening a
			// window.
			return _viewMappings.ContainsKey(eventMenu) ? _viewMappings[eventMenu] : null;
		}

		/// <summary>
		/// Linear scan over all entries; if two entries shared one view type, the first one
		/// enumerated would win.
		/// </summary>
		public static EventMenu GetEventMenuBy(string windowFullTypeName)
		{
			if (string.IsNullOrEmpty(windowFullTypeName))
				return EventMenu.None;

			foreach (var currKey in _viewMappings.Keys)
			{
				var info = _viewMappings[currKey];
				// Compares against the full type name including namespace, so renaming or moving a
				// view class changes the match.
				if (info.ViewType.FullName == windowFullTypeName)
					return currKey;
			}

			return EventMenu.None;
		}

		
	}
}
