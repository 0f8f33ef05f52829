/*
 * Declares the contracts that WindowManager relies on. IMainWindow supplies the menu bar, the
 * layout manager, the document group that hosts tabs, and the WindowInfo for each EventMenu.
 * IWorkspace is implemented by views shown as tabs: WindowManager assigns their DocumentPanel and
 * LayoutManager, uses Title as the tab caption and calls CleanUp when the tab closes.
 * ViewNamespaces collects view names as string constants.
 */
using System;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;

namespace GardaLia.Hotel.ViewModel
{
    public interface IMainWindow
    {
        Bar MainMenu { get; }
        Type ResourceType { get; }
        DockLayoutManager LayoutManager { get; }
        DocumentGroup Workspace { get; }
        /// <summary>
        /// WindowManager.OpenView does nothing when this returns null or a WindowInfo without a
        /// ViewType.
        /// </summary>
        WindowInfo GetWindowInfo(EventMenu eventMenu);
        void SetUpUserProfile(string cultureName, string theme, string database);
    }

    public interface IWorkspace
    {
        /// <summary>
        /// WindowManager assigns both of these only after it has created the panel, so they are
        /// still unset while the workspace's constructor runs.
        /// </summary>
        DockLayoutManager LayoutManager { get; set; }
        DocumentPanel DocumentPanel { get; set; }
        /// <summary>
        /// Runs from the tab's close command, after the workspace is removed from WindowManager's
        /// tracking and before the panel is closed.
        /// </summary>
        void CleanUp();
        /// <summary>
        /// Read once, when the tab is created, to set the panel caption.
        /// </summary>
        string Title { get; }
    }

    public enum UpdateMode
    {
        Create,
        Update,
        Delete
    }

    public static class ViewNamespaces
    {
        /// <summary>
        /// Each value is a full view name, and a consumer must use it exactly as written. For
        /// example, UserView equals the string returned by UserEditViewModel.ViewNamespace.
        /// </summary>
        public const string TemplateView = "DorvoTia.Views.Bookings.BookingTemplateEditView";
        public const string RoomFailingView = "DorvoTia.Views.RoomFailingEditView";
        public const string BuildingView = "DorvoTia.Views.Dictionaries.BuildingEditView";
        public const string RoomStandardView = "DorvoTia.Views.Dictionaries.RoomStandardView";
        public const string RoomAttributeView = "DorvoTia.Views.Dictionaries.RoomAttributeEditView";
        public const string RoomStatusTypeView = "DorvoTia.Views.Dictionaries.RoomStatusTypeEditView";
        public const string RoomStatusView = "DorvoTia.Views.Dictionaries.RoomStatusView";
        public const string VatRateView = "DorvoTia.Views.Dictionaries.VatRateEditView";
        public const string ProductUnitView = "DorvoTia.Views.Dictionaries.ProductUnitEditView";
        public const string ProductGroupView = "DorvoTia.Views.Dictionaries.ProductGroupEditView";
        public const string ProductView = "DorvoTia.Views.Dictionaries.ProductEditView";
        public const string PaymentTypeView = "DorvoTia.Views.Dictionaries.PaymentTypeEditView";
        public const string Nationality = "DorvoTia.Views.Dictionaries.NationalityEditView";
        public const string CustomerGroupView = "DorvoTia.Views.Dictionaries.CustomerGroupEditView";
        public const string BookingView = "DorvoTia.Views.Bookings.BookingEditView";
        public const string BookingConfirmTypeView = "DorvoTia.Views.Bookings.BookingConfirmTypeEditView";
        public const string UserView = "DorvoTia.Views.UserEditView";
        public const string CompanyView = "DorvoTia.Views.Dictionaries.CompanyEditView";
        public const string GuestView = "DorvoTia.Views.Dictionaries.GuestEditView";
        public const string ExtraServiceView = "DorvoTia.Views.Dictionaries.ExtraServiceEditView";
        public const string MealView = "DorvoTia.Views.Dictionaries.MealEditView";
        public const string DietView = "DorvoTia.Views.Dictionaries.DietEditView";
        public const string MealTemplateView = "DorvoTia.Views.Dictionaries.TemplateMealEditView";

        public const string RoomSearchView = "DorvoTia.Views.RoomSearchView";
        public const string ApplicationConfig = "DorvoTia.Views.ApplicationConfigView";
        public const string LockerIssueCard = "DorvoTia.Views.LockerIssueCardView";

        public const string AddPaymentView = "DorvoTia.Views.Payments.AddPaymentView";
        public const string PayView = "DorvoTia.Views.Payments.PayView";

        public const string CheckInView = "DorvoTia.Views.Bookings.CheckInView";
        public const string CheckOutView = "DorvoTia.Views.Bookings.CheckOutView";

        public const string BookingChangeStayDates = "DorvoTia.Views.Bookings.BookingChangeStayDatesView";

        public const string InvoiceEditView = "DorvoTia.Views.Payments.InvoiceEditView";
    }
}
