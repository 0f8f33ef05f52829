/*
 * Assigns a fixed integer to each menu action, view, report and message key that the view models
 * dispatch on. WindowManager keys its tracked windows and workspaces by these values, and
 * UserSettingsViewModel uses one of them as a messenger token. Because every member has an
 * explicit number, reordering members keeps their values, while renumbering one changes what it
 * matches.
 */
namespace GardaLia.Hotel.ViewModel
{
    public enum EventMenu
    {
        /// <summary>
        /// Default value of the enum. WindowManager.AddWindow ignores it, so a window is never
        /// tracked under Unknow.
        /// </summary>
        Unknow = 0,
        ExitApplication = 1,
        UserList = 2,
        UserRoleView = 3,
        UserSettingsView = 4,
        VatRateView = 5,
        ProductUnitView = 6, 
        ProductGroupView = 7,
        ProductView = 8,
        PaymentTypeView = 9,
        RoomStandardView = 10,
        NationalityView = 11,
        CompanyView = 12,
        GuestView = 13,
        CustomerGroupView = 14,
        BookingTemplateView = 15,
        BookingDiagram = 16,
        ExtraServiceView = 17,
        BookingListView = 18,
        BookingConfrimTypeView = 19,
        RoomSearchView = 20,
        RoomAttributeView = 21,
        RoomFailingView = 22,
        MealView = 23,
        DietView = 24,
        TemplateMealView = 25,
        RoomStatusType = 26,
        RoomStatus=27,
        Building = 28,
        ApplicationConfig = 29,
        LockerIssueCard = 30,
        InvoiceListView = 31,
        InvoiceEditView = 32,

        /// <summary>
        /// Values 33 to 49 are unused, and the report block starts at 50. The members after it
        /// carry on from 54, so the numbers do not group by kind.
        /// </summary>
        ArrivalsReport = 50, //Report
        DeparturesReport = 51, //Report
        RoomsCleaningReport = 52, //Report
        RoomAccessibilityReport = 53, //Report
        
        BookingEditView = 54,

        AddPaymentView = 55,
        CreateGuest = 56,
        CreateCompany = 57,
        BookingChangeStatDatesView = 58,

        PayView = 59,
        
        LoginWindowOpen = 60,
        LoginWindowClose = 61,

        ConnectionPropertyOpen = 62,
        ConnectionPropertyClose = 63,

        ApplicationErrorMessage = 64,
        ApplicationInfoMessage = 65,
        /// <summary>
        /// UserSettingsViewModel sends its CloseViewMessage under this value as the messenger token
        /// when the user agrees to a restart.
        /// </summary>
        ApplicationRestart = 66,

        RoomStandardBeginEdit = 67,     // Message
        RoomBeginEdit = 68,             // Message

        CheckInView = 69,
        CheckOutView = 70
    }
}
