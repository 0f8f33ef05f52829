/*
 * Holds a fixed table from each EventMenu entry to a WindowInfo that names the view type to open
 * and carries its opening flags. The static constructor fills the table once, before the class is
 * first used, and afterwards it is only read. GetWindowInfo looks up an entry by menu event.
 * GetEventMenuBy goes the other way, finding the menu event for a view from its full type name.
 * Both fall back to a neutral result when nothing matches.
 */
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
		/// Keyed by menu event. Every view type in it is distinct, which is what lets the reverse
		/// lookup by type name return a single answer.
		/// </summary>
		private static readonly IDictionary<EventMenu, WindowInfo> _viewMappings;


		/// <summary>
		/// Each EventMenu may be added only once. Add throws on a repeated key, and an exception
		/// thrown in a static constructor makes every later use of ViewMapping fail with
		/// TypeInitializationException.
		/// </summary>
		static ViewMapping()
		{
			_viewMappings = new Dictionary<EventMenu, WindowInfo>();

			//SŁOWNIKI
			_viewMappings.Add(EventMenu.NationalityView, new WindowInfo(typeof(NationalityListView), true));
			_viewMappings.Add(EventMenu.CompanyView, new WindowInfo(typeof(CompanyListView), true));
			_viewMappings.Add(EventMenu.CreateCompany, new WindowInfo(typeof(CompanyEditView), false));
			_viewMappings.Add(EventMenu.CustomerGroupView, new WindowInfo(typeof(CustomerGroupListView), true));
			_viewMappings.Add(EventMenu.GuestView, new WindowInfo(typeof(GuestListView), true));
			// Windows pass false; the WindowInfo constructor's default (true) docks a workspace,
			// which a window is not.
			_viewMappings.Add(EventMenu.CreateGuest, new WindowInfo(typeof(GuestEditView), false));

			//OBSŁUGA HOTELU
			_viewMappings.Add(EventMenu.BookingDiagram, new WindowInfo(typeof(BookingDiagramView), closeRestOnOpen:true));
			_viewMappings.Add(EventMenu.RoomFailingView, new WindowInfo(typeof(RoomFailingListView), true));
			
			// Like the other entries that pass false, this view opens as a window and not as a
			// docked workspace.
			_viewMappings.Add(EventMenu.RoomStatus, new WindowInfo(typeof(RoomStatusView), false));
			_viewMappings.Add(EventMenu.BookingListView, new WindowInfo(typeof (BookingListView), true));

			_viewMappings.Add(EventMenu.UserRoleView, new WindowInfo(typeof(RoleEditView), false));
			_viewMappings.Add(EventMenu.RoomSearchView, new WindowInfo(typeof(RoomSearchView), false));

			//ZARZĄDZANIE FIRMĄ
			_viewMappings.Add(EventMenu.InvoiceListView, new WindowInfo(typeof(InvoiceListView), true));
			_viewMappings.Add(EventMenu.InvoiceEditView, new WindowInfo(typeof(InvoiceEditView), false));

			_viewMappings.Add(EventMenu.TemplateMealView, new WindowInfo(typeof(TemplateMealListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.BookingTemplateView, new WindowInfo(typeof(BookingTemplateListView), closeRestOnOpen:true));

			_viewMappings.Add(EventMenu.ProductGroupView, new WindowInfo(typeof(ProductGroupListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.ProductView, new WindowInfo(typeof(ProductListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.DietView, new WindowInfo(typeof(DietListView), closeRestOnOpen: true));
			_viewMappings.Add(EventMenu.MealView, new WindowInfo(typeof(MealListView), closeRestOnOpen:true));
			_viewMappings.Add(EventMenu.PaymentTypeView, new WindowInfo(typeof(PaymentTypeListView), true));

			_viewMappings.Add(EventMenu.ProductUnitView, new WindowInfo(typeof(ProductUnitListView), true));
			_viewMappings.Add(EventMenu.VatRateView, new WindowInfo(typeof(VatRateListView), true));

			//USTAWIENIA
			_viewMappings.Add(EventMenu.UserList, new WindowInfo(typeof(UserListView), true));

				//POKOJE
				_viewMappings.Add(EventMenu.Building, new WindowInfo(typeof(BuildingListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.RoomStandardView, new WindowInfo(typeof(RoomStandardView), false));
				_viewMappings.Add(EventMenu.RoomAttributeView, new WindowInfo(typeof(RoomAttributeListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.RoomStatusType, new WindowInfo(typeof(RoomStatusTypeListView), closeRestOnOpen:true));

				_viewMappings.Add(EventMenu.ExtraServiceView, new WindowInfo(typeof(ExtraServiceListView), closeRestOnOpen:true));
				_viewMappings.Add(EventMenu.BookingConfrimTypeView, new WindowInfo(typeof (BookingConfirmTypeListView), closeRestOnOpen:true));

			_viewMappings.Add(EventMenu.UserSettingsView, new WindowInfo(typeof(UserSettingsView), false));

			_viewMappings.Add(EventMenu.ApplicationConfig, new WindowInfo(typeof(ApplicationConfigView), false));
			_viewMappings.Add(EventMenu.LockerIssueCard, new WindowInfo(typeof(LockerIssueCardView), false));

			//STATIC VIEWS
			_viewMappings.Add(EventMenu.BookingEditView, new WindowInfo(typeof(BookingEditView), false));

			// These dialogs also pass BookingEditView as a third argument. GetEventMenuBy compares
			// only ViewType, so this extra type plays no part in the reverse lookup.
			_viewMappings.Add(EventMenu.AddPaymentView, new WindowInfo(typeof(AddPaymentView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.BookingChangeStatDatesView, new WindowInfo(typeof(BookingChangeStayDatesView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.PayView, new WindowInfo(typeof(PayView), false, typeof(BookingEditView)));

            //REPORTS
            _viewMappings.Add(EventMenu.ArrivalsReport, new WindowInfo(typeof(ArrivalsReportView), closeRestOnOpen: true));
            _viewMappings.Add(EventMenu.DeparturesReport, new WindowInfo(typeof(DeparturesReportView), closeRestOnOpen: true));
            _viewMappings.Add(EventMenu.RoomsCleaningReport, new WindowInfo(typeof(RoomsCleaningReportView), closeRestOnOpen: true));
            

            _viewMappings.Add(EventMenu.CheckInView, new WindowInfo(typeof(CheckInView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.CheckOutView, new WindowInfo(typeof(CheckOutView), false, typeof(BookingEditView)));
			_viewMappings.Add(EventMenu.RoomAccessibilityReport, new WindowInfo(typeof(RoomAccessibility), closeRestOnOpen: true));
		}

		/// <summary>
		/// Gives null for any EventMenu not in the table, Unknow included, so callers must check
		/// the result before using it.
		/// </summary>
		public static WindowInfo GetWindowInfo(EventMenu eventMenu)
		{
			return _viewMappings.ContainsKey(eventMenu) ? _viewMappings[eventMenu] : null;
		}

		/// <summary>
		/// Scans every entry and compares the string with the view type's FullName, exactly and
		/// case-sensitively. The name must include the namespace: passing just "BookingEditView"
		/// returns Unknow.
		/// </summary>
		public static EventMenu GetEventMenuBy(string windowFullTypeName)
		{
			if (string.IsNullOrEmpty(windowFullTypeName))
				return EventMenu.Unknow;

			foreach (var currKey in _viewMappings.Keys)
			{
				var info = _viewMappings[currKey];
				// Because no view type appears twice in the table, at most one key can match.
				if (info.ViewType.FullName == windowFullTypeName)
					return currKey;
			}

			return EventMenu.Unknow;
		}

		
	}
}
