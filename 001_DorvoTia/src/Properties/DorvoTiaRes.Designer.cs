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
    internal class DorvoTiaRes {
        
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
        
        internal static string AboutHotelDreamKey {
            get {
                return ResourceManager.GetString("AboutHotelDreamKey", resourceCulture);
            }
        }
        
        internal static string AboutKey {
            get {
                return ResourceManager.GetString("AboutKey", resourceCulture);
            }
        }
        
        internal static string AccountBankName {
            get {
                return ResourceManager.GetString("AccountBankName", resourceCulture);
            }
        }
        
        internal static string AccountBankNumber {
            get {
                return ResourceManager.GetString("AccountBankNumber", resourceCulture);
            }
        }
        
        internal static string AddGuestToBooking {
            get {
                return ResourceManager.GetString("AddGuestToBooking", resourceCulture);
            }
        }
        
        internal static string AddGuestToRoom {
            get {
                return ResourceManager.GetString("AddGuestToRoom", resourceCulture);
            }
        }
        
        internal static string AddPayment {
            get {
                return ResourceManager.GetString("AddPayment", resourceCulture);
            }
        }
        
        internal static string AddPaymentTooltip {
            get {
                return ResourceManager.GetString("AddPaymentTooltip", resourceCulture);
            }
        }
        
        internal static string AddressData {
            get {
                return ResourceManager.GetString("AddressData", resourceCulture);
            }
        }
        
        internal static string AddRoom {
            get {
                return ResourceManager.GetString("AddRoom", resourceCulture);
            }
        }
        
        internal static string AddRoomToBooking {
            get {
                return ResourceManager.GetString("AddRoomToBooking", resourceCulture);
            }
        }
        
        internal static string Adults {
            get {
                return ResourceManager.GetString("Adults", resourceCulture);
            }
        }
        
        internal static string AllowFrom {
            get {
                return ResourceManager.GetString("AllowFrom", resourceCulture);
            }
        }
        
        internal static string AllowTo {
            get {
                return ResourceManager.GetString("AllowTo", resourceCulture);
            }
        }
        
        internal static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        internal static string AppConfigInvalidFileFormat {
            get {
                return ResourceManager.GetString("AppConfigInvalidFileFormat", resourceCulture);
            }
        }
        
        internal static string AppConfigTitle {
            get {
                return ResourceManager.GetString("AppConfigTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationCloseQuestionContent {
            get {
                return ResourceManager.GetString("ApplicationCloseQuestionContent", resourceCulture);
            }
        }
        
        internal static string ApplicationCloseQuestionTitle {
            get {
                return ResourceManager.GetString("ApplicationCloseQuestionTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationFaildTitle {
            get {
                return ResourceManager.GetString("ApplicationFaildTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationLanguage {
            get {
                return ResourceManager.GetString("ApplicationLanguage", resourceCulture);
            }
        }
        
        internal static string ApplicationTheme {
            get {
                return ResourceManager.GetString("ApplicationTheme", resourceCulture);
            }
        }
        
        internal static string Arrival {
            get {
                return ResourceManager.GetString("Arrival", resourceCulture);
            }
        }
        
        internal static string ArrivalDate {
            get {
                return ResourceManager.GetString("ArrivalDate", resourceCulture);
            }
        }
        
        internal static string ArrivalReportKey {
            get {
                return ResourceManager.GetString("ArrivalReportKey", resourceCulture);
            }
        }
        
        internal static string Arrivals {
            get {
                return ResourceManager.GetString("Arrivals", resourceCulture);
            }
        }
        
        internal static string ArrivalsReportTitle {
            get {
                return ResourceManager.GetString("ArrivalsReportTitle", resourceCulture);
            }
        }
        
        internal static string Attributes {
            get {
                return ResourceManager.GetString("Attributes", resourceCulture);
            }
        }
        
        internal static string BaseInfo {
            get {
                return ResourceManager.GetString("BaseInfo", resourceCulture);
            }
        }
        
        internal static string BaseInfoTitle {
            get {
                return ResourceManager.GetString("BaseInfoTitle", resourceCulture);
            }
        }
        
        internal static string BirthDay {
            get {
                return ResourceManager.GetString("BirthDay", resourceCulture);
            }
        }
        
        internal static string BookingConfirmBy {
            get {
                return ResourceManager.GetString("BookingConfirmBy", resourceCulture);
            }
        }
        
        internal static string BookingConfirmDate {
            get {
                return ResourceManager.GetString("BookingConfirmDate", resourceCulture);
            }
        }
        
        internal static string BookingConfirmTypeKey {
            get {
                return ResourceManager.GetString("BookingConfirmTypeKey", resourceCulture);
            }
        }
        
        internal static string BookingConfirmTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingConfirmTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string BookingConfirmTypeListViewTitle {
            get {
                return ResourceManager.GetString("BookingConfirmTypeListViewTitle", resourceCulture);
            }
        }
        
        internal static string BookingContactPerson {
            get {
                return ResourceManager.GetString("BookingContactPerson", resourceCulture);
            }
        }
        
        internal static string BookingDiagramFilter {
            get {
                return ResourceManager.GetString("BookingDiagramFilter", resourceCulture);
            }
        }
        
        internal static string BookingDiagramKey {
            get {
                return ResourceManager.GetString("BookingDiagramKey", resourceCulture);
            }
        }
        
        internal static string BookingDiagramTitle {
            get {
                return ResourceManager.GetString("BookingDiagramTitle", resourceCulture);
            }
        }
        
        internal static string BookingFrom {
            get {
                return ResourceManager.GetString("BookingFrom", resourceCulture);
            }
        }
        
        internal static string BookingGroupName {
            get {
                return ResourceManager.GetString("BookingGroupName", resourceCulture);
            }
        }
        
        internal static string BookingHistory {
            get {
                return ResourceManager.GetString("BookingHistory", resourceCulture);
            }
        }
        
        internal static string BookingKey {
            get {
                return ResourceManager.GetString("BookingKey", resourceCulture);
            }
        }
        
        internal static string BookingListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string BookingListViewTitle {
            get {
                return ResourceManager.GetString("BookingListViewTitle", resourceCulture);
            }
        }
        
        internal static string BookingOwner {
            get {
                return ResourceManager.GetString("BookingOwner", resourceCulture);
            }
        }
        
        internal static string BookingOwnerInfo {
            get {
                return ResourceManager.GetString("BookingOwnerInfo", resourceCulture);
            }
        }
        
        internal static string BookingPayer {
            get {
                return ResourceManager.GetString("BookingPayer", resourceCulture);
            }
        }
        
        internal static string BookingSearchedRooms {
            get {
                return ResourceManager.GetString("BookingSearchedRooms", resourceCulture);
            }
        }
        
        internal static string BookingSelectedRooms {
            get {
                return ResourceManager.GetString("BookingSelectedRooms", resourceCulture);
            }
        }
        
        internal static string BookingSelectedRoomsGroupBoxTitle {
            get {
                return ResourceManager.GetString("BookingSelectedRoomsGroupBoxTitle", resourceCulture);
            }
        }
        
        internal static string BookingsKey {
            get {
                return ResourceManager.GetString("BookingsKey", resourceCulture);
            }
        }
        
        internal static string BookingTemplate {
            get {
                return ResourceManager.GetString("BookingTemplate", resourceCulture);
            }
        }
        
        internal static string BookingTemplateListViewPrintTitle {
            get {
                return ResourceManager.GetString("BookingTemplateListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string BookingTemplateListViewTitle {
            get {
                return ResourceManager.GetString("BookingTemplateListViewTitle", resourceCulture);
            }
        }
        
        internal static string BookingTemplatesKey {
            get {
                return ResourceManager.GetString("BookingTemplatesKey", resourceCulture);
            }
        }
        
        internal static string BookingTo {
            get {
                return ResourceManager.GetString("BookingTo", resourceCulture);
            }
        }
        
        internal static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }
        
        internal static string BuildingKey {
            get {
                return ResourceManager.GetString("BuildingKey", resourceCulture);
            }
        }
        
        internal static string BuildingListViewPrintTitle {
            get {
                return ResourceManager.GetString("BuildingListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string BuildingListViewTitle {
            get {
                return ResourceManager.GetString("BuildingListViewTitle", resourceCulture);
            }
        }
        
        internal static string BuildingNumber {
            get {
                return ResourceManager.GetString("BuildingNumber", resourceCulture);
            }
        }
        
        internal static string BuildingNumberTooltip {
            get {
                return ResourceManager.GetString("BuildingNumberTooltip", resourceCulture);
            }
        }
        
        internal static string Buyer {
            get {
                return ResourceManager.GetString("Buyer", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CannotDeleteRoleWithUserAssigned {
            get {
                return ResourceManager.GetString("CannotDeleteRoleWithUserAssigned", resourceCulture);
            }
        }
        
        internal static string CashBankKey {
            get {
                return ResourceManager.GetString("CashBankKey", resourceCulture);
            }
        }
        
        internal static string CashRegisterReportKey {
            get {
                return ResourceManager.GetString("CashRegisterReportKey", resourceCulture);
            }
        }
        
        internal static string CashStatusKey {
            get {
                return ResourceManager.GetString("CashStatusKey", resourceCulture);
            }
        }
        
        internal static string CentralPhoneConfigKey {
            get {
                return ResourceManager.GetString("CentralPhoneConfigKey", resourceCulture);
            }
        }
        
        internal static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        internal static string ChangePasswordKey {
            get {
                return ResourceManager.GetString("ChangePasswordKey", resourceCulture);
            }
        }
        
        internal static string ChangeRoom {
            get {
                return ResourceManager.GetString("ChangeRoom", resourceCulture);
            }
        }
        
        internal static string ChangeStayDates {
            get {
                return ResourceManager.GetString("ChangeStayDates", resourceCulture);
            }
        }
        
        internal static string ChangeStayDatesSelectAllGuests {
            get {
                return ResourceManager.GetString("ChangeStayDatesSelectAllGuests", resourceCulture);
            }
        }
        
        internal static string ChangeStayDatesUpdatePayments {
            get {
                return ResourceManager.GetString("ChangeStayDatesUpdatePayments", resourceCulture);
            }
        }
        
        internal static string CheckIn {
            get {
                return ResourceManager.GetString("CheckIn", resourceCulture);
            }
        }
        
        internal static string CheckInGuest {
            get {
                return ResourceManager.GetString("CheckInGuest", resourceCulture);
            }
        }
        
        internal static string CheckInOrDeleteGuest {
            get {
                return ResourceManager.GetString("CheckInOrDeleteGuest", resourceCulture);
            }
        }
        
        internal static string CheckOut {
            get {
                return ResourceManager.GetString("CheckOut", resourceCulture);
            }
        }
        
        internal static string CheckOutDate {
            get {
                return ResourceManager.GetString("CheckOutDate", resourceCulture);
            }
        }
        
        internal static string CheckOutGuest {
            get {
                return ResourceManager.GetString("CheckOutGuest", resourceCulture);
            }
        }
        
        internal static string CheckOutGuests {
            get {
                return ResourceManager.GetString("CheckOutGuests", resourceCulture);
            }
        }
        
        internal static string Child {
            get {
                return ResourceManager.GetString("Child", resourceCulture);
            }
        }
        
        internal static string Children {
            get {
                return ResourceManager.GetString("Children", resourceCulture);
            }
        }
        
        internal static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CloseShiftKey {
            get {
                return ResourceManager.GetString("CloseShiftKey", resourceCulture);
            }
        }
        
        internal static string CloseShitKey {
            get {
                return ResourceManager.GetString("CloseShitKey", resourceCulture);
            }
        }
        
        internal static string CompanyGroup {
            get {
                return ResourceManager.GetString("CompanyGroup", resourceCulture);
            }
        }
        
        internal static string CompanyGuests {
            get {
                return ResourceManager.GetString("CompanyGuests", resourceCulture);
            }
        }
        
        internal static string CompanyIdentity {
            get {
                return ResourceManager.GetString("CompanyIdentity", resourceCulture);
            }
        }
        
        internal static string CompanyKey {
            get {
                return ResourceManager.GetString("CompanyKey", resourceCulture);
            }
        }
        
        internal static string CompanyListViewPrintTitle {
            get {
                return ResourceManager.GetString("CompanyListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string CompanyListViewTitle {
            get {
                return ResourceManager.GetString("CompanyListViewTitle", resourceCulture);
            }
        }
        
        internal static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        internal static string ConfigGroupCommon {
            get {
                return ResourceManager.GetString("ConfigGroupCommon", resourceCulture);
            }
        }
        
        internal static string ConfigGroupDevices {
            get {
                return ResourceManager.GetString("ConfigGroupDevices", resourceCulture);
            }
        }
        
        internal static string ConfigGroupDiagram {
            get {
                return ResourceManager.GetString("ConfigGroupDiagram", resourceCulture);
            }
        }
        
        internal static string ConfigItemCardLocker {
            get {
                return ResourceManager.GetString("ConfigItemCardLocker", resourceCulture);
            }
        }
        
        internal static string ConfigItemCustomerData {
            get {
                return ResourceManager.GetString("ConfigItemCustomerData", resourceCulture);
            }
        }
        
        internal static string ConfigItemDiagramColorSchema {
            get {
                return ResourceManager.GetString("ConfigItemDiagramColorSchema", resourceCulture);
            }
        }
        
        internal static string ConfigItemOthers {
            get {
                return ResourceManager.GetString("ConfigItemOthers", resourceCulture);
            }
        }
        
        internal static string ConfigItemProgramSettings {
            get {
                return ResourceManager.GetString("ConfigItemProgramSettings", resourceCulture);
            }
        }
        
        internal static string ConfigItemTerminal {
            get {
                return ResourceManager.GetString("ConfigItemTerminal", resourceCulture);
            }
        }
        
        internal static string ConfigKey {
            get {
                return ResourceManager.GetString("ConfigKey", resourceCulture);
            }
        }
        
        internal static string ConfigKeyTitle {
            get {
                return ResourceManager.GetString("ConfigKeyTitle", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorCheck {
            get {
                return ResourceManager.GetString("ConfigLabelColorCheck", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorCheckInPayed {
            get {
                return ResourceManager.GetString("ConfigLabelColorCheckInPayed", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorReservation {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservation", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorReservationConfirmed {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationConfirmed", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorReservationGroup {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationGroup", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorReservationGroupConfirmed {
            get {
                return ResourceManager.GetString("ConfigLabelColorReservationGroupConfirmed", resourceCulture);
            }
        }
        
        internal static string ConfigLabelColorRoomFailing {
            get {
                return ResourceManager.GetString("ConfigLabelColorRoomFailing", resourceCulture);
            }
        }
        
        internal static string ConfigLabelDiagramTimer {
            get {
                return ResourceManager.GetString("ConfigLabelDiagramTimer", resourceCulture);
            }
        }
        
        internal static string ConfigLabelHotelName {
            get {
                return ResourceManager.GetString("ConfigLabelHotelName", resourceCulture);
            }
        }
        
        internal static string ConfigLabelHotelNightEnd {
            get {
                return ResourceManager.GetString("ConfigLabelHotelNightEnd", resourceCulture);
            }
        }
        
        internal static string ConfigLabelHotelNightStart {
            get {
                return ResourceManager.GetString("ConfigLabelHotelNightStart", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerAllowed {
            get {
                return ResourceManager.GetString("ConfigLabelLockerAllowed", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerBaudRate {
            get {
                return ResourceManager.GetString("ConfigLabelLockerBaudRate", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerHotelCode {
            get {
                return ResourceManager.GetString("ConfigLabelLockerHotelCode", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerPortName {
            get {
                return ResourceManager.GetString("ConfigLabelLockerPortName", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerTerminalAllowed {
            get {
                return ResourceManager.GetString("ConfigLabelLockerTerminalAllowed", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerTerminalHostServiceAddress {
            get {
                return ResourceManager.GetString("ConfigLabelLockerTerminalHostServiceAddress", resourceCulture);
            }
        }
        
        internal static string ConfigLabelLockerType {
            get {
                return ResourceManager.GetString("ConfigLabelLockerType", resourceCulture);
            }
        }
        
        internal static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        internal static string ConnectionName {
            get {
                return ResourceManager.GetString("ConnectionName", resourceCulture);
            }
        }
        
        internal static string ConnectionPropertyWindowTitle {
            get {
                return ResourceManager.GetString("ConnectionPropertyWindowTitle", resourceCulture);
            }
        }
        
        internal static string Costs {
            get {
                return ResourceManager.GetString("Costs", resourceCulture);
            }
        }
        
        internal static string CountMealsFromSecondDay {
            get {
                return ResourceManager.GetString("CountMealsFromSecondDay", resourceCulture);
            }
        }
        
        internal static string CreateCompany {
            get {
                return ResourceManager.GetString("CreateCompany", resourceCulture);
            }
        }
        
        internal static string CreateDate {
            get {
                return ResourceManager.GetString("CreateDate", resourceCulture);
            }
        }
        
        internal static string CreateGuest {
            get {
                return ResourceManager.GetString("CreateGuest", resourceCulture);
            }
        }
        
        internal static string CreateInvoiceKey {
            get {
                return ResourceManager.GetString("CreateInvoiceKey", resourceCulture);
            }
        }
        
        internal static string CurrencyAccountBankName {
            get {
                return ResourceManager.GetString("CurrencyAccountBankName", resourceCulture);
            }
        }
        
        internal static string CurrencyAccountBankNumber {
            get {
                return ResourceManager.GetString("CurrencyAccountBankNumber", resourceCulture);
            }
        }
        
        internal static string CurrencyKey {
            get {
                return ResourceManager.GetString("CurrencyKey", resourceCulture);
            }
        }
        
        internal static string CurrencyRateKey {
            get {
                return ResourceManager.GetString("CurrencyRateKey", resourceCulture);
            }
        }
        
        internal static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        internal static string CustomerGroup {
            get {
                return ResourceManager.GetString("CustomerGroup", resourceCulture);
            }
        }
        
        internal static string CustomerGroupKey {
            get {
                return ResourceManager.GetString("CustomerGroupKey", resourceCulture);
            }
        }
        
        internal static string CustomerGroupListViewPrintTitle {
            get {
                return ResourceManager.GetString("CustomerGroupListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string CustomerGroupListViewTitle {
            get {
                return ResourceManager.GetString("CustomerGroupListViewTitle", resourceCulture);
            }
        }
        
        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        internal static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        internal static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteRoom {
            get {
                return ResourceManager.GetString("DeleteRoom", resourceCulture);
            }
        }
        
        internal static string Departure {
            get {
                return ResourceManager.GetString("Departure", resourceCulture);
            }
        }
        
        internal static string DepartureDate {
            get {
                return ResourceManager.GetString("DepartureDate", resourceCulture);
            }
        }
        
        internal static string Departures {
            get {
                return ResourceManager.GetString("Departures", resourceCulture);
            }
        }
        
        internal static string DeparturesReportKey {
            get {
                return ResourceManager.GetString("DeparturesReportKey", resourceCulture);
            }
        }
        
        internal static string DeparturesReportTitle {
            get {
                return ResourceManager.GetString("DeparturesReportTitle", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string DiagramColor {
            get {
                return ResourceManager.GetString("DiagramColor", resourceCulture);
            }
        }
        
        internal static string DictionaryKey {
            get {
                return ResourceManager.GetString("DictionaryKey", resourceCulture);
            }
        }
        
        internal static string Diet {
            get {
                return ResourceManager.GetString("Diet", resourceCulture);
            }
        }
        
        internal static string DietKey {
            get {
                return ResourceManager.GetString("DietKey", resourceCulture);
            }
        }
        
        internal static string DietListViewPrintTitle {
            get {
                return ResourceManager.GetString("DietListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string DietListViewTitle {
            get {
                return ResourceManager.GetString("DietListViewTitle", resourceCulture);
            }
        }
        
        internal static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }
        
        internal static string DocumentDate {
            get {
                return ResourceManager.GetString("DocumentDate", resourceCulture);
            }
        }
        
        internal static string DocumentIdentity {
            get {
                return ResourceManager.GetString("DocumentIdentity", resourceCulture);
            }
        }
        
        internal static string DocumentIdentityEditedDate {
            get {
                return ResourceManager.GetString("DocumentIdentityEditedDate", resourceCulture);
            }
        }
        
        internal static string DocumentIdentityExpireDate {
            get {
                return ResourceManager.GetString("DocumentIdentityExpireDate", resourceCulture);
            }
        }
        
        internal static string DocumentIdentityName {
            get {
                return ResourceManager.GetString("DocumentIdentityName", resourceCulture);
            }
        }
        
        internal static string DocumentIdentityNumber {
            get {
                return ResourceManager.GetString("DocumentIdentityNumber", resourceCulture);
            }
        }
        
        internal static string DocumentNumber {
            get {
                return ResourceManager.GetString("DocumentNumber", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        internal static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        internal static string EndMeal {
            get {
                return ResourceManager.GetString("EndMeal", resourceCulture);
            }
        }
        
        internal static string EuNip {
            get {
                return ResourceManager.GetString("EuNip", resourceCulture);
            }
        }
        
        internal static string ExitKey {
            get {
                return ResourceManager.GetString("ExitKey", resourceCulture);
            }
        }
        
        internal static string ExtraRooms {
            get {
                return ResourceManager.GetString("ExtraRooms", resourceCulture);
            }
        }
        
        internal static string ExtraServiceKey {
            get {
                return ResourceManager.GetString("ExtraServiceKey", resourceCulture);
            }
        }
        
        internal static string ExtraServiceListViewPrintTitle {
            get {
                return ResourceManager.GetString("ExtraServiceListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string ExtraServiceListViewTitle {
            get {
                return ResourceManager.GetString("ExtraServiceListViewTitle", resourceCulture);
            }
        }
        
        internal static string ExtraServices {
            get {
                return ResourceManager.GetString("ExtraServices", resourceCulture);
            }
        }
        
        internal static string FailingRoomKey {
            get {
                return ResourceManager.GetString("FailingRoomKey", resourceCulture);
            }
        }
        
        internal static string FaxNumber {
            get {
                return ResourceManager.GetString("FaxNumber", resourceCulture);
            }
        }
        
        internal static string Feeding {
            get {
                return ResourceManager.GetString("Feeding", resourceCulture);
            }
        }
        
        internal static string FeedingReportKey {
            get {
                return ResourceManager.GetString("FeedingReportKey", resourceCulture);
            }
        }
        
        internal static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        internal static string FreeRoomsKey {
            get {
                return ResourceManager.GetString("FreeRoomsKey", resourceCulture);
            }
        }
        
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        internal static string GenerateWithNullPrice {
            get {
                return ResourceManager.GetString("GenerateWithNullPrice", resourceCulture);
            }
        }
        
        internal static string Guest {
            get {
                return ResourceManager.GetString("Guest", resourceCulture);
            }
        }
        
        internal static string GuestCard {
            get {
                return ResourceManager.GetString("GuestCard", resourceCulture);
            }
        }
        
        internal static string GuestInCompany {
            get {
                return ResourceManager.GetString("GuestInCompany", resourceCulture);
            }
        }
        
        internal static string GuestKey {
            get {
                return ResourceManager.GetString("GuestKey", resourceCulture);
            }
        }
        
        internal static string GuestListViewPrintTitle {
            get {
                return ResourceManager.GetString("GuestListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string GuestListViewTitle {
            get {
                return ResourceManager.GetString("GuestListViewTitle", resourceCulture);
            }
        }
        
        internal static string GuestsInRoom {
            get {
                return ResourceManager.GetString("GuestsInRoom", resourceCulture);
            }
        }
        
        internal static string HalfPrice {
            get {
                return ResourceManager.GetString("HalfPrice", resourceCulture);
            }
        }
        
        internal static string HelpKey {
            get {
                return ResourceManager.GetString("HelpKey", resourceCulture);
            }
        }
        
        internal static string HotelStatusKey {
            get {
                return ResourceManager.GetString("HotelStatusKey", resourceCulture);
            }
        }
        
        internal static string IdentityCardNumber {
            get {
                return ResourceManager.GetString("IdentityCardNumber", resourceCulture);
            }
        }
        
        internal static string IncomeCash {
            get {
                return ResourceManager.GetString("IncomeCash", resourceCulture);
            }
        }
        
        internal static string Initialization {
            get {
                return ResourceManager.GetString("Initialization", resourceCulture);
            }
        }
        
        internal static string InvalidPeselFormat {
            get {
                return ResourceManager.GetString("InvalidPeselFormat", resourceCulture);
            }
        }
        
        internal static string InvoiceKey {
            get {
                return ResourceManager.GetString("InvoiceKey", resourceCulture);
            }
        }
        
        internal static string InvoiceListViewPrintTitle {
            get {
                return ResourceManager.GetString("InvoiceListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string InvoiceListViewTitle {
            get {
                return ResourceManager.GetString("InvoiceListViewTitle", resourceCulture);
            }
        }
        
        internal static string InvoiceReportKey {
            get {
                return ResourceManager.GetString("InvoiceReportKey", resourceCulture);
            }
        }
        
        internal static string IsCheckedInShortcut {
            get {
                return ResourceManager.GetString("IsCheckedInShortcut", resourceCulture);
            }
        }
        
        internal static string IsCompleted {
            get {
                return ResourceManager.GetString("IsCompleted", resourceCulture);
            }
        }
        
        internal static string IsDefault {
            get {
                return ResourceManager.GetString("IsDefault", resourceCulture);
            }
        }
        
        internal static string IsDefault2 {
            get {
                return ResourceManager.GetString("IsDefault2", resourceCulture);
            }
        }
        
        internal static string IsFixed {
            get {
                return ResourceManager.GetString("IsFixed", resourceCulture);
            }
        }
        
        internal static string IsLocked {
            get {
                return ResourceManager.GetString("IsLocked", resourceCulture);
            }
        }
        
        internal static string IsPayed {
            get {
                return ResourceManager.GetString("IsPayed", resourceCulture);
            }
        }
        
        internal static string IsPayedOff {
            get {
                return ResourceManager.GetString("IsPayedOff", resourceCulture);
            }
        }
        
        internal static string IsPayerShortcut {
            get {
                return ResourceManager.GetString("IsPayerShortcut", resourceCulture);
            }
        }
        
        internal static string IsRetailSale {
            get {
                return ResourceManager.GetString("IsRetailSale", resourceCulture);
            }
        }
        
        internal static string IsSelected {
            get {
                return ResourceManager.GetString("IsSelected", resourceCulture);
            }
        }
        
        internal static string IssueCardKey {
            get {
                return ResourceManager.GetString("IssueCardKey", resourceCulture);
            }
        }
        
        internal static string IssueGuestCard {
            get {
                return ResourceManager.GetString("IssueGuestCard", resourceCulture);
            }
        }
        
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        internal static string LicenseDayLeft {
            get {
                return ResourceManager.GetString("LicenseDayLeft", resourceCulture);
            }
        }
        
        internal static string LicenseEmptyKey {
            get {
                return ResourceManager.GetString("LicenseEmptyKey", resourceCulture);
            }
        }
        
        internal static string LicenseExpired {
            get {
                return ResourceManager.GetString("LicenseExpired", resourceCulture);
            }
        }
        
        internal static string LicenseInvalidKey {
            get {
                return ResourceManager.GetString("LicenseInvalidKey", resourceCulture);
            }
        }
        
        internal static string LicenseTitle {
            get {
                return ResourceManager.GetString("LicenseTitle", resourceCulture);
            }
        }
        
        internal static string LicenseViewKeyLabel {
            get {
                return ResourceManager.GetString("LicenseViewKeyLabel", resourceCulture);
            }
        }
        
        internal static string LicenseViewText {
            get {
                return ResourceManager.GetString("LicenseViewText", resourceCulture);
            }
        }
        
        internal static string LocalNumber {
            get {
                return ResourceManager.GetString("LocalNumber", resourceCulture);
            }
        }
        
        internal static string LockerCardClearLog {
            get {
                return ResourceManager.GetString("LockerCardClearLog", resourceCulture);
            }
        }
        
        internal static string LockerClearCard {
            get {
                return ResourceManager.GetString("LockerClearCard", resourceCulture);
            }
        }
        
        internal static string LockerIssueCard {
            get {
                return ResourceManager.GetString("LockerIssueCard", resourceCulture);
            }
        }
        
        internal static string LockerIssueCardType {
            get {
                return ResourceManager.GetString("LockerIssueCardType", resourceCulture);
            }
        }
        
        internal static string LockerReadCard {
            get {
                return ResourceManager.GetString("LockerReadCard", resourceCulture);
            }
        }
        
        internal static string LockNumber {
            get {
                return ResourceManager.GetString("LockNumber", resourceCulture);
            }
        }
        
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        internal static string LoginViewSelectedConnectionEmpty {
            get {
                return ResourceManager.GetString("LoginViewSelectedConnectionEmpty", resourceCulture);
            }
        }
        
        internal static string LoginViewTerminateMessage {
            get {
                return ResourceManager.GetString("LoginViewTerminateMessage", resourceCulture);
            }
        }
        
        internal static string LoginViewTerminateTitle {
            get {
                return ResourceManager.GetString("LoginViewTerminateTitle", resourceCulture);
            }
        }
        
        internal static string LogoutKey {
            get {
                return ResourceManager.GetString("LogoutKey", resourceCulture);
            }
        }
        
        internal static string MainWindowTitle {
            get {
                return ResourceManager.GetString("MainWindowTitle", resourceCulture);
            }
        }
        
        internal static string ManagerReportsKey {
            get {
                return ResourceManager.GetString("ManagerReportsKey", resourceCulture);
            }
        }
        
        internal static string MaxDiscount {
            get {
                return ResourceManager.GetString("MaxDiscount", resourceCulture);
            }
        }
        
        internal static string Meal {
            get {
                return ResourceManager.GetString("Meal", resourceCulture);
            }
        }
        
        internal static string MealKey {
            get {
                return ResourceManager.GetString("MealKey", resourceCulture);
            }
        }
        
        internal static string MealListViewPrintTitle {
            get {
                return ResourceManager.GetString("MealListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string MealListViewTitle {
            get {
                return ResourceManager.GetString("MealListViewTitle", resourceCulture);
            }
        }
        
        internal static string MealTempateListViewTitle {
            get {
                return ResourceManager.GetString("MealTempateListViewTitle", resourceCulture);
            }
        }
        
        internal static string MealTemplateListViewPrintTitle {
            get {
                return ResourceManager.GetString("MealTemplateListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string Men {
            get {
                return ResourceManager.GetString("Men", resourceCulture);
            }
        }
        
        internal static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        internal static string Module {
            get {
                return ResourceManager.GetString("Module", resourceCulture);
            }
        }
        
        internal static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string Nationality {
            get {
                return ResourceManager.GetString("Nationality", resourceCulture);
            }
        }
        
        internal static string NationalityKey {
            get {
                return ResourceManager.GetString("NationalityKey", resourceCulture);
            }
        }
        
        internal static string NationalityListViewPrintTitle {
            get {
                return ResourceManager.GetString("NationalityListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string NationalityListViewTitle {
            get {
                return ResourceManager.GetString("NationalityListViewTitle", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string NewBooking {
            get {
                return ResourceManager.GetString("NewBooking", resourceCulture);
            }
        }
        
        internal static string NewBookingKey {
            get {
                return ResourceManager.GetString("NewBookingKey", resourceCulture);
            }
        }
        
        internal static string NewValue {
            get {
                return ResourceManager.GetString("NewValue", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string Nights {
            get {
                return ResourceManager.GetString("Nights", resourceCulture);
            }
        }
        
        internal static string Nip {
            get {
                return ResourceManager.GetString("Nip", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string OldValue {
            get {
                return ResourceManager.GetString("OldValue", resourceCulture);
            }
        }
        
        internal static string OnlySelectedRoomAttributes {
            get {
                return ResourceManager.GetString("OnlySelectedRoomAttributes", resourceCulture);
            }
        }
        
        internal static string OnlySelectedRoomStandards {
            get {
                return ResourceManager.GetString("OnlySelectedRoomStandards", resourceCulture);
            }
        }
        
        internal static string OptionKey {
            get {
                return ResourceManager.GetString("OptionKey", resourceCulture);
            }
        }
        
        internal static string Pay {
            get {
                return ResourceManager.GetString("Pay", resourceCulture);
            }
        }
        
        internal static string PayedOff {
            get {
                return ResourceManager.GetString("PayedOff", resourceCulture);
            }
        }
        
        internal static string PayedOffTooltip {
            get {
                return ResourceManager.GetString("PayedOffTooltip", resourceCulture);
            }
        }
        
        internal static string PaymentDetails {
            get {
                return ResourceManager.GetString("PaymentDetails", resourceCulture);
            }
        }
        
        internal static string PaymentForm {
            get {
                return ResourceManager.GetString("PaymentForm", resourceCulture);
            }
        }
        
        internal static string PaymentFormKey {
            get {
                return ResourceManager.GetString("PaymentFormKey", resourceCulture);
            }
        }
        
        internal static string PaymentItems {
            get {
                return ResourceManager.GetString("PaymentItems", resourceCulture);
            }
        }
        
        internal static string Payments {
            get {
                return ResourceManager.GetString("Payments", resourceCulture);
            }
        }
        
        internal static string PaymentTerm {
            get {
                return ResourceManager.GetString("PaymentTerm", resourceCulture);
            }
        }
        
        internal static string PaymentTransfers {
            get {
                return ResourceManager.GetString("PaymentTransfers", resourceCulture);
            }
        }
        
        internal static string PaymentTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("PaymentTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string PaymentTypeListViewTitle {
            get {
                return ResourceManager.GetString("PaymentTypeListViewTitle", resourceCulture);
            }
        }
        
        internal static string PayTooltip {
            get {
                return ResourceManager.GetString("PayTooltip", resourceCulture);
            }
        }
        
        internal static string PercentValue {
            get {
                return ResourceManager.GetString("PercentValue", resourceCulture);
            }
        }
        
        internal static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        internal static string PersonSettingsKey {
            get {
                return ResourceManager.GetString("PersonSettingsKey", resourceCulture);
            }
        }
        
        internal static string PersonsInRoom {
            get {
                return ResourceManager.GetString("PersonsInRoom", resourceCulture);
            }
        }
        
        internal static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        internal static string Pkwiu {
            get {
                return ResourceManager.GetString("Pkwiu", resourceCulture);
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        internal static string PriceNet {
            get {
                return ResourceManager.GetString("PriceNet", resourceCulture);
            }
        }
        
        internal static string PriceOpen {
            get {
                return ResourceManager.GetString("PriceOpen", resourceCulture);
            }
        }
        
        internal static string PriceOpenTooltip {
            get {
                return ResourceManager.GetString("PriceOpenTooltip", resourceCulture);
            }
        }
        
        internal static string PriceTypeMode {
            get {
                return ResourceManager.GetString("PriceTypeMode", resourceCulture);
            }
        }
        
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        internal static string Printing {
            get {
                return ResourceManager.GetString("Printing", resourceCulture);
            }
        }
        
        internal static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        internal static string ProductGroup {
            get {
                return ResourceManager.GetString("ProductGroup", resourceCulture);
            }
        }
        
        internal static string ProductGroupKey {
            get {
                return ResourceManager.GetString("ProductGroupKey", resourceCulture);
            }
        }
        
        internal static string ProductGroupListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductGroupListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string ProductGroupListViewTitle {
            get {
                return ResourceManager.GetString("ProductGroupListViewTitle", resourceCulture);
            }
        }
        
        internal static string ProductInvoiceName {
            get {
                return ResourceManager.GetString("ProductInvoiceName", resourceCulture);
            }
        }
        
        internal static string ProductKey {
            get {
                return ResourceManager.GetString("ProductKey", resourceCulture);
            }
        }
        
        internal static string ProductListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string ProductListViewTitle {
            get {
                return ResourceManager.GetString("ProductListViewTitle", resourceCulture);
            }
        }
        
        internal static string ProductOrService {
            get {
                return ResourceManager.GetString("ProductOrService", resourceCulture);
            }
        }
        
        internal static string ProductUnitListViewPrintTitle {
            get {
                return ResourceManager.GetString("ProductUnitListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string ProductUnitListViewTitle {
            get {
                return ResourceManager.GetString("ProductUnitListViewTitle", resourceCulture);
            }
        }
        
        internal static string ProfitPlaningReportKey {
            get {
                return ResourceManager.GetString("ProfitPlaningReportKey", resourceCulture);
            }
        }
        
        internal static string ProformInvoiceKey {
            get {
                return ResourceManager.GetString("ProformInvoiceKey", resourceCulture);
            }
        }
        
        internal static string ReceiptKey {
            get {
                return ResourceManager.GetString("ReceiptKey", resourceCulture);
            }
        }
        
        internal static string ReceiptReportKey {
            get {
                return ResourceManager.GetString("ReceiptReportKey", resourceCulture);
            }
        }
        
        internal static string ReceptionActivityReportKey {
            get {
                return ResourceManager.GetString("ReceptionActivityReportKey", resourceCulture);
            }
        }
        
        internal static string ReceptionKey {
            get {
                return ResourceManager.GetString("ReceptionKey", resourceCulture);
            }
        }
        
        internal static string ReceptionReportKey {
            get {
                return ResourceManager.GetString("ReceptionReportKey", resourceCulture);
            }
        }
        
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        internal static string RefreshData {
            get {
                return ResourceManager.GetString("RefreshData", resourceCulture);
            }
        }
        
        internal static string RemovePaymentTooltip {
            get {
                return ResourceManager.GetString("RemovePaymentTooltip", resourceCulture);
            }
        }
        
        internal static string ReportsKey {
            get {
                return ResourceManager.GetString("ReportsKey", resourceCulture);
            }
        }
        
        internal static string ReportViewTitle {
            get {
                return ResourceManager.GetString("ReportViewTitle", resourceCulture);
            }
        }
        
        internal static string ReservationKey {
            get {
                return ResourceManager.GetString("ReservationKey", resourceCulture);
            }
        }
        
        internal static string ReservationReportKey {
            get {
                return ResourceManager.GetString("ReservationReportKey", resourceCulture);
            }
        }
        
        internal static string RetailSale {
            get {
                return ResourceManager.GetString("RetailSale", resourceCulture);
            }
        }
        
        internal static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        internal static string RoleViewTitle {
            get {
                return ResourceManager.GetString("RoleViewTitle", resourceCulture);
            }
        }
        
        internal static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        internal static string RoomAccessibilityReportKey {
            get {
                return ResourceManager.GetString("RoomAccessibilityReportKey", resourceCulture);
            }
        }
        
        internal static string RoomAccessibilityTitle {
            get {
                return ResourceManager.GetString("RoomAccessibilityTitle", resourceCulture);
            }
        }
        
        internal static string RoomAttribute {
            get {
                return ResourceManager.GetString("RoomAttribute", resourceCulture);
            }
        }
        
        internal static string RoomAttributeKey {
            get {
                return ResourceManager.GetString("RoomAttributeKey", resourceCulture);
            }
        }
        
        internal static string RoomAttributeListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomAttributeListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string RoomAttributeListViewTitle {
            get {
                return ResourceManager.GetString("RoomAttributeListViewTitle", resourceCulture);
            }
        }
        
        internal static string RoomFailingDate {
            get {
                return ResourceManager.GetString("RoomFailingDate", resourceCulture);
            }
        }
        
        internal static string RoomFailingEndDate {
            get {
                return ResourceManager.GetString("RoomFailingEndDate", resourceCulture);
            }
        }
        
        internal static string RoomFailingHistoryTitle {
            get {
                return ResourceManager.GetString("RoomFailingHistoryTitle", resourceCulture);
            }
        }
        
        internal static string RoomFailingListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomFailingListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string RoomFailingListViewTitle {
            get {
                return ResourceManager.GetString("RoomFailingListViewTitle", resourceCulture);
            }
        }
        
        internal static string RoomFailingNumber {
            get {
                return ResourceManager.GetString("RoomFailingNumber", resourceCulture);
            }
        }
        
        internal static string RoomFailingRepairman {
            get {
                return ResourceManager.GetString("RoomFailingRepairman", resourceCulture);
            }
        }
        
        internal static string RoomFailingRepairmanContact {
            get {
                return ResourceManager.GetString("RoomFailingRepairmanContact", resourceCulture);
            }
        }
        
        internal static string RoomFailingUser {
            get {
                return ResourceManager.GetString("RoomFailingUser", resourceCulture);
            }
        }
        
        internal static string RoomFloor {
            get {
                return ResourceManager.GetString("RoomFloor", resourceCulture);
            }
        }
        
        internal static string RoomFloorTo {
            get {
                return ResourceManager.GetString("RoomFloorTo", resourceCulture);
            }
        }
        
        internal static string RoomName {
            get {
                return ResourceManager.GetString("RoomName", resourceCulture);
            }
        }
        
        internal static string RoomNew {
            get {
                return ResourceManager.GetString("RoomNew", resourceCulture);
            }
        }
        
        internal static string RoomNumberShortcut {
            get {
                return ResourceManager.GetString("RoomNumberShortcut", resourceCulture);
            }
        }
        
        internal static string RoomNumberTooltip {
            get {
                return ResourceManager.GetString("RoomNumberTooltip", resourceCulture);
            }
        }
        
        internal static string RoomsCleaningReportTitle {
            get {
                return ResourceManager.GetString("RoomsCleaningReportTitle", resourceCulture);
            }
        }
        
        internal static string RoomStandard {
            get {
                return ResourceManager.GetString("RoomStandard", resourceCulture);
            }
        }
        
        internal static string RoomStandardBeds {
            get {
                return ResourceManager.GetString("RoomStandardBeds", resourceCulture);
            }
        }
        
        internal static string RoomStandardCannotDeleteMessage {
            get {
                return ResourceManager.GetString("RoomStandardCannotDeleteMessage", resourceCulture);
            }
        }
        
        internal static string RoomStandardKey {
            get {
                return ResourceManager.GetString("RoomStandardKey", resourceCulture);
            }
        }
        
        internal static string RoomStandardName {
            get {
                return ResourceManager.GetString("RoomStandardName", resourceCulture);
            }
        }
        
        internal static string RoomStandardNew {
            get {
                return ResourceManager.GetString("RoomStandardNew", resourceCulture);
            }
        }
        
        internal static string RoomStandardRollaways {
            get {
                return ResourceManager.GetString("RoomStandardRollaways", resourceCulture);
            }
        }
        
        internal static string RoomStandardShortcutTooltip {
            get {
                return ResourceManager.GetString("RoomStandardShortcutTooltip", resourceCulture);
            }
        }
        
        internal static string RoomStandardTitle {
            get {
                return ResourceManager.GetString("RoomStandardTitle", resourceCulture);
            }
        }
        
        internal static string RoomStatusKey {
            get {
                return ResourceManager.GetString("RoomStatusKey", resourceCulture);
            }
        }
        
        internal static string RoomStatusTitle {
            get {
                return ResourceManager.GetString("RoomStatusTitle", resourceCulture);
            }
        }
        
        internal static string RoomStatusTypeKey {
            get {
                return ResourceManager.GetString("RoomStatusTypeKey", resourceCulture);
            }
        }
        
        internal static string RoomStatusTypeListViewPrintTitle {
            get {
                return ResourceManager.GetString("RoomStatusTypeListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string RoomStatusTypeListViewTitle {
            get {
                return ResourceManager.GetString("RoomStatusTypeListViewTitle", resourceCulture);
            }
        }
        
        internal static string RoomStayKey {
            get {
                return ResourceManager.GetString("RoomStayKey", resourceCulture);
            }
        }
        
        internal static string RoomStayReportKey {
            get {
                return ResourceManager.GetString("RoomStayReportKey", resourceCulture);
            }
        }
        
        internal static string SaleDate {
            get {
                return ResourceManager.GetString("SaleDate", resourceCulture);
            }
        }
        
        internal static string SaleKey {
            get {
                return ResourceManager.GetString("SaleKey", resourceCulture);
            }
        }
        
        internal static string SaleReportsKey {
            get {
                return ResourceManager.GetString("SaleReportsKey", resourceCulture);
            }
        }
        
        internal static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveUnlockKey {
            get {
                return ResourceManager.GetString("SaveUnlockKey", resourceCulture);
            }
        }
        
        internal static string SchemaStayKey {
            get {
                return ResourceManager.GetString("SchemaStayKey", resourceCulture);
            }
        }
        
        internal static string SearchRoomSelectedRooms {
            get {
                return ResourceManager.GetString("SearchRoomSelectedRooms", resourceCulture);
            }
        }
        
        internal static string SearchRoomTitle {
            get {
                return ResourceManager.GetString("SearchRoomTitle", resourceCulture);
            }
        }
        
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        internal static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        internal static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        internal static string ServerInstance {
            get {
                return ResourceManager.GetString("ServerInstance", resourceCulture);
            }
        }
        
        internal static string ShiftReportKey {
            get {
                return ResourceManager.GetString("ShiftReportKey", resourceCulture);
            }
        }
        
        internal static string Shortcut {
            get {
                return ResourceManager.GetString("Shortcut", resourceCulture);
            }
        }
        
        internal static string ShowAllRooms {
            get {
                return ResourceManager.GetString("ShowAllRooms", resourceCulture);
            }
        }
        
        internal static string ShowPrintPreview {
            get {
                return ResourceManager.GetString("ShowPrintPreview", resourceCulture);
            }
        }
        
        internal static string SortNumber {
            get {
                return ResourceManager.GetString("SortNumber", resourceCulture);
            }
        }
        
        internal static string SplashScreenCreateDatabase {
            get {
                return ResourceManager.GetString("SplashScreenCreateDatabase", resourceCulture);
            }
        }
        
        internal static string SplashScreenCreateSchema {
            get {
                return ResourceManager.GetString("SplashScreenCreateSchema", resourceCulture);
            }
        }
        
        internal static string SplashScreenTestDatabaseConnection {
            get {
                return ResourceManager.GetString("SplashScreenTestDatabaseConnection", resourceCulture);
            }
        }
        
        internal static string SplashScreenTestServerConnection {
            get {
                return ResourceManager.GetString("SplashScreenTestServerConnection", resourceCulture);
            }
        }
        
        internal static string StartMeal {
            get {
                return ResourceManager.GetString("StartMeal", resourceCulture);
            }
        }
        
        internal static string StatisticReportKey {
            get {
                return ResourceManager.GetString("StatisticReportKey", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        
        internal static string SuiteReportKey {
            get {
                return ResourceManager.GetString("SuiteReportKey", resourceCulture);
            }
        }
        
        internal static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        internal static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }
        
        internal static string TaxValueKey {
            get {
                return ResourceManager.GetString("TaxValueKey", resourceCulture);
            }
        }
        
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        internal static string TemplateAllowFrom {
            get {
                return ResourceManager.GetString("TemplateAllowFrom", resourceCulture);
            }
        }
        
        internal static string TemplateAllowTo {
            get {
                return ResourceManager.GetString("TemplateAllowTo", resourceCulture);
            }
        }
        
        internal static string TemplateDefaultPriceAfterDates {
            get {
                return ResourceManager.GetString("TemplateDefaultPriceAfterDates", resourceCulture);
            }
        }
        
        internal static string TemplateExtraServiceTitle {
            get {
                return ResourceManager.GetString("TemplateExtraServiceTitle", resourceCulture);
            }
        }
        
        internal static string TemplateLockPrice {
            get {
                return ResourceManager.GetString("TemplateLockPrice", resourceCulture);
            }
        }
        
        internal static string TemplateMeal {
            get {
                return ResourceManager.GetString("TemplateMeal", resourceCulture);
            }
        }
        
        internal static string TemplateMealKey {
            get {
                return ResourceManager.GetString("TemplateMealKey", resourceCulture);
            }
        }
        
        internal static string TemplateName {
            get {
                return ResourceManager.GetString("TemplateName", resourceCulture);
            }
        }
        
        internal static string TemplateReplaceIfNewer {
            get {
                return ResourceManager.GetString("TemplateReplaceIfNewer", resourceCulture);
            }
        }
        
        internal static string TemplateRoomPriceTitle {
            get {
                return ResourceManager.GetString("TemplateRoomPriceTitle", resourceCulture);
            }
        }
        
        internal static string TemplateShortcut {
            get {
                return ResourceManager.GetString("TemplateShortcut", resourceCulture);
            }
        }
        
        internal static string TemplateUseBothDiscount {
            get {
                return ResourceManager.GetString("TemplateUseBothDiscount", resourceCulture);
            }
        }
        
        internal static string TemplateUseCompanyDiscount {
            get {
                return ResourceManager.GetString("TemplateUseCompanyDiscount", resourceCulture);
            }
        }
        
        internal static string TemplateUseDiscountDescription {
            get {
                return ResourceManager.GetString("TemplateUseDiscountDescription", resourceCulture);
            }
        }
        
        internal static string TemplateUseGuestDiscount {
            get {
                return ResourceManager.GetString("TemplateUseGuestDiscount", resourceCulture);
            }
        }
        
        internal static string TestDatabaseConnection {
            get {
                return ResourceManager.GetString("TestDatabaseConnection", resourceCulture);
            }
        }
        
        internal static string TestServerConnection {
            get {
                return ResourceManager.GetString("TestServerConnection", resourceCulture);
            }
        }
        
        internal static string ThemeName {
            get {
                return ResourceManager.GetString("ThemeName", resourceCulture);
            }
        }
        
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        internal static string ToolsKey {
            get {
                return ResourceManager.GetString("ToolsKey", resourceCulture);
            }
        }
        
        internal static string TooltipCreateConnection {
            get {
                return ResourceManager.GetString("TooltipCreateConnection", resourceCulture);
            }
        }
        
        internal static string TooltipUpdateConnection {
            get {
                return ResourceManager.GetString("TooltipUpdateConnection", resourceCulture);
            }
        }
        
        internal static string TrustedConnection {
            get {
                return ResourceManager.GetString("TrustedConnection", resourceCulture);
            }
        }
        
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        internal static string UnitStorageKey {
            get {
                return ResourceManager.GetString("UnitStorageKey", resourceCulture);
            }
        }
        
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        internal static string UserFullName {
            get {
                return ResourceManager.GetString("UserFullName", resourceCulture);
            }
        }
        
        internal static string UserInRolesKey {
            get {
                return ResourceManager.GetString("UserInRolesKey", resourceCulture);
            }
        }
        
        internal static string UserKey {
            get {
                return ResourceManager.GetString("UserKey", resourceCulture);
            }
        }
        
        internal static string UserListViewPrintTitle {
            get {
                return ResourceManager.GetString("UserListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string UserListViewTitle {
            get {
                return ResourceManager.GetString("UserListViewTitle", resourceCulture);
            }
        }
        
        internal static string UserLogin {
            get {
                return ResourceManager.GetString("UserLogin", resourceCulture);
            }
        }
        
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        internal static string UserPassword {
            get {
                return ResourceManager.GetString("UserPassword", resourceCulture);
            }
        }
        
        internal static string UserRoles {
            get {
                return ResourceManager.GetString("UserRoles", resourceCulture);
            }
        }
        
        internal static string UserSettingsWindowTitle {
            get {
                return ResourceManager.GetString("UserSettingsWindowTitle", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string ValueDiscount {
            get {
                return ResourceManager.GetString("ValueDiscount", resourceCulture);
            }
        }
        
        internal static string ValueNet {
            get {
                return ResourceManager.GetString("ValueNet", resourceCulture);
            }
        }
        
        internal static string ValueTax {
            get {
                return ResourceManager.GetString("ValueTax", resourceCulture);
            }
        }
        
        internal static string ValueWithTax {
            get {
                return ResourceManager.GetString("ValueWithTax", resourceCulture);
            }
        }
        
        internal static string Vat {
            get {
                return ResourceManager.GetString("Vat", resourceCulture);
            }
        }
        
        internal static string VatBeginDate {
            get {
                return ResourceManager.GetString("VatBeginDate", resourceCulture);
            }
        }
        
        internal static string VatEndDate {
            get {
                return ResourceManager.GetString("VatEndDate", resourceCulture);
            }
        }
        
        internal static string VatGroup {
            get {
                return ResourceManager.GetString("VatGroup", resourceCulture);
            }
        }
        
        internal static string VatGroupName {
            get {
                return ResourceManager.GetString("VatGroupName", resourceCulture);
            }
        }
        
        internal static string VatRateListViewPrintTitle {
            get {
                return ResourceManager.GetString("VatRateListViewPrintTitle", resourceCulture);
            }
        }
        
        internal static string VatRateListViewTitle {
            get {
                return ResourceManager.GetString("VatRateListViewTitle", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string ViewKey {
            get {
                return ResourceManager.GetString("ViewKey", resourceCulture);
            }
        }
        
        internal static string Website {
            get {
                return ResourceManager.GetString("Website", resourceCulture);
            }
        }
        
        internal static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        internal static string Women {
            get {
                return ResourceManager.GetString("Women", resourceCulture);
            }
        }
        
        internal static string ZipCode {
            get {
                return ResourceManager.GetString("ZipCode", resourceCulture);
            }
        }
    }
}
