namespace DorvoTia
{
    using System;
    using System.Collections.Generic;

    using DorvoTia.Views;
    using DorvoTia.Views.Base;

    using GardaLia.Hotel.ViewModel;

    [Obsolete("Please use WindowManager class")]
    public static class GuiWindowHelper
    {
        public static IDictionary<EventMenu, string> ViewMappings { get; private set; }

        /// <summary>
        /// Each Add throws on a duplicate key, which fails this static constructor and makes the
        /// whole class unusable, so every menu entry may appear only once.
        /// </summary>
        static GuiWindowHelper()
        {
            // Values are full type names with no assembly part, so GetWorkspaceByFullTypeName and
            // GetWindowByFullTypeName only resolve views in this assembly.
            ViewMappings = new Dictionary<EventMenu, string>();

            ViewMappings.Add(EventMenu.Users, "DorvoTia.Views.UserListView");

            // DICTIONARIES
            ViewMappings.Add(EventMenu.VatRates, "DorvoTia.Views.Dictionaries.VatRateListView");
            ViewMappings.Add(EventMenu.ProductUnits, "DorvoTia.Views.Dictionaries.ProductUnitListView");
            ViewMappings.Add(EventMenu.ProductGroups, "DorvoTia.Views.Dictionaries.ProductGroupListView");
            ViewMappings.Add(EventMenu.Products, "DorvoTia.Views.Dictionaries.ProductListView");
            ViewMappings.Add(EventMenu.PaymentTypes, "DorvoTia.Views.Dictionaries.PaymentTypeListView");
            ViewMappings.Add(EventMenu.Nationalities, "DorvoTia.Views.Dictionaries.NationalityListView");
            ViewMappings.Add(EventMenu.Companies, "DorvoTia.Views.Dictionaries.CompanyListView");
            ViewMappings.Add(EventMenu.CustomerGroups, "DorvoTia.Views.Dictionaries.CustomerGroupListView");
            ViewMappings.Add(EventMenu.Guests, "DorvoTia.Views.Dictionaries.GuestListView");
            ViewMappings.Add(EventMenu.RoomAttributes, "DorvoTia.Views.Dictionaries.RoomAttributeListView");
            ViewMappings.Add(EventMenu.RoomFaults, "DorvoTia.Views.RoomFailingListView");
            ViewMappings.Add(EventMenu.RoomStatusTypes, "DorvoTia.Views.Dictionaries.RoomStatusTypeListView");
            ViewMappings.Add(EventMenu.RoomStatusView, "DorvoTia.Views.Dictionaries.RoomStatusView");


            // BOOKING
            ViewMappings.Add(EventMenu.BookingManagementTemplates, "DorvoTia.Views.Bookings.BookingTemplateListView");
            ViewMappings.Add(EventMenu.BookingManagementDiagram, "DorvoTia.Views.Bookings.BookingListView");
            ViewMappings.Add(EventMenu.BookingManagementStandard, "DorvoTia.Views.Bookings.BookingDiagramView");
            ViewMappings.Add(EventMenu.BookingConfirmType, "DorvoTia.Views.Bookings.BookingConfirmTypeListView");

            ViewMappings.Add(EventMenu.Profile, "DorvoTia.Views.UserSettingsView");
            ViewMappings.Add(EventMenu.Roles, "DorvoTia.Views.RoleEditView");
            ViewMappings.Add(EventMenu.RoomStandards, "DorvoTia.Views.Dictionaries.RoomStandardView");
            ViewMappings.Add(EventMenu.ExtraServices, "DorvoTia.Views.Dictionaries.ExtraServiceListView");
            ViewMappings.Add(EventMenu.SchedulerActivitiesStandard, "DorvoTia.Views.Dictionaries.MealListView");
            ViewMappings.Add(EventMenu.SchedulerActivitiesTemplates, "DorvoTia.Views.Dictionaries.TemplateMealListView");
            ViewMappings.Add(EventMenu.SchedulerDietsStandard, "DorvoTia.Views.Dictionaries.DietListView");
            ViewMappings.Add(EventMenu.RoomSearch, "DorvoTia.Views.RoomSearchView");
            ViewMappings.Add(EventMenu.Buildings, "DorvoTia.Views.Dictionaries.BuildingListView");
            ViewMappings.Add(EventMenu.Configuration, "DorvoTia.Views.ApplicationConfigView");
            ViewMappings.Add(EventMenu.LockerCard, "DorvoTia.Views.LockerIssueCardView");
            ViewMappings.Add(EventMenu.Invoices, "DorvoTia.Views.Payments.InvoiceListView");
            ViewMappings.Add(EventMenu.RoomAccessibility, "DorvoTia.Views.Reports.RoomAccessibility");
        }

        /// <summary>
        /// Static and settable from anywhere; it holds whatever value was last assigned and is null
        /// until then.
        /// </summary>
        public static MainWindow MainWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null when the name does not resolve or the type is not a BaseView. A resolved
        /// type without a public parameterless constructor throws instead.
        /// </summary>
        public static BaseView GetWorkspaceByFullTypeName(String fullTypeName)
        {
            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib, and returns null rather than throwing when nothing matches.
            Type viewType = Type.GetType(fullTypeName);

            if (viewType != null)
            {
                // The as cast yields null for a type that exists but does not derive from
                // BaseView, so callers get null in both failure cases.
                return Activator.CreateInstance(viewType) as BaseView;
            }

            return null;
        }

        /// <summary>
        /// Same rules as GetWorkspaceByFullTypeName, but for types deriving from BaseWindow.
        /// </summary>
        public static BaseWindow GetWindowByFullTypeName(String fullTypeName)
        {
            Type viewType = Type.GetType(fullTypeName);

            if (viewType != null)
            {
                return Activator.CreateInstance(viewType) as BaseWindow;
            }

            return null;
        }
    }
}
