namespace DorvoTia.Properties {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobu wymagająca silnego typowania do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder
    // za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DorvoTiaRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DorvoTiaRes() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie narzędzia ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorvoTia.Properties.DorvoTiaRes", typeof(DorvoTiaRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków wyszukiwania zasobów za pomocą tej klasy zasobu wymagającej silnego typowania.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutHotelDreamKey {
            get {
                return ResourceManager.GetString("AboutHotelDreamKey", resourceCulture);
            }
        }
        
        public static string AboutKey {
            get {
                return ResourceManager.GetString("AboutKey", resourceCulture);
            }
        }
        
        public static string AccountBankName {
            get {
                return ResourceManager.GetString("AccountBankName", resourceCulture);
            }
        }
        
        public static string AccountBankNumber {
            get {
                return ResourceManager.GetString("AccountBankNumber", resourceCulture);
            }
        }
        
        public static string AddGuestToBooking {
            get {
                return ResourceManager.GetString("AddGuestToBooking", resourceCulture);
            }
        }
        
        public static string AddGuestToRoom {
            get {
                return ResourceManager.GetString("AddGuestToRoom", resourceCulture);
            }
        }
        
        public static string AddPayment {
            get {
                return ResourceManager.GetString("AddPayment", resourceCulture);
            }
        }
        
        public static string AddPaymentTooltip {
            get {
                return ResourceManager.GetString("AddPaymentTooltip", resourceCulture);
            }
        }
        
        public static string AddressData {
            get {
                return ResourceManager.GetString("AddressData", resourceCulture);
            }
        }
        
        public static string AddRoom {
            get {
                return ResourceManager.GetString("AddRoom", resourceCulture);
            }
        }
        
        public static string AddRoomToBooking {
            get {
                return ResourceManager.GetString("AddRoomToBooking", resourceCulture);
            }
        }
        
        public static string Adults {
            get {
                return ResourceManager.GetString("Adults", resourceCulture);
            }
        }
        
        public static string AllowFrom {
            get {
                return ResourceManager.GetString("AllowFrom", resourceCulture);
            }
        }
        
        public static string AllowTo {
            get {
                return ResourceManager.GetString("AllowTo", resourceCulture);
            }
        }
        
        public static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        public static string AppConfigInvalidFileFormat {
            get {
                return ResourceManager.GetString("AppConfigInvalidFileFormat", resourceCulture);
            }
        }
        
        public static string AppConfigTitle {
            get {
                return ResourceManager.GetString("AppConfigTitle", resourceCulture);
            }
        }
        
        public static string ApplicationCloseQuestionContent {
            get {
                return ResourceManager.GetString("ApplicationCloseQuestionContent", resourceCulture);
            }
        }
        
        public static string ApplicationCloseQuestionTitle {
            get {
                return ResourceManager.GetString("ApplicationCloseQuestionTitle", resourceCulture);
            }
        }
        
        public static string ApplicationFaildTitle {
            get {
                return ResourceManager.GetString("ApplicationFaildTitle", resourceCulture);
            }
        }
        
        public static string ApplicationLanguage {
            get {
                return ResourceManager.GetString("ApplicationLanguage", resourceCulture);
            }
        }
        
        public static string ApplicationTheme {
            get {
                return ResourceManager.GetString("ApplicationTheme", resourceCulture);
            }
        }
        
        public static string Arrival {
            get {
                return ResourceManager.GetString("Arrival", resourceCulture);
            }
        }
        
        public static string ArrivalDate {
            get {
                return ResourceManager.GetString("ArrivalDate", resourceCulture);
            }
        }
        
        public static string ArrivalReportKey {
            get {
                return ResourceManager.GetString("ArrivalReportKey", resourceCulture);
            }
        }
        
        public static string Arrivals {
            get {
                return ResourceManager.GetString("Arrivals", resourceCulture);
            }
        }
        
        public static string ArrivalsReportTitle {
            get {
                return ResourceManager.GetString("ArrivalsReportTitle", resourceCulture);
            }
        }
        
        public static string Attributes {
            get {
                return ResourceManager.GetString("Attributes", resourceCulture);
            }
        }
        
        public static string BaseInfo {
            get {
                return ResourceManager.GetString("BaseInfo", resourceCulture);
            }
        }
        
        public static string BaseInfoTitle {
            get {
                return ResourceManager.GetString("BaseInfoTitle", resourceCulture);
            }
        }
        
        public static string BirthDay {
            get {
                return ResourceManager.GetString("BirthDay", resourceCulture);
            }
        }
        
        public static string BookingConfirmBy {
            get {
                return ResourceManager.GetString("BookingConfirmBy", resourceCulture);
            }
        }
        
        public static string BookingConfirmDate {
            get {
                return ResourceManager.GetString("BookingConfirmDate", resourceCulture);
            }
        }
        
        public static string BookingConfirmTypeKey {
            get {
                return ResourceManager.GetString("BookingConfirmTypeKey", resourceCulture);
            }
        }
        
        public static string BookingConfirmTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingConfirmTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string BookingConfirmTypeListViewTitle {
            get {
                return ResourceManager.GetString("BookingConfirmTypeListViewTitle", resourceCulture);
            }
        }
        
        public static string BookingContactPerson {
            get {
                return ResourceManager.GetString("BookingContactPerson", resourceCulture);
            }
        }
        
        public static string BookingDiagramFilter {
            get {
                return ResourceManager.GetString("BookingDiagramFilter", resourceCulture);
            }
        }
        
        public static string BookingDiagramKey {
            get {
                return ResourceManager.GetString("BookingDiagramKey", resourceCulture);
            }
        }
        
        public static string BookingDiagramTitle {
            get {
                return ResourceManager.GetString("BookingDiagramTitle", resourceCulture);
            }
        }
        
        public static string BookingFrom {
            get {
                return ResourceManager.GetString("BookingFrom", resourceCulture);
            }
        }
        
        public static string BookingGroupName {
            get {
                return ResourceManager.GetString("BookingGroupName", resourceCulture);
            }
        }
        
        public static string BookingHistory {
            get {
                return ResourceManager.GetString("BookingHistory", resourceCulture);
            }
        }
        
        public static string BookingKey {
            get {
                return ResourceManager.GetString("BookingKey", resourceCulture);
            }
        }
        
        public static string BookingListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string BookingListViewTitle {
            get {
                return ResourceManager.GetString("BookingListViewTitle", resourceCulture);
            }
        }
        
        public static string BookingOwner {
            get {
                return ResourceManager.GetString("BookingOwner", resourceCulture);
            }
        }
        
        public static string BookingOwnerInfo {
            get {
                return ResourceManager.GetString("BookingOwnerInfo", resourceCulture);
            }
        }
        
        public static string BookingPayer {
            get {
                return ResourceManager.GetString("BookingPayer", resourceCulture);
            }
        }
        
        public static string BookingSearchedRooms {
            get {
                return ResourceManager.GetString("BookingSearchedRooms", resourceCulture);
            }
        }
        
        public static string BookingSelectedRooms {
            get {
                return ResourceManager.GetString("BookingSelectedRooms", resourceCulture);
            }
        }
        
        public static string BookingSelectedRoomsGroupBoxTitle {
            get {
                return ResourceManager.GetString("BookingSelectedRoomsGroupBoxTitle", resourceCulture);
            }
        }
        
        public static string BookingsKey {
            get {
                return ResourceManager.GetString("BookingsKey", resourceCulture);
            }
        }
        
        public static string BookingTemplate {
            get {
                return ResourceManager.GetString("BookingTemplate", resourceCulture);
            }
        }
        
        public static string BookingTemplateListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingTemplateListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string BookingTemplateListViewTitle {
            get {
                return ResourceManager.GetString("BookingTemplateListViewTitle", resourceCulture);
            }
        }
        
        public static string BookingTemplatesKey {
            get {
                return ResourceManager.GetString("BookingTemplatesKey", resourceCulture);
            }
        }
        
        public static string BookingTo {
            get {
                return ResourceManager.GetString("BookingTo", resourceCulture);
            }
        }
        
        public static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }
        
        public static string BuildingKey {
            get {
                return ResourceManager.GetString("BuildingKey", resourceCulture);
            }
        }
        
        public static string BuildingListViewPrintTitle {
            get {
                return ResourceManager.GetString("BuildingListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string BuildingListViewTitle {
            get {
                return ResourceManager.GetString("BuildingListViewTitle", resourceCulture);
            }
        }
        
        public static string BuildingNumber {
            get {
                return ResourceManager.GetString("BuildingNumber", resourceCulture);
            }
        }
        
        public static string BuildingNumberTooltip {
            get {
                return ResourceManager.GetString("BuildingNumberTooltip", resourceCulture);
            }
        }
        
        public static string Buyer {
            get {
                return ResourceManager.GetString("Buyer", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CannotDeleteRoleWithUserAssigned {
            get {
                return ResourceManager.GetString("CannotDeleteRoleWithUserAssigned", resourceCulture);
            }
        }
        
        public static string CashBankKey {
            get {
                return ResourceManager.GetString("CashBankKey", resourceCulture);
            }
        }
        
        public static string CashRegisterReportKey {
            get {
                return ResourceManager.GetString("CashRegisterReportKey", resourceCulture);
            }
        }
        
        public static string CashStatusKey {
            get {
                return ResourceManager.GetString("CashStatusKey", resourceCulture);
            }
        }
        
        public static string CentralPhoneConfigKey {
            get {
                return ResourceManager.GetString("CentralPhoneConfigKey", resourceCulture);
            }
        }
        
        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        public static string ChangePasswordKey {
            get {
                return ResourceManager.GetString("ChangePasswordKey", resourceCulture);
            }
        }
        
        public static string ChangeRoom {
            get {
                return ResourceManager.GetString("ChangeRoom", resourceCulture);
            }
        }
        
        public static string ChangeStayDates {
            get {
                return ResourceManager.GetString("ChangeStayDates", resourceCulture);
            }
        }
        
        public static string ChangeStayDatesSelectAllGuests {
            get {
                return ResourceManager.GetString("ChangeStayDatesSelectAllGuests", resourceCulture);
            }
        }
        
        public static string ChangeStayDatesUpdatePayments {
            get {
                return ResourceManager.GetString("ChangeStayDatesUpdatePayments", resourceCulture);
            }
        }
        
        public static string CheckIn {
            get {
                return ResourceManager.GetString("CheckIn", resourceCulture);
            }
        }
        
        public static string CheckInGuest {
            get {
                return ResourceManager.GetString("CheckInGuest", resourceCulture);
            }
        }
        
        public static string CheckInOrDeleteGuest {
            get {
                return ResourceManager.GetString("CheckInOrDeleteGuest", resourceCulture);
            }
        }
        
        public static string CheckOut {
            get {
                return ResourceManager.GetString("CheckOut", resourceCulture);
            }
        }
        
        public static string CheckOutDate {
            get {
                return ResourceManager.GetString("CheckOutDate", resourceCulture);
            }
        }
        
        public static string CheckOutGuest {
            get {
                return ResourceManager.GetString("CheckOutGuest", resourceCulture);
            }
        }
        
        public static string CheckOutGuests {
            get {
                return ResourceManager.GetString("CheckOutGuests", resourceCulture);
            }
        }
        
        public static string Child {
            get {
                return ResourceManager.GetString("Child", resourceCulture);
            }
        }
        
        public static string Children {
            get {
                return ResourceManager.GetString("Children", resourceCulture);
            }
        }
        
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseShiftKey {
            get {
                return ResourceManager.GetString("CloseShiftKey", resourceCulture);
            }
        }
        
        public static string CloseShitKey {
            get {
                return ResourceManager.GetString("CloseShitKey", resourceCulture);
            }
        }
        
        public static string CompanyGroup {
            get {
                return ResourceManager.GetString("CompanyGroup", resourceCulture);
            }
        }
        
        public static string CompanyGuests {
            get {
                return ResourceManager.GetString("CompanyGuests", resourceCulture);
            }
        }
        
        public static string CompanyIdentity {
            get {
                return ResourceManager.GetString("CompanyIdentity", resourceCulture);
            }
        }
        
        public static string CompanyKey {
            get {
                return ResourceManager.GetString("CompanyKey", resourceCulture);
            }
        }
        
        public static string CompanyListViewPrintTitle {
            get {
                return ResourceManager.GetString("CompanyListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string CompanyListViewTitle {
            get {
                return ResourceManager.GetString("CompanyListViewTitle", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        public static string ConfigGroupCommon {
            get {
                return ResourceManager.GetString("ConfigGroupCommon", resourceCulture);
            }
        }
        
        public static string ConfigGroupDevices {
            get {
                return ResourceManager.GetString("ConfigGroupDevices", resourceCulture);
            }
        }
        
        public static string ConfigGroupDiagram {
            get {
                return ResourceManager.GetString("ConfigGroupDiagram", resourceCulture);
            }
        }
        
        public static string ConfigItemCardLocker {
            get {
                return ResourceManager.GetString("ConfigItemCardLocker", resourceCulture);
            }
        }
        
        public static string ConfigItemCustomerData {
            get {
                return ResourceManager.GetString("ConfigItemCustomerData", resourceCulture);
            }
        }
        
        public static string ConfigItemDiagramColorSchema {
            get {
                return ResourceManager.GetString("ConfigItemDiagramColorSchema", resourceCulture);
            }
        }
        
        public static string ConfigItemOthers {
            get {
                return ResourceManager.GetString("ConfigItemOthers", resourceCulture);
            }
        }
        
        public static string ConfigItemProgramSettings {
            get {
                return ResourceManager.GetString("ConfigItemProgramSettings", resourceCulture);
            }
        }
        
        public static string ConfigItemTerminal {
            get {
                return ResourceManager.GetString("ConfigItemTerminal", resourceCulture);
            }
        }
        
        public static string ConfigKey {
            get {
                return ResourceManager.GetString("ConfigKey", resourceCulture);
            }
        }
        
        public static string ConfigKeyTitle {
            get {
                return ResourceManager.GetString("ConfigKeyTitle", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorCheck {
            get {
                return ResourceManager.GetString("ConfigLabelColorCheck", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorCheckInPayed {
            get {
                return ResourceManager.GetString("ConfigLabelColorCheckInPayed", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorReservation {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservation", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorReservationConfirmed {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationConfirmed", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorReservationGroup {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationGroup", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorReservationGroupConfirmed {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationGroupConfirmed", resourceCulture);
            }
        }
        
        public static string ConfigLabelColorRoomFailing {
            get {
                return ResourceManager.GetString("ConfigLabelColorRoomFailing", resourceCulture);
            }
        }
        
        public static string ConfigLabelDiagramTimer {
            get {
                return ResourceManager.GetString("ConfigLabelDiagramTimer", resourceCulture);
            }
        }
        
        public static string ConfigLabelHotelName {
            get {
                return ResourceManager.GetString("ConfigLabelHotelName", resourceCulture);
            }
        }
        
        public static string ConfigLabelHotelNightEnd {
            get {
                return ResourceManager.GetString("ConfigLabelHotelNightEnd", resourceCulture);
            }
        }
        
        public static string ConfigLabelHotelNightStart {
            get {
                return ResourceManager.GetString("ConfigLabelHotelNightStart", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerAllowed {
            get {
                return ResourceManager.GetString("ConfigLabelLockerAllowed", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerBaudRate {
            get {
                return ResourceManager.GetString("ConfigLabelLockerBaudRate", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerHotelCode {
            get {
                return ResourceManager.GetString("ConfigLabelLockerHotelCode", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerPortName {
            get {
                return ResourceManager.GetString("ConfigLabelLockerPortName", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerTerminalAllowed {
            get {
                return ResourceManager.GetString("ConfigLabelLockerTerminalAllowed", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerTerminalHostServiceAddress {
            get {
                return ResourceManager.GetString("ConfigLabelLockerTerminalHostServiceAddress", resourceCulture);
            }
        }
        
        public static string ConfigLabelLockerType {
            get {
                return ResourceManager.GetString("ConfigLabelLockerType", resourceCulture);
            }
        }
        
        public static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        public static string ConnectionName {
            get {
                return ResourceManager.GetString("ConnectionName", resourceCulture);
            }
        }
        
        public static string ConnectionPropertyWindowTitle {
            get {
                return ResourceManager.GetString("ConnectionPropertyWindowTitle", resourceCulture);
            }
        }
        
        public static string Costs {
            get {
                return ResourceManager.GetString("Costs", resourceCulture);
            }
        }
        
        public static string CountMealsFromSecondDay {
            get {
                return ResourceManager.GetString("CountMealsFromSecondDay", resourceCulture);
            }
        }
        
        public static string CreateCompany {
            get {
                return ResourceManager.GetString("CreateCompany", resourceCulture);
            }
        }
        
        public static string CreateDate {
            get {
                return ResourceManager.GetString("CreateDate", resourceCulture);
            }
        }
        
        public static string CreateGuest {
            get {
                return ResourceManager.GetString("CreateGuest", resourceCulture);
            }
        }
        
        public static string CreateInvoiceKey {
            get {
                return ResourceManager.GetString("CreateInvoiceKey", resourceCulture);
            }
        }
        
        public static string CurrencyAccountBankName {
            get {
                return ResourceManager.GetString("CurrencyAccountBankName", resourceCulture);
            }
        }
        
        public static string CurrencyAccountBankNumber {
            get {
                return ResourceManager.GetString("CurrencyAccountBankNumber", resourceCulture);
            }
        }
        
        public static string CurrencyKey {
            get {
                return ResourceManager.GetString("CurrencyKey", resourceCulture);
            }
        }
        
        public static string CurrencyRateKey {
            get {
                return ResourceManager.GetString("CurrencyRateKey", resourceCulture);
            }
        }
        
        public static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        public static string CustomerGroup {
            get {
                return ResourceManager.GetString("CustomerGroup", resourceCulture);
            }
        }
        
        public static string CustomerGroupKey {
            get {
                return ResourceManager.GetString("CustomerGroupKey", resourceCulture);
            }
        }
        
        public static string CustomerGroupListViewPrintTitle {
            get {
                return ResourceManager.GetString("CustomerGroupListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string CustomerGroupListViewTitle {
            get {
                return ResourceManager.GetString("CustomerGroupListViewTitle", resourceCulture);
            }
        }
        
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        public static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        public static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteRoom {
            get {
                return ResourceManager.GetString("DeleteRoom", resourceCulture);
            }
        }
        
        public static string Departure {
            get {
                return ResourceManager.GetString("Departure", resourceCulture);
            }
        }
        
        public static string DepartureDate {
            get {
                return ResourceManager.GetString("DepartureDate", resourceCulture);
            }
        }
        
        public static string Departures {
            get {
                return ResourceManager.GetString("Departures", resourceCulture);
            }
        }
        
        public static string DeparturesReportKey {
            get {
                return ResourceManager.GetString("DeparturesReportKey", resourceCulture);
            }
        }
        
        public static string DeparturesReportTitle {
            get {
                return ResourceManager.GetString("DeparturesReportTitle", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DiagramColor {
            get {
                return ResourceManager.GetString("DiagramColor", resourceCulture);
            }
        }
        
        public static string DictionaryKey {
            get {
                return ResourceManager.GetString("DictionaryKey", resourceCulture);
            }
        }
        
        public static string Diet {
            get {
                return ResourceManager.GetString("Diet", resourceCulture);
            }
        }
        
        public static string DietKey {
            get {
                return ResourceManager.GetString("DietKey", resourceCulture);
            }
        }
        
        public static string DietListViewPrintTitle {
            get {
                return ResourceManager.GetString("DietListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string DietListViewTitle {
            get {
                return ResourceManager.GetString("DietListViewTitle", resourceCulture);
            }
        }
        
        public static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }
        
        public static string DocumentDate {
            get {
                return ResourceManager.GetString("DocumentDate", resourceCulture);
            }
        }
        
        public static string DocumentIdentity {
            get {
                return ResourceManager.GetString("DocumentIdentity", resourceCulture);
            }
        }
        
        public static string DocumentIdentityEditedDate {
            get {
                return ResourceManager.GetString("DocumentIdentityEditedDate", resourceCulture);
            }
        }
        
        public static string DocumentIdentityExpireDate {
            get {
                return ResourceManager.GetString("DocumentIdentityExpireDate", resourceCulture);
            }
        }
        
        public static string DocumentIdentityName {
            get {
                return ResourceManager.GetString("DocumentIdentityName", resourceCulture);
            }
        }
        
        public static string DocumentIdentityNumber {
            get {
                return ResourceManager.GetString("DocumentIdentityNumber", resourceCulture);
            }
        }
        
        public static string DocumentNumber {
            get {
                return ResourceManager.GetString("DocumentNumber", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndMeal {
            get {
                return ResourceManager.GetString("EndMeal", resourceCulture);
            }
        }
        
        public static string EuNip {
            get {
                return ResourceManager.GetString("EuNip", resourceCulture);
            }
        }
        
        public static string ExitKey {
            get {
                return ResourceManager.GetString("ExitKey", resourceCulture);
            }
        }
        
        public static string ExtraRooms {
            get {
                return ResourceManager.GetString("ExtraRooms", resourceCulture);
            }
        }
        
        public static string ExtraServiceKey {
            get {
                return ResourceManager.GetString("ExtraServiceKey", resourceCulture);
            }
        }
        
        public static string ExtraServiceListViewPrintTitle {
            get {
                return ResourceManager.GetString("ExtraServiceListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string ExtraServiceListViewTitle {
            get {
                return ResourceManager.GetString("ExtraServiceListViewTitle", resourceCulture);
            }
        }
        
        public static string ExtraServices {
            get {
                return ResourceManager.GetString("ExtraServices", resourceCulture);
            }
        }
        
        public static string FailingRoomKey {
            get {
                return ResourceManager.GetString("FailingRoomKey", resourceCulture);
            }
        }
        
        public static string FaxNumber {
            get {
                return ResourceManager.GetString("FaxNumber", resourceCulture);
            }
        }
        
        public static string Feeding {
            get {
                return ResourceManager.GetString("Feeding", resourceCulture);
            }
        }
        
        public static string FeedingReportKey {
            get {
                return ResourceManager.GetString("FeedingReportKey", resourceCulture);
            }
        }
        
        public static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        public static string FreeRoomsKey {
            get {
                return ResourceManager.GetString("FreeRoomsKey", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string GenerateWithNullPrice {
            get {
                return ResourceManager.GetString("GenerateWithNullPrice", resourceCulture);
            }
        }
        
        public static string Guest {
            get {
                return ResourceManager.GetString("Guest", resourceCulture);
            }
        }
        
        public static string GuestCard {
            get {
                return ResourceManager.GetString("GuestCard", resourceCulture);
            }
        }
        
        public static string GuestInCompany {
            get {
                return ResourceManager.GetString("GuestInCompany", resourceCulture);
            }
        }
        
        public static string GuestKey {
            get {
                return ResourceManager.GetString("GuestKey", resourceCulture);
            }
        }
        
        public static string GuestListViewPrintTitle {
            get {
                return ResourceManager.GetString("GuestListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string GuestListViewTitle {
            get {
                return ResourceManager.GetString("GuestListViewTitle", resourceCulture);
            }
        }
        
        public static string GuestsInRoom {
            get {
                return ResourceManager.GetString("GuestsInRoom", resourceCulture);
            }
        }
        
        public static string HalfPrice {
            get {
                return ResourceManager.GetString("HalfPrice", resourceCulture);
            }
        }
        
        public static string HelpKey {
            get {
                return ResourceManager.GetString("HelpKey", resourceCulture);
            }
        }
        
        public static string HotelStatusKey {
            get {
                return ResourceManager.GetString("HotelStatusKey", resourceCulture);
            }
        }
        
        public static string IdentityCardNumber {
            get {
                return ResourceManager.GetString("IdentityCardNumber", resourceCulture);
            }
        }
        
        public static string IncomeCash {
            get {
                return ResourceManager.GetString("IncomeCash", resourceCulture);
            }
        }
        
        public static string Initialization {
            get {
                return ResourceManager.GetString("Initialization", resourceCulture);
            }
        }
        
        public static string InvalidPeselFormat {
            get {
                return ResourceManager.GetString("InvalidPeselFormat", resourceCulture);
            }
        }
        
        public static string InvoiceKey {
            get {
                return ResourceManager.GetString("InvoiceKey", resourceCulture);
            }
        }
        
        public static string InvoiceListViewPrintTitle {
            get {
                return ResourceManager.GetString("InvoiceListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string InvoiceListViewTitle {
            get {
                return ResourceManager.GetString("InvoiceListViewTitle", resourceCulture);
            }
        }
        
        public static string InvoiceReportKey {
            get {
                return ResourceManager.GetString("InvoiceReportKey", resourceCulture);
            }
        }
        
        public static string IsCheckedInShortcut {
            get {
                return ResourceManager.GetString("IsCheckedInShortcut", resourceCulture);
            }
        }
        
        public static string IsCompleted {
            get {
                return ResourceManager.GetString("IsCompleted", resourceCulture);
            }
        }
        
        public static string IsDefault {
            get {
                return ResourceManager.GetString("IsDefault", resourceCulture);
            }
        }
        
        public static string IsDefault2 {
            get {
                return ResourceManager.GetString("IsDefault2", resourceCulture);
            }
        }
        
        public static string IsFixed {
            get {
                return ResourceManager.GetString("IsFixed", resourceCulture);
            }
        }
        
        public static string IsLocked {
            get {
                return ResourceManager.GetString("IsLocked", resourceCulture);
            }
        }
        
        public static string IsPayed {
            get {
                return ResourceManager.GetString("IsPayed", resourceCulture);
            }
        }
        
        public static string IsPayedOff {
            get {
                return ResourceManager.GetString("IsPayedOff", resourceCulture);
            }
        }
        
        public static string IsPayerShortcut {
            get {
                return ResourceManager.GetString("IsPayerShortcut", resourceCulture);
            }
        }
        
        public static string IsRetailSale {
            get {
                return ResourceManager.GetString("IsRetailSale", resourceCulture);
            }
        }
        
        public static string IsSelected {
            get {
                return ResourceManager.GetString("IsSelected", resourceCulture);
            }
        }
        
        public static string IssueCardKey {
            get {
                return ResourceManager.GetString("IssueCardKey", resourceCulture);
            }
        }
        
        public static string IssueGuestCard {
            get {
                return ResourceManager.GetString("IssueGuestCard", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        public static string LicenseDayLeft {
            get {
                return ResourceManager.GetString("LicenseDayLeft", resourceCulture);
            }
        }
        
        public static string LicenseEmptyKey {
            get {
                return ResourceManager.GetString("LicenseEmptyKey", resourceCulture);
            }
        }
        
        public static string LicenseExpired {
            get {
                return ResourceManager.GetString("LicenseExpired", resourceCulture);
            }
        }
        
        public static string LicenseInvalidKey {
            get {
                return ResourceManager.GetString("LicenseInvalidKey", resourceCulture);
            }
        }
        
        public static string LicenseTitle {
            get {
                return ResourceManager.GetString("LicenseTitle", resourceCulture);
            }
        }
        
        public static string LicenseViewKeyLabel {
            get {
                return ResourceManager.GetString("LicenseViewKeyLabel", resourceCulture);
            }
        }
        
        public static string LicenseViewText {
            get {
                return ResourceManager.GetString("LicenseViewText", resourceCulture);
            }
        }
        
        public static string LocalNumber {
            get {
                return ResourceManager.GetString("LocalNumber", resourceCulture);
            }
        }
        
        public static string LockerCardClearLog {
            get {
                return ResourceManager.GetString("LockerCardClearLog", resourceCulture);
            }
        }
        
        public static string LockerClearCard {
            get {
                return ResourceManager.GetString("LockerClearCard", resourceCulture);
            }
        }
        
        public static string LockerIssueCard {
            get {
                return ResourceManager.GetString("LockerIssueCard", resourceCulture);
            }
        }
        
        public static string LockerIssueCardType {
            get {
                return ResourceManager.GetString("LockerIssueCardType", resourceCulture);
            }
        }
        
        public static string LockerReadCard {
            get {
                return ResourceManager.GetString("LockerReadCard", resourceCulture);
            }
        }
        
        public static string LockNumber {
            get {
                return ResourceManager.GetString("LockNumber", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LoginViewSelectedConnectionEmpty {
            get {
                return ResourceManager.GetString("LoginViewSelectedConnectionEmpty", resourceCulture);
            }
        }
        
        public static string LoginViewTerminateMessage {
            get {
                return ResourceManager.GetString("LoginViewTerminateMessage", resourceCulture);
            }
        }
        
        public static string LoginViewTerminateTitle {
            get {
                return ResourceManager.GetString("LoginViewTerminateTitle", resourceCulture);
            }
        }
        
        public static string LogoutKey {
            get {
                return ResourceManager.GetString("LogoutKey", resourceCulture);
            }
        }
        
        public static string MainWindowTitle {
            get {
                return ResourceManager.GetString("MainWindowTitle", resourceCulture);
            }
        }
        
        public static string ManagerReportsKey {
            get {
                return ResourceManager.GetString("ManagerReportsKey", resourceCulture);
            }
        }
        
        public static string MaxDiscount {
            get {
                return ResourceManager.GetString("MaxDiscount", resourceCulture);
            }
        }
        
        public static string Meal {
            get {
                return ResourceManager.GetString("Meal", resourceCulture);
            }
        }
        
        public static string MealKey {
            get {
                return ResourceManager.GetString("MealKey", resourceCulture);
            }
        }
        
        public static string MealListViewPrintTitle {
            get {
                return ResourceManager.GetString("MealListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string MealListViewTitle {
            get {
                return ResourceManager.GetString("MealListViewTitle", resourceCulture);
            }
        }
        
        public static string MealTempateListViewTitle {
            get {
                return ResourceManager.GetString("MealTempateListViewTitle", resourceCulture);
            }
        }
        
        public static string MealTemplateListViewPrintTitle {
            get {
                return ResourceManager.GetString("MealTemplateListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string Men {
            get {
                return ResourceManager.GetString("Men", resourceCulture);
            }
        }
        
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        public static string Module {
            get {
                return ResourceManager.GetString("Module", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string Nationality {
            get {
                return ResourceManager.GetString("Nationality", resourceCulture);
            }
        }
        
        public static string NationalityKey {
            get {
                return ResourceManager.GetString("NationalityKey", resourceCulture);
            }
        }
        
        public static string NationalityListViewPrintTitle {
            get {
                return ResourceManager.GetString("NationalityListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string NationalityListViewTitle {
            get {
                return ResourceManager.GetString("NationalityListViewTitle", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewBooking {
            get {
                return ResourceManager.GetString("NewBooking", resourceCulture);
            }
        }
        
        public static string NewBookingKey {
            get {
                return ResourceManager.GetString("NewBookingKey", resourceCulture);
            }
        }
        
        public static string NewValue {
            get {
                return ResourceManager.GetString("NewValue", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string Nights {
            get {
                return ResourceManager.GetString("Nights", resourceCulture);
            }
        }
        
        public static string Nip {
            get {
                return ResourceManager.GetString("Nip", resourceCulture);
            }
        }
        
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        public static string OldValue {
            get {
                return ResourceManager.GetString("OldValue", resourceCulture);
            }
        }
        
        public static string OnlySelectedRoomAttributes {
            get {
                return ResourceManager.GetString("OnlySelectedRoomAttributes", resourceCulture);
            }
        }
        
        public static string OnlySelectedRoomStandards {
            get {
                return ResourceManager.GetString("OnlySelectedRoomStandards", resourceCulture);
            }
        }
        
        public static string OptionKey {
            get {
                return ResourceManager.GetString("OptionKey", resourceCulture);
            }
        }
        
        public static string Pay {
            get {
                return ResourceManager.GetString("Pay", resourceCulture);
            }
        }
        
        public static string PayedOff {
            get {
                return ResourceManager.GetString("PayedOff", resourceCulture);
            }
        }
        
        public static string PayedOffTooltip {
            get {
                return ResourceManager.GetString("PayedOffTooltip", resourceCulture);
            }
        }
        
        public static string PaymentDetails {
            get {
                return ResourceManager.GetString("PaymentDetails", resourceCulture);
            }
        }
        
        public static string PaymentForm {
            get {
                return ResourceManager.GetString("PaymentForm", resourceCulture);
            }
        }
        
        public static string PaymentFormKey {
            get {
                return ResourceManager.GetString("PaymentFormKey", resourceCulture);
            }
        }
        
        public static string PaymentItems {
            get {
                return ResourceManager.GetString("PaymentItems", resourceCulture);
            }
        }
        
        public static string Payments {
            get {
                return ResourceManager.GetString("Payments", resourceCulture);
            }
        }
        
        public static string PaymentTerm {
            get {
                return ResourceManager.GetString("PaymentTerm", resourceCulture);
            }
        }
        
        public static string PaymentTransfers {
            get {
                return ResourceManager.GetString("PaymentTransfers", resourceCulture);
            }
        }
        
        public static string PaymentTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("PaymentTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string PaymentTypeListViewTitle {
            get {
                return ResourceManager.GetString("PaymentTypeListViewTitle", resourceCulture);
            }
        }
        
        public static string PayTooltip {
            get {
                return ResourceManager.GetString("PayTooltip", resourceCulture);
            }
        }
        
        public static string PercentValue {
            get {
                return ResourceManager.GetString("PercentValue", resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        public static string PersonSettingsKey {
            get {
                return ResourceManager.GetString("PersonSettingsKey", resourceCulture);
            }
        }
        
        public static string PersonsInRoom {
            get {
                return ResourceManager.GetString("PersonsInRoom", resourceCulture);
            }
        }
        
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        public static string Pkwiu {
            get {
                return ResourceManager.GetString("Pkwiu", resourceCulture);
            }
        }
        
        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        public static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        public static string PriceNet {
            get {
                return ResourceManager.GetString("PriceNet", resourceCulture);
            }
        }
        
        public static string PriceOpen {
            get {
                return ResourceManager.GetString("PriceOpen", resourceCulture);
            }
        }
        
        public static string PriceOpenTooltip {
            get {
                return ResourceManager.GetString("PriceOpenTooltip", resourceCulture);
            }
        }
        
        public static string PriceTypeMode {
            get {
                return ResourceManager.GetString("PriceTypeMode", resourceCulture);
            }
        }
        
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        public static string Printing {
            get {
                return ResourceManager.GetString("Printing", resourceCulture);
            }
        }
        
        public static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        public static string ProductGroup {
            get {
                return ResourceManager.GetString("ProductGroup", resourceCulture);
            }
        }
        
        public static string ProductGroupKey {
            get {
                return ResourceManager.GetString("ProductGroupKey", resourceCulture);
            }
        }
        
        public static string ProductGroupListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductGroupListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string ProductGroupListViewTitle {
            get {
                return ResourceManager.GetString("ProductGroupListViewTitle", resourceCulture);
            }
        }
        
        public static string ProductInvoiceName {
            get {
                return ResourceManager.GetString("ProductInvoiceName", resourceCulture);
            }
        }
        
        public static string ProductKey {
            get {
                return ResourceManager.GetString("ProductKey", resourceCulture);
            }
        }
        
        public static string ProductListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string ProductListViewTitle {
            get {
                return ResourceManager.GetString("ProductListViewTitle", resourceCulture);
            }
        }
        
        public static string ProductOrService {
            get {
                return ResourceManager.GetString("ProductOrService", resourceCulture);
            }
        }
        
        public static string ProductUnitListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductUnitListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string ProductUnitListViewTitle {
            get {
                return ResourceManager.GetString("ProductUnitListViewTitle", resourceCulture);
            }
        }
        
        public static string ProfitPlaningReportKey {
            get {
                return ResourceManager.GetString("ProfitPlaningReportKey", resourceCulture);
            }
        }
        
        public static string ProformInvoiceKey {
            get {
                return ResourceManager.GetString("ProformInvoiceKey", resourceCulture);
            }
        }
        
        public static string ReceiptKey {
            get {
                return ResourceManager.GetString("ReceiptKey", resourceCulture);
            }
        }
        
        public static string ReceiptReportKey {
            get {
                return ResourceManager.GetString("ReceiptReportKey", resourceCulture);
            }
        }
        
        public static string ReceptionActivityReportKey {
            get {
                return ResourceManager.GetString("ReceptionActivityReportKey", resourceCulture);
            }
        }
        
        public static string ReceptionKey {
            get {
                return ResourceManager.GetString("ReceptionKey", resourceCulture);
            }
        }
        
        public static string ReceptionReportKey {
            get {
                return ResourceManager.GetString("ReceptionReportKey", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string RefreshData {
            get {
                return ResourceManager.GetString("RefreshData", resourceCulture);
            }
        }
        
        public static string RemovePaymentTooltip {
            get {
                return ResourceManager.GetString("RemovePaymentTooltip", resourceCulture);
            }
        }
        
        public static string ReportsKey {
            get {
                return ResourceManager.GetString("ReportsKey", resourceCulture);
            }
        }
        
        public static string ReportViewTitle {
            get {
                return ResourceManager.GetString("ReportViewTitle", resourceCulture);
            }
        }
        
        public static string ReservationKey {
            get {
                return ResourceManager.GetString("ReservationKey", resourceCulture);
            }
        }
        
        public static string ReservationReportKey {
            get {
                return ResourceManager.GetString("ReservationReportKey", resourceCulture);
            }
        }
        
        public static string RetailSale {
            get {
                return ResourceManager.GetString("RetailSale", resourceCulture);
            }
        }
        
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        public static string RoleViewTitle {
            get {
                return ResourceManager.GetString("RoleViewTitle", resourceCulture);
            }
        }
        
        public static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        public static string RoomAccessibilityReportKey {
            get {
                return ResourceManager.GetString("RoomAccessibilityReportKey", resourceCulture);
            }
        }
        
        public static string RoomAccessibilityTitle {
            get {
                return ResourceManager.GetString("RoomAccessibilityTitle", resourceCulture);
            }
        }
        
        public static string RoomAttribute {
            get {
                return ResourceManager.GetString("RoomAttribute", resourceCulture);
            }
        }
        
        public static string RoomAttributeKey {
            get {
                return ResourceManager.GetString("RoomAttributeKey", resourceCulture);
            }
        }
        
        public static string RoomAttributeListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomAttributeListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string RoomAttributeListViewTitle {
            get {
                return ResourceManager.GetString("RoomAttributeListViewTitle", resourceCulture);
            }
        }
        
        public static string RoomFailingDate {
            get {
                return ResourceManager.GetString("RoomFailingDate", resourceCulture);
            }
        }
        
        public static string RoomFailingEndDate {
            get {
                return ResourceManager.GetString("RoomFailingEndDate", resourceCulture);
            }
        }
        
        public static string RoomFailingHistoryTitle {
            get {
                return ResourceManager.GetString("RoomFailingHistoryTitle", resourceCulture);
            }
        }
        
        public static string RoomFailingListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomFailingListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string RoomFailingListViewTitle {
            get {
                return ResourceManager.GetString("RoomFailingListViewTitle", resourceCulture);
            }
        }
        
        public static string RoomFailingNumber {
            get {
                return ResourceManager.GetString("RoomFailingNumber", resourceCulture);
            }
        }
        
        public static string RoomFailingRepairman {
            get {
                return ResourceManager.GetString("RoomFailingRepairman", resourceCulture);
            }
        }
        
        public static string RoomFailingRepairmanContact {
            get {
                return ResourceManager.GetString("RoomFailingRepairmanContact", resourceCulture);
            }
        }
        
        public static string RoomFailingUser {
            get {
                return ResourceManager.GetString("RoomFailingUser", resourceCulture);
            }
        }
        
        public static string RoomFloor {
            get {
                return ResourceManager.GetString("RoomFloor", resourceCulture);
            }
        }
        
        public static string RoomFloorTo {
            get {
                return ResourceManager.GetString("RoomFloorTo", resourceCulture);
            }
        }
        
        public static string RoomName {
            get {
                return ResourceManager.GetString("RoomName", resourceCulture);
            }
        }
        
        public static string RoomNew {
            get {
                return ResourceManager.GetString("RoomNew", resourceCulture);
            }
        }
        
        public static string RoomNumberShortcut {
            get {
                return ResourceManager.GetString("RoomNumberShortcut", resourceCulture);
            }
        }
        
        public static string RoomNumberTooltip {
            get {
                return ResourceManager.GetString("RoomNumberTooltip", resourceCulture);
            }
        }
        
        public static string RoomsCleaningReportTitle {
            get {
                return ResourceManager.GetString("RoomsCleaningReportTitle", resourceCulture);
            }
        }
        
        public static string RoomStandard {
            get {
                return ResourceManager.GetString("RoomStandard", resourceCulture);
            }
        }
        
        public static string RoomStandardBeds {
            get {
                return ResourceManager.GetString("RoomStandardBeds", resourceCulture);
            }
        }
        
        public static string RoomStandardCannotDeleteMessage {
            get {
                return ResourceManager.GetString("RoomStandardCannotDeleteMessage", resourceCulture);
            }
        }
        
        public static string RoomStandardKey {
            get {
                return ResourceManager.GetString("RoomStandardKey", resourceCulture);
            }
        }
        
        public static string RoomStandardName {
            get {
                return ResourceManager.GetString("RoomStandardName", resourceCulture);
            }
        }
        
        public static string RoomStandardNew {
            get {
                return ResourceManager.GetString("RoomStandardNew", resourceCulture);
            }
        }
        
        public static string RoomStandardRollaways {
            get {
                return ResourceManager.GetString("RoomStandardRollaways", resourceCulture);
            }
        }
        
        public static string RoomStandardShortcutTooltip {
            get {
                return ResourceManager.GetString("RoomStandardShortcutTooltip", resourceCulture);
            }
        }
        
        public static string RoomStandardTitle {
            get {
                return ResourceManager.GetString("RoomStandardTitle", resourceCulture);
            }
        }
        
        public static string RoomStatusKey {
            get {
                return ResourceManager.GetString("RoomStatusKey", resourceCulture);
            }
        }
        
        public static string RoomStatusTitle {
            get {
                return ResourceManager.GetString("RoomStatusTitle", resourceCulture);
            }
        }
        
        public static string RoomStatusTypeKey {
            get {
                return ResourceManager.GetString("RoomStatusTypeKey", resourceCulture);
            }
        }
        
        public static string RoomStatusTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomStatusTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string RoomStatusTypeListViewTitle {
            get {
                return ResourceManager.GetString("RoomStatusTypeListViewTitle", resourceCulture);
            }
        }
        
        public static string RoomStayKey {
            get {
                return ResourceManager.GetString("RoomStayKey", resourceCulture);
            }
        }
        
        public static string RoomStayReportKey {
            get {
                return ResourceManager.GetString("RoomStayReportKey", resourceCulture);
            }
        }
        
        public static string SaleDate {
            get {
                return ResourceManager.GetString("SaleDate", resourceCulture);
            }
        }
        
        public static string SaleKey {
            get {
                return ResourceManager.GetString("SaleKey", resourceCulture);
            }
        }
        
        public static string SaleReportsKey {
            get {
                return ResourceManager.GetString("SaleReportsKey", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveUnlockKey {
            get {
                return ResourceManager.GetString("SaveUnlockKey", resourceCulture);
            }
        }
        
        public static string SchemaStayKey {
            get {
                return ResourceManager.GetString("SchemaStayKey", resourceCulture);
            }
        }
        
        public static string SearchRoomSelectedRooms {
            get {
                return ResourceManager.GetString("SearchRoomSelectedRooms", resourceCulture);
            }
        }
        
        public static string SearchRoomTitle {
            get {
                return ResourceManager.GetString("SearchRoomTitle", resourceCulture);
            }
        }
        
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string ServerInstance {
            get {
                return ResourceManager.GetString("ServerInstance", resourceCulture);
            }
        }
        
        public static string ShiftReportKey {
            get {
                return ResourceManager.GetString("ShiftReportKey", resourceCulture);
            }
        }
        
        public static string Shortcut {
            get {
                return ResourceManager.GetString("Shortcut", resourceCulture);
            }
        }
        
        public static string ShowAllRooms {
            get {
                return ResourceManager.GetString("ShowAllRooms", resourceCulture);
            }
        }
        
        public static string ShowPrintPreview {
            get {
                return ResourceManager.GetString("ShowPrintPreview", resourceCulture);
            }
        }
        
        public static string SortNumber {
            get {
                return ResourceManager.GetString("SortNumber", resourceCulture);
            }
        }
        
        public static string SplashScreenCreateDatabase {
            get {
                return ResourceManager.GetString("SplashScreenCreateDatabase", resourceCulture);
            }
        }
        
        public static string SplashScreenCreateSchema {
            get {
                return ResourceManager.GetString("SplashScreenCreateSchema", resourceCulture);
            }
        }
        
        public static string SplashScreenTestDatabaseConnection {
            get {
                return ResourceManager.GetString("SplashScreenTestDatabaseConnection", resourceCulture);
            }
        }
        
        public static string SplashScreenTestServerConnection {
            get {
                return ResourceManager.GetString("SplashScreenTestServerConnection", resourceCulture);
            }
        }
        
        public static string StartMeal {
            get {
                return ResourceManager.GetString("StartMeal", resourceCulture);
            }
        }
        
        public static string StatisticReportKey {
            get {
                return ResourceManager.GetString("StatisticReportKey", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        
        public static string SuiteReportKey {
            get {
                return ResourceManager.GetString("SuiteReportKey", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }
        
        public static string TaxValueKey {
            get {
                return ResourceManager.GetString("TaxValueKey", resourceCulture);
            }
        }
        
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        public static string TemplateAllowFrom {
            get {
                return ResourceManager.GetString("TemplateAllowFrom", resourceCulture);
            }
        }
        
        public static string TemplateAllowTo {
            get {
                return ResourceManager.GetString("TemplateAllowTo", resourceCulture);
            }
        }
        
        public static string TemplateDefaultPriceAfterDates {
            get {
                return ResourceManager.GetString("TemplateDefaultPriceAfterDates", resourceCulture);
            }
        }
        
        public static string TemplateExtraServiceTitle {
            get {
                return ResourceManager.GetString("TemplateExtraServiceTitle", resourceCulture);
            }
        }
        
        public static string TemplateLockPrice {
            get {
                return ResourceManager.GetString("TemplateLockPrice", resourceCulture);
            }
        }
        
        public static string TemplateMeal {
            get {
                return ResourceManager.GetString("TemplateMeal", resourceCulture);
            }
        }
        
        public static string TemplateMealKey {
            get {
                return ResourceManager.GetString("TemplateMealKey", resourceCulture);
            }
        }
        
        public static string TemplateName {
            get {
                return ResourceManager.GetString("TemplateName", resourceCulture);
            }
        }
        
        public static string TemplateReplaceIfNewer {
            get {
                return ResourceManager.GetString("TemplateReplaceIfNewer", resourceCulture);
            }
        }
        
        public static string TemplateRoomPriceTitle {
            get {
                return ResourceManager.GetString("TemplateRoomPriceTitle", resourceCulture);
            }
        }
        
        public static string TemplateShortcut {
            get {
                return ResourceManager.GetString("TemplateShortcut", resourceCulture);
            }
        }
        
        public static string TemplateUseBothDiscount {
            get {
                return ResourceManager.GetString("TemplateUseBothDiscount", resourceCulture);
            }
        }
        
        public static string TemplateUseCompanyDiscount {
            get {
                return ResourceManager.GetString("TemplateUseCompanyDiscount", resourceCulture);
            }
        }
        
        public static string TemplateUseDiscountDescription {
            get {
                return ResourceManager.GetString("TemplateUseDiscountDescription", resourceCulture);
            }
        }
        
        public static string TemplateUseGuestDiscount {
            get {
                return ResourceManager.GetString("TemplateUseGuestDiscount", resourceCulture);
            }
        }
        
        public static string TestDatabaseConnection {
            get {
                return ResourceManager.GetString("TestDatabaseConnection", resourceCulture);
            }
        }
        
        public static string TestServerConnection {
            get {
                return ResourceManager.GetString("TestServerConnection", resourceCulture);
            }
        }
        
        public static string ThemeName {
            get {
                return ResourceManager.GetString("ThemeName", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string ToolsKey {
            get {
                return ResourceManager.GetString("ToolsKey", resourceCulture);
            }
        }
        
        public static string TooltipCreateConnection {
            get {
                return ResourceManager.GetString("TooltipCreateConnection", resourceCulture);
            }
        }
        
        public static string TooltipUpdateConnection {
            get {
                return ResourceManager.GetString("TooltipUpdateConnection", resourceCulture);
            }
        }
        
        public static string TrustedConnection {
            get {
                return ResourceManager.GetString("TrustedConnection", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        public static string UnitStorageKey {
            get {
                return ResourceManager.GetString("UnitStorageKey", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string UserFullName {
            get {
                return ResourceManager.GetString("UserFullName", resourceCulture);
            }
        }
        
        public static string UserInRolesKey {
            get {
                return ResourceManager.GetString("UserInRolesKey", resourceCulture);
            }
        }
        
        public static string UserKey {
            get {
                return ResourceManager.GetString("UserKey", resourceCulture);
            }
        }
        
        public static string UserListViewPrintTitle {
            get {
                return ResourceManager.GetString("UserListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string UserListViewTitle {
            get {
                return ResourceManager.GetString("UserListViewTitle", resourceCulture);
            }
        }
        
        public static string UserLogin {
            get {
                return ResourceManager.GetString("UserLogin", resourceCulture);
            }
        }
        
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        public static string UserPassword {
            get {
                return ResourceManager.GetString("UserPassword", resourceCulture);
            }
        }
        
        public static string UserRoles {
            get {
                return ResourceManager.GetString("UserRoles", resourceCulture);
            }
        }
        
        public static string UserSettingsWindowTitle {
            get {
                return ResourceManager.GetString("UserSettingsWindowTitle", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string ValueDiscount {
            get {
                return ResourceManager.GetString("ValueDiscount", resourceCulture);
            }
        }
        
        public static string ValueNet {
            get {
                return ResourceManager.GetString("ValueNet", resourceCulture);
            }
        }
        
        public static string ValueTax {
            get {
                return ResourceManager.GetString("ValueTax", resourceCulture);
            }
        }
        
        public static string ValueWithTax {
            get {
                return ResourceManager.GetString("ValueWithTax", resourceCulture);
            }
        }
        
        public static string Vat {
            get {
                return ResourceManager.GetString("Vat", resourceCulture);
            }
        }
        
        public static string VatBeginDate {
            get {
                return ResourceManager.GetString("VatBeginDate", resourceCulture);
            }
        }
        
        public static string VatEndDate {
            get {
                return ResourceManager.GetString("VatEndDate", resourceCulture);
            }
        }
        
        public static string VatGroup {
            get {
                return ResourceManager.GetString("VatGroup", resourceCulture);
            }
        }
        
        public static string VatGroupName {
            get {
                return ResourceManager.GetString("VatGroupName", resourceCulture);
            }
        }
        
        public static string VatRateListViewPrintTitle {
            get {
                return ResourceManager.GetString("VatRateListViewPrintTitle", resourceCulture);
            }
        }
        
        public static string VatRateListViewTitle {
            get {
                return ResourceManager.GetString("VatRateListViewTitle", resourceCulture);
            }
        }
        
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        public static string ViewKey {
            get {
                return ResourceManager.GetString("ViewKey", resourceCulture);
            }
        }
        
        public static string Website {
            get {
                return ResourceManager.GetString("Website", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string Women {
            get {
                return ResourceManager.GetString("Women", resourceCulture);
            }
        }
        
        public static string ZipCode {
            get {
                return ResourceManager.GetString("ZipCode", resourceCulture);
            }
        }
    }
}
