namespace GardaLia.Hotel.Dal.Properties {
    
    
    /// <summary>
    ///   Klasa zasobu znacznika o ściśle określonym typie do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą klasy StronglyTypedResourceBuilder
    // narzędzia w rodzaju ResGen lub Visual Studio.
    // Aby dodać lub usunąć składowej, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DalRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DalRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GardaLia.Hotel.Dal.Properties.DalRes", typeof(DalRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccessibilityReportAvailablePercent {
            get {
                return ResourceManager.GetString("AccessibilityReportAvailablePercent", resourceCulture);
            }
        }
        
        internal static string AccessibilityReportAvailableToSell {
            get {
                return ResourceManager.GetString("AccessibilityReportAvailableToSell", resourceCulture);
            }
        }
        
        internal static string AccessibilityReportAvailableTotalLet {
            get {
                return ResourceManager.GetString("AccessibilityReportAvailableTotalLet", resourceCulture);
            }
        }
        
        internal static string AccessibilityReportAvailableTotalOutOfService {
            get {
                return ResourceManager.GetString("AccessibilityReportAvailableTotalOutOfService", resourceCulture);
            }
        }
        
        internal static string AccessibilityReportAvailableTotalRooms {
            get {
                return ResourceManager.GetString("AccessibilityReportAvailableTotalRooms", resourceCulture);
            }
        }
        
        internal static string AdministrationDeleteRoleException {
            get {
                return ResourceManager.GetString("AdministrationDeleteRoleException", resourceCulture);
            }
        }
        
        internal static string AdministrationDeleteUserException {
            get {
                return ResourceManager.GetString("AdministrationDeleteUserException", resourceCulture);
            }
        }
        
        internal static string AdministrationGetBfsRoleException {
            get {
                return ResourceManager.GetString("AdministrationGetBfsRoleException", resourceCulture);
            }
        }
        
        internal static string AdministrationGetBusinessFunctionsException {
            get {
                return ResourceManager.GetString("AdministrationGetBusinessFunctionsException", resourceCulture);
            }
        }
        
        internal static string AdministrationGetRolesException {
            get {
                return ResourceManager.GetString("AdministrationGetRolesException", resourceCulture);
            }
        }
        
        internal static string AdministrationGetUserByIdException {
            get {
                return ResourceManager.GetString("AdministrationGetUserByIdException", resourceCulture);
            }
        }
        
        internal static string AdministrationLoginUserException {
            get {
                return ResourceManager.GetString("AdministrationLoginUserException", resourceCulture);
            }
        }
        
        internal static string AdministrationSaveRoleException {
            get {
                return ResourceManager.GetString("AdministrationSaveRoleException", resourceCulture);
            }
        }
        
        internal static string AdministrationSaveUserExcetpion {
            get {
                return ResourceManager.GetString("AdministrationSaveUserExcetpion", resourceCulture);
            }
        }
        
        internal static string AdministrationUserInRolesException {
            get {
                return ResourceManager.GetString("AdministrationUserInRolesException", resourceCulture);
            }
        }
        
        internal static string BaseProviderGetUniqueLogin {
            get {
                return ResourceManager.GetString("BaseProviderGetUniqueLogin", resourceCulture);
            }
        }
        
        internal static string BaseProviderGetUniqueName {
            get {
                return ResourceManager.GetString("BaseProviderGetUniqueName", resourceCulture);
            }
        }
        
        internal static string BaseProviderGetUniqueShortcut {
            get {
                return ResourceManager.GetString("BaseProviderGetUniqueShortcut", resourceCulture);
            }
        }
        
        internal static string BookingHistoryCreateBooking {
            get {
                return ResourceManager.GetString("BookingHistoryCreateBooking", resourceCulture);
            }
        }
        
        internal static string BookingValidationDateEarlierThenToday {
            get {
                return ResourceManager.GetString("BookingValidationDateEarlierThenToday", resourceCulture);
            }
        }
        
        internal static string BookingValidationInvalidDateBooking {
            get {
                return ResourceManager.GetString("BookingValidationInvalidDateBooking", resourceCulture);
            }
        }
        
        internal static string BookingValidationInvalidDateFailing {
            get {
                return ResourceManager.GetString("BookingValidationInvalidDateFailing", resourceCulture);
            }
        }
        
        internal static string BookingValidationOwnerError {
            get {
                return ResourceManager.GetString("BookingValidationOwnerError", resourceCulture);
            }
        }
        
        internal static string BookingValidationRoomWithoutGuest {
            get {
                return ResourceManager.GetString("BookingValidationRoomWithoutGuest", resourceCulture);
            }
        }
        
        internal static string BookingValidationSelectionOwnerError {
            get {
                return ResourceManager.GetString("BookingValidationSelectionOwnerError", resourceCulture);
            }
        }
        
        internal static string BuildingNameNotEmpty {
            get {
                return ResourceManager.GetString("BuildingNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string CacheRefreshException {
            get {
                return ResourceManager.GetString("CacheRefreshException", resourceCulture);
            }
        }
        
        internal static string CannotDeleteBuildingWithRooms {
            get {
                return ResourceManager.GetString("CannotDeleteBuildingWithRooms", resourceCulture);
            }
        }
        
        internal static string CannotSaveBookingWithoutCustomer {
            get {
                return ResourceManager.GetString("CannotSaveBookingWithoutCustomer", resourceCulture);
            }
        }
        
        internal static string ChangeRoomException {
            get {
                return ResourceManager.GetString("ChangeRoomException", resourceCulture);
            }
        }
        
        internal static string CompanyDeleteHasGuests {
            get {
                return ResourceManager.GetString("CompanyDeleteHasGuests", resourceCulture);
            }
        }
        
        internal static string CompanyFullNameEmpty {
            get {
                return ResourceManager.GetString("CompanyFullNameEmpty", resourceCulture);
            }
        }
        
        internal static string CompanyGroupEmpty {
            get {
                return ResourceManager.GetString("CompanyGroupEmpty", resourceCulture);
            }
        }
        
        internal static string CostExtraServicePrice {
            get {
                return ResourceManager.GetString("CostExtraServicePrice", resourceCulture);
            }
        }
        
        internal static string CostFeedingPrice {
            get {
                return ResourceManager.GetString("CostFeedingPrice", resourceCulture);
            }
        }
        
        internal static string CostOthersPrice {
            get {
                return ResourceManager.GetString("CostOthersPrice", resourceCulture);
            }
        }
        
        internal static string CostStayPrice {
            get {
                return ResourceManager.GetString("CostStayPrice", resourceCulture);
            }
        }
        
        internal static string DefaultObjectNotAssinged {
            get {
                return ResourceManager.GetString("DefaultObjectNotAssinged", resourceCulture);
            }
        }
        
        internal static string DeleteBookingConfrimTypeInReservation {
            get {
                return ResourceManager.GetString("DeleteBookingConfrimTypeInReservation", resourceCulture);
            }
        }
        
        internal static string DeleteBookingValidationFailed {
            get {
                return ResourceManager.GetString("DeleteBookingValidationFailed", resourceCulture);
            }
        }
        
        internal static string DeleteCustomerGroupNotEmpty {
            get {
                return ResourceManager.GetString("DeleteCustomerGroupNotEmpty", resourceCulture);
            }
        }
        
        internal static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        internal static string DeleteNationalityHasGuest {
            get {
                return ResourceManager.GetString("DeleteNationalityHasGuest", resourceCulture);
            }
        }
        
        internal static string DeleteObjectException {
            get {
                return ResourceManager.GetString("DeleteObjectException", resourceCulture);
            }
        }
        
        internal static string DeleteProductGroupWithProducts {
            get {
                return ResourceManager.GetString("DeleteProductGroupWithProducts", resourceCulture);
            }
        }
        
        internal static string DeleteRelatedItemException {
            get {
                return ResourceManager.GetString("DeleteRelatedItemException", resourceCulture);
            }
        }
        
        internal static string DeleteRoomAttributeAssingedRoom {
            get {
                return ResourceManager.GetString("DeleteRoomAttributeAssingedRoom", resourceCulture);
            }
        }
        
        internal static string DictionaryGetCultureByIdException {
            get {
                return ResourceManager.GetString("DictionaryGetCultureByIdException", resourceCulture);
            }
        }
        
        internal static string DictionaryGetThemeByIdException {
            get {
                return ResourceManager.GetString("DictionaryGetThemeByIdException", resourceCulture);
            }
        }
        
        internal static string DietNameNotEmpty {
            get {
                return ResourceManager.GetString("DietNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string DietShortcutNotEmpty {
            get {
                return ResourceManager.GetString("DietShortcutNotEmpty", resourceCulture);
            }
        }
        
        internal static string ExtraRoomNotEmpty {
            get {
                return ResourceManager.GetString("ExtraRoomNotEmpty", resourceCulture);
            }
        }
        
        internal static string ExtraServiceNameNotEmpty {
            get {
                return ResourceManager.GetString("ExtraServiceNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string ExtraServicePriceWithNullProduct {
            get {
                return ResourceManager.GetString("ExtraServicePriceWithNullProduct", resourceCulture);
            }
        }
        
        internal static string FieldNameConfirmDate {
            get {
                return ResourceManager.GetString("FieldNameConfirmDate", resourceCulture);
            }
        }
        
        internal static string FieldNameConfirmType {
            get {
                return ResourceManager.GetString("FieldNameConfirmType", resourceCulture);
            }
        }
        
        internal static string FieldNameContact {
            get {
                return ResourceManager.GetString("FieldNameContact", resourceCulture);
            }
        }
        
        internal static string FieldNameCustomerName {
            get {
                return ResourceManager.GetString("FieldNameCustomerName", resourceCulture);
            }
        }
        
        internal static string FieldNameDescription {
            get {
                return ResourceManager.GetString("FieldNameDescription", resourceCulture);
            }
        }
        
        internal static string FieldNameGroupName {
            get {
                return ResourceManager.GetString("FieldNameGroupName", resourceCulture);
            }
        }
        
        internal static string FieldNamePayerType {
            get {
                return ResourceManager.GetString("FieldNamePayerType", resourceCulture);
            }
        }
        
        internal static string GetDefaultObjectException {
            get {
                return ResourceManager.GetString("GetDefaultObjectException", resourceCulture);
            }
        }
        
        internal static string GetObjectException {
            get {
                return ResourceManager.GetString("GetObjectException", resourceCulture);
            }
        }
        
        internal static string GuestGroupEmpty {
            get {
                return ResourceManager.GetString("GuestGroupEmpty", resourceCulture);
            }
        }
        
        internal static string GuestLastNameEmpty {
            get {
                return ResourceManager.GetString("GuestLastNameEmpty", resourceCulture);
            }
        }
        
        internal static string GuestNationalityEmpty {
            get {
                return ResourceManager.GetString("GuestNationalityEmpty", resourceCulture);
            }
        }
        
        internal static string InvalidBirthDayMinDateTime {
            get {
                return ResourceManager.GetString("InvalidBirthDayMinDateTime", resourceCulture);
            }
        }
        
        internal static string InvalidEditedDayMinDateTime {
            get {
                return ResourceManager.GetString("InvalidEditedDayMinDateTime", resourceCulture);
            }
        }
        
        internal static string InvalidEmailAddress {
            get {
                return ResourceManager.GetString("InvalidEmailAddress", resourceCulture);
            }
        }
        
        internal static string InvalidExpireDayMinDateTime {
            get {
                return ResourceManager.GetString("InvalidExpireDayMinDateTime", resourceCulture);
            }
        }
        
        internal static string InvalidPeselFormat {
            get {
                return ResourceManager.GetString("InvalidPeselFormat", resourceCulture);
            }
        }
        
        internal static string InvoiceValidationInvalidPrice {
            get {
                return ResourceManager.GetString("InvoiceValidationInvalidPrice", resourceCulture);
            }
        }
        
        internal static string InvoiceValidationInvalidQuantity {
            get {
                return ResourceManager.GetString("InvoiceValidationInvalidQuantity", resourceCulture);
            }
        }
        
        internal static string InvoiceValidationNoCustomer {
            get {
                return ResourceManager.GetString("InvoiceValidationNoCustomer", resourceCulture);
            }
        }
        
        internal static string InvoiceValidationNoLines {
            get {
                return ResourceManager.GetString("InvoiceValidationNoLines", resourceCulture);
            }
        }
        
        internal static string InvoiceValidationNoPaymentForm {
            get {
                return ResourceManager.GetString("InvoiceValidationNoPaymentForm", resourceCulture);
            }
        }
        
        internal static string MealNameNotEmpty {
            get {
                return ResourceManager.GetString("MealNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string MealPriceDietDuplicate {
            get {
                return ResourceManager.GetString("MealPriceDietDuplicate", resourceCulture);
            }
        }
        
        internal static string MealPriceDietNotAssigned {
            get {
                return ResourceManager.GetString("MealPriceDietNotAssigned", resourceCulture);
            }
        }
        
        internal static string MealPriceProductNotAssinged {
            get {
                return ResourceManager.GetString("MealPriceProductNotAssinged", resourceCulture);
            }
        }
        
        internal static string MealPriceWithNullProduct {
            get {
                return ResourceManager.GetString("MealPriceWithNullProduct", resourceCulture);
            }
        }
        
        internal static string MealShortcutNotEmpty {
            get {
                return ResourceManager.GetString("MealShortcutNotEmpty", resourceCulture);
            }
        }
        
        internal static string NationalityNameEmpty {
            get {
                return ResourceManager.GetString("NationalityNameEmpty", resourceCulture);
            }
        }
        
        internal static string NationalityShortcutEmpty {
            get {
                return ResourceManager.GetString("NationalityShortcutEmpty", resourceCulture);
            }
        }
        
        internal static string PaymentTypeNotEmpty {
            get {
                return ResourceManager.GetString("PaymentTypeNotEmpty", resourceCulture);
            }
        }
        
        internal static string PerDay {
            get {
                return ResourceManager.GetString("PerDay", resourceCulture);
            }
        }
        
        internal static string PerDayPerson {
            get {
                return ResourceManager.GetString("PerDayPerson", resourceCulture);
            }
        }
        
        internal static string PerStay {
            get {
                return ResourceManager.GetString("PerStay", resourceCulture);
            }
        }
        
        internal static string PerStayPerson {
            get {
                return ResourceManager.GetString("PerStayPerson", resourceCulture);
            }
        }
        
        internal static string ProductNameNotEmpty {
            get {
                return ResourceManager.GetString("ProductNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string ProductUnitNameNotEmpty {
            get {
                return ResourceManager.GetString("ProductUnitNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string ProductUnitShortcutNotEmpty {
            get {
                return ResourceManager.GetString("ProductUnitShortcutNotEmpty", resourceCulture);
            }
        }
        
        internal static string ProductWithoutGroup {
            get {
                return ResourceManager.GetString("ProductWithoutGroup", resourceCulture);
            }
        }
        
        internal static string ProductWithoutUnit {
            get {
                return ResourceManager.GetString("ProductWithoutUnit", resourceCulture);
            }
        }
        
        internal static string ProductWithoutVAT {
            get {
                return ResourceManager.GetString("ProductWithoutVAT", resourceCulture);
            }
        }
        
        internal static string RoomDeleteIsUsed {
            get {
                return ResourceManager.GetString("RoomDeleteIsUsed", resourceCulture);
            }
        }
        
        internal static string RoomFailingCoverOtherBooking {
            get {
                return ResourceManager.GetString("RoomFailingCoverOtherBooking", resourceCulture);
            }
        }
        
        internal static string RoomFailingCoverOtherFailing {
            get {
                return ResourceManager.GetString("RoomFailingCoverOtherFailing", resourceCulture);
            }
        }
        
        internal static string RoomFailingCreateDateLessThenEndDate {
            get {
                return ResourceManager.GetString("RoomFailingCreateDateLessThenEndDate", resourceCulture);
            }
        }
        
        internal static string RoomFailingNoEndDate {
            get {
                return ResourceManager.GetString("RoomFailingNoEndDate", resourceCulture);
            }
        }
        
        internal static string RoomFailingNoRoom {
            get {
                return ResourceManager.GetString("RoomFailingNoRoom", resourceCulture);
            }
        }
        
        internal static string RoomNameEmpty {
            get {
                return ResourceManager.GetString("RoomNameEmpty", resourceCulture);
            }
        }
        
        internal static string RoomNumberDuplicate {
            get {
                return ResourceManager.GetString("RoomNumberDuplicate", resourceCulture);
            }
        }
        
        internal static string RoomStandardBedsEqualZero {
            get {
                return ResourceManager.GetString("RoomStandardBedsEqualZero", resourceCulture);
            }
        }
        
        internal static string RoomStandardDeleteContainsRooms {
            get {
                return ResourceManager.GetString("RoomStandardDeleteContainsRooms", resourceCulture);
            }
        }
        
        internal static string RoomStandardEmptyName {
            get {
                return ResourceManager.GetString("RoomStandardEmptyName", resourceCulture);
            }
        }
        
        internal static string RoomStandardEmptyShortcut {
            get {
                return ResourceManager.GetString("RoomStandardEmptyShortcut", resourceCulture);
            }
        }
        
        internal static string RoomStatusBroken {
            get {
                return ResourceManager.GetString("RoomStatusBroken", resourceCulture);
            }
        }
        
        internal static string RoomStatusDirty {
            get {
                return ResourceManager.GetString("RoomStatusDirty", resourceCulture);
            }
        }
        
        internal static string RoomStatusNameNotEmpty {
            get {
                return ResourceManager.GetString("RoomStatusNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string RoomStatusShortcutNotEmpty {
            get {
                return ResourceManager.GetString("RoomStatusShortcutNotEmpty", resourceCulture);
            }
        }
        
        internal static string RoomWithoutStandard {
            get {
                return ResourceManager.GetString("RoomWithoutStandard", resourceCulture);
            }
        }
        
        internal static string SaveObjectException {
            get {
                return ResourceManager.GetString("SaveObjectException", resourceCulture);
            }
        }
        
        internal static string SessionException {
            get {
                return ResourceManager.GetString("SessionException", resourceCulture);
            }
        }
        
        internal static string TemplateDeleteContainsBookings {
            get {
                return ResourceManager.GetString("TemplateDeleteContainsBookings", resourceCulture);
            }
        }
        
        internal static string TemplateExtraServiceWitMinusAmount {
            get {
                return ResourceManager.GetString("TemplateExtraServiceWitMinusAmount", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderAllowDateLessThen {
            get {
                return ResourceManager.GetString("TemplateHeaderAllowDateLessThen", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderAllowFromDate {
            get {
                return ResourceManager.GetString("TemplateHeaderAllowFromDate", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderAllowToDate {
            get {
                return ResourceManager.GetString("TemplateHeaderAllowToDate", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderDefaultDuplicate {
            get {
                return ResourceManager.GetString("TemplateHeaderDefaultDuplicate", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderNameEmpty {
            get {
                return ResourceManager.GetString("TemplateHeaderNameEmpty", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderNotAssingedProducts {
            get {
                return ResourceManager.GetString("TemplateHeaderNotAssingedProducts", resourceCulture);
            }
        }
        
        internal static string TemplateHeaderShortcutEmpty {
            get {
                return ResourceManager.GetString("TemplateHeaderShortcutEmpty", resourceCulture);
            }
        }
        
        internal static string TemplateMealNameNotEmpty {
            get {
                return ResourceManager.GetString("TemplateMealNameNotEmpty", resourceCulture);
            }
        }
        
        internal static string TemplateMealNoMealsAssigned {
            get {
                return ResourceManager.GetString("TemplateMealNoMealsAssigned", resourceCulture);
            }
        }
        
        internal static string TraceCreatePaymentType {
            get {
                return ResourceManager.GetString("TraceCreatePaymentType", resourceCulture);
            }
        }
        
        internal static string TraceCreateProduct {
            get {
                return ResourceManager.GetString("TraceCreateProduct", resourceCulture);
            }
        }
        
        internal static string TraceCreateProductGroup {
            get {
                return ResourceManager.GetString("TraceCreateProductGroup", resourceCulture);
            }
        }
        
        internal static string TraceCreateProductUnit {
            get {
                return ResourceManager.GetString("TraceCreateProductUnit", resourceCulture);
            }
        }
        
        internal static string TraceCreateRole {
            get {
                return ResourceManager.GetString("TraceCreateRole", resourceCulture);
            }
        }
        
        internal static string TraceCreateUser {
            get {
                return ResourceManager.GetString("TraceCreateUser", resourceCulture);
            }
        }
        
        internal static string TraceCreateVatRate {
            get {
                return ResourceManager.GetString("TraceCreateVatRate", resourceCulture);
            }
        }
        
        internal static string TraceDeleteCompany {
            get {
                return ResourceManager.GetString("TraceDeleteCompany", resourceCulture);
            }
        }
        
        internal static string TraceDeletePaymentType {
            get {
                return ResourceManager.GetString("TraceDeletePaymentType", resourceCulture);
            }
        }
        
        internal static string TraceDeleteProduct {
            get {
                return ResourceManager.GetString("TraceDeleteProduct", resourceCulture);
            }
        }
        
        internal static string TraceDeleteProductGroup {
            get {
                return ResourceManager.GetString("TraceDeleteProductGroup", resourceCulture);
            }
        }
        
        internal static string TraceDeleteProductUnit {
            get {
                return ResourceManager.GetString("TraceDeleteProductUnit", resourceCulture);
            }
        }
        
        internal static string TraceDeleteRole {
            get {
                return ResourceManager.GetString("TraceDeleteRole", resourceCulture);
            }
        }
        
        internal static string TraceDeleteUser {
            get {
                return ResourceManager.GetString("TraceDeleteUser", resourceCulture);
            }
        }
        
        internal static string TraceDeleteVatRate {
            get {
                return ResourceManager.GetString("TraceDeleteVatRate", resourceCulture);
            }
        }
        
        internal static string TraceGetUserLists {
            get {
                return ResourceManager.GetString("TraceGetUserLists", resourceCulture);
            }
        }
        
        internal static string TraceUpdatePaymentType {
            get {
                return ResourceManager.GetString("TraceUpdatePaymentType", resourceCulture);
            }
        }
        
        internal static string TraceUpdateProduct {
            get {
                return ResourceManager.GetString("TraceUpdateProduct", resourceCulture);
            }
        }
        
        internal static string TraceUpdateProductGroup {
            get {
                return ResourceManager.GetString("TraceUpdateProductGroup", resourceCulture);
            }
        }
        
        internal static string TraceUpdateProductUnit {
            get {
                return ResourceManager.GetString("TraceUpdateProductUnit", resourceCulture);
            }
        }
        
        internal static string TraceUpdateRole {
            get {
                return ResourceManager.GetString("TraceUpdateRole", resourceCulture);
            }
        }
        
        internal static string TraceUpdateUser {
            get {
                return ResourceManager.GetString("TraceUpdateUser", resourceCulture);
            }
        }
        
        internal static string TraceUpdateVatRate {
            get {
                return ResourceManager.GetString("TraceUpdateVatRate", resourceCulture);
            }
        }
        
        internal static string TraceUserLogged {
            get {
                return ResourceManager.GetString("TraceUserLogged", resourceCulture);
            }
        }
        
        internal static string TraceUserLoggedInactiveAccount {
            get {
                return ResourceManager.GetString("TraceUserLoggedInactiveAccount", resourceCulture);
            }
        }
        
        internal static string TraceUserName {
            get {
                return ResourceManager.GetString("TraceUserName", resourceCulture);
            }
        }
        
        internal static string UserDeleteCurrentLoggedException {
            get {
                return ResourceManager.GetString("UserDeleteCurrentLoggedException", resourceCulture);
            }
        }
        
        internal static string UserGetListException {
            get {
                return ResourceManager.GetString("UserGetListException", resourceCulture);
            }
        }
        
        internal static string VatRateDateFromNotEmpty {
            get {
                return ResourceManager.GetString("VatRateDateFromNotEmpty", resourceCulture);
            }
        }
        
        internal static string VatRateDateToLessThenFrom {
            get {
                return ResourceManager.GetString("VatRateDateToLessThenFrom", resourceCulture);
            }
        }
        
        internal static string VatRateDateToNotEmpty {
            get {
                return ResourceManager.GetString("VatRateDateToNotEmpty", resourceCulture);
            }
        }
        
        internal static string VatRateGroupExistsInDate {
            get {
                return ResourceManager.GetString("VatRateGroupExistsInDate", resourceCulture);
            }
        }
        
        internal static string VatRateGroupNotEmpty {
            get {
                return ResourceManager.GetString("VatRateGroupNotEmpty", resourceCulture);
            }
        }
        
        internal static string VatRateNameNotEmpty {
            get {
                return ResourceManager.GetString("VatRateNameNotEmpty", resourceCulture);
            }
        }
    }
}
