/*
 * Keeps a static table from menu events to full view type names and creates views or windows from
 * such names by reflection. The static constructor fills the table once. Callers look a name up in
 * ViewMappings and pass it to GetWorkspaceByFullTypeName or GetWindowByFullTypeName. Both return
 * null when the name cannot be resolved. MainWindow is a shared static slot that this class never
 * assigns itself.
 */
namespace DorvoTia
{
    using System;
    using System.Collections.Generic;

    using DorvoTia.Views;
    using DorvoTia.Views.Base;

    using GardaLia.Hotel.ViewModel;

    /// <summary>
    /// Each use of this class produces a compiler warning that points to WindowManager.
    /// </summary>
    [Obsolete("Please use WindowManager class")]
    public static class GuiWindowHelper
    {
        /// <summary>
        /// The setter is private, but callers can still add or remove entries on the returned
        /// dictionary.
        /// </summary>
        public static IDictionary<EventMenu, string> ViewMappings { get; private set; }

        /// <summary>
        /// The static constructor runs once, before the first use of any static member.
        /// Dictionary.Add throws on a duplicate key. A repeated EventMenu value would therefore
        /// make the type initializer fail, and the whole class would become unusable.
        /// </summary>
        static GuiWindowHelper()
        {
            ViewMappings = new Dictionary<EventMenu, string>();

            // The values are only strings at this point. A misspelled or moved type name is not
            // detected here; it only shows up later as a null result from the factory methods.
            ViewMappings.Add(EventMenu.UserList, "DorvoTia.Views.UserListView");

            // DICTIONARIES
            ViewMappings.Add(EventMenu.VatRateView, "DorvoTia.Views.Dictionaries.VatRateListView");
            ViewMappings.Add(EventMenu.ProductUnitView, "DorvoTia.Views.Dictionaries.ProductUnitListView");
            ViewMappings.Add(EventMenu.ProductGroupView, "DorvoTia.Views.Dictionaries.ProductGroupListView");
            ViewMappings.Add(EventMenu.ProductView, "DorvoTia.Views.Dictionaries.ProductListView");
            ViewMappings.Add(EventMenu.PaymentTypeView, "DorvoTia.Views.Dictionaries.PaymentTypeListView");
            ViewMappings.Add(EventMenu.NationalityView, "DorvoTia.Views.Dictionaries.NationalityListView");
            ViewMappings.Add(EventMenu.CompanyView, "DorvoTia.Views.Dictionaries.CompanyListView");
            ViewMappings.Add(EventMenu.CustomerGroupView, "DorvoTia.Views.Dictionaries.CustomerGroupListView");
            ViewMappings.Add(EventMenu.GuestView, "DorvoTia.Views.Dictionaries.GuestListView");
            ViewMappings.Add(EventMenu.RoomAttributeView, "DorvoTia.Views.Dictionaries.RoomAttributeListView");
            // This entry points to DorvoTia.Views rather than the Dictionaries namespace. Each
            // string must match the namespace the class actually lives in.
            ViewMappings.Add(EventMenu.RoomFailingView, "DorvoTia.Views.RoomFailingListView");
            ViewMappings.Add(EventMenu.RoomStatusType, "DorvoTia.Views.Dictionaries.RoomStatusTypeListView");
            ViewMappings.Add(EventMenu.RoomStatus, "DorvoTia.Views.Dictionaries.RoomStatusView");


            // BOOKING
            ViewMappings.Add(EventMenu.BookingTemplateView, "DorvoTia.Views.Bookings.BookingTemplateListView");
            ViewMappings.Add(EventMenu.BookingListView, "DorvoTia.Views.Bookings.BookingListView");
            ViewMappings.Add(EventMenu.BookingDiagram, "DorvoTia.Views.Bookings.BookingDiagramView");
            ViewMappings.Add(EventMenu.BookingConfrimTypeView, "DorvoTia.Views.Bookings.BookingConfirmTypeListView");

            ViewMappings.Add(EventMenu.UserSettingsView, "DorvoTia.Views.UserSettingsView");
            ViewMappings.Add(EventMenu.UserRoleView, "DorvoTia.Views.RoleEditView");
            ViewMappings.Add(EventMenu.RoomStandardView, "DorvoTia.Views.Dictionaries.RoomStandardView");
            ViewMappings.Add(EventMenu.ExtraServiceView, "DorvoTia.Views.Dictionaries.ExtraServiceListView");
            ViewMappings.Add(EventMenu.MealView, "DorvoTia.Views.Dictionaries.MealListView");
            ViewMappings.Add(EventMenu.TemplateMealView, "DorvoTia.Views.Dictionaries.TemplateMealListView");
            ViewMappings.Add(EventMenu.DietView, "DorvoTia.Views.Dictionaries.DietListView");
            ViewMappings.Add(EventMenu.RoomSearchView, "DorvoTia.Views.RoomSearchView");
            ViewMappings.Add(EventMenu.Building, "DorvoTia.Views.Dictionaries.BuildingListView");
            ViewMappings.Add(EventMenu.ApplicationConfig, "DorvoTia.Views.ApplicationConfigView");
            ViewMappings.Add(EventMenu.LockerIssueCard, "DorvoTia.Views.LockerIssueCardView");
            ViewMappings.Add(EventMenu.InvoiceListView, "DorvoTia.Views.Payments.InvoiceListView");
            ViewMappings.Add(EventMenu.RoomAccessibilityReport, "DorvoTia.Views.Reports.RoomAccessibility");
        }

        /// <summary>
        /// This auto-property has no initializer, so it stays null until other code assigns it.
        /// </summary>
        public static MainWindow MainWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Type.GetType with an unqualified name searches only the calling assembly and mscorlib,
        /// so view types from other assemblies give null. CreateInstance needs a public
        /// parameterless constructor and throws if there is none.
        /// </summary>
        public static BaseView GetWorkspaceByFullTypeName(String fullTypeName)
        {
            Type viewType = Type.GetType(fullTypeName);

            if (viewType != null)
            {
                // The "as" cast gives null for a type that is not a BaseView, but only after that
                // object has been constructed.
                return Activator.CreateInstance(viewType) as BaseView;
            }

            return null;
        }

        public static BaseWindow GetWindowByFullTypeName(String fullTypeName)
        {
            Type viewType = Type.GetType(fullTypeName);

            if (viewType != null)
            {
                // Passing a BaseView name here constructs the object and then returns null from
                // the cast.
                return Activator.CreateInstance(viewType) as BaseWindow;
            }

            return null;
        }
    }
}
