/*
 * Fixed integer ids for permission checks. PermissionModule names the module groups, and
 * P2PermissionResource the method ids within them. Method ids come in runs of five consecutive
 * values per entity, in the order add, edit, delete, preview, management. For example, product
 * group runs from 12 to 16 and diet from 58 to 62. Because these are constants, callers in other
 * assemblies compile the values in, so changing one means rebuilding each of them.
 */
namespace GardaLia.Hotel.ViewModel
{
    /// <summary>
    /// Permission groups: the module ids that InstallDatabase names (1 administration, 2 dictionaries, 3 reception and bookings).
    /// </summary>
    public static class PermissionModule
    {
        /// <summary>
        /// Module 1 has no constant here; only these two groups are named.
        /// </summary>
        public const int Dictionaries = 2;

        public const int Reception = 3;
    }

    /// <summary>
    /// Method ids of the permissions not given as numbers, each named by its ViewModelRes text key; unique across all view models.
    /// </summary>
    public static class P2PermissionResource
    {
        /// <summary>
        /// A new entity's run keeps this add, edit, delete, preview, management order over five
        /// consecutive values.
        /// </summary>
        public const int PermissionAddProductGroup = 12;
        public const int PermissionEditProductGroup = 13;
        public const int PermissionDeleteProductGroup = 14;
        public const int PermissionPreviewProductGroup = 15;
        public const int PermissionManagementProductGroup = 16;
        public const int PermissionAddProductUnit = 17;
        public const int PermissionEditProductUnit = 18;
        public const int PermissionDeleteProductUnit = 19;
        public const int PermissionPreviewProductUnit = 20;
        public const int PermissionManagementProductUnit = 21;
        public const int PermissionAddProduct = 22;
        public const int PermissionEditProduct = 23;
        public const int PermissionDeleteProduct = 24;
        public const int PermissionPreviewProduct = 25;
        public const int PermissionManagementProduct = 26;
        public const int PermissionAddPaymentForm = 27;
        public const int PermissionEditPaymentForm = 28;
        public const int PermissionDeletePaymentForm = 29;
        public const int PermissionPreviewPaymentForm = 30;
        public const int PermissionManagementPaymentForm = 31;
        public const int PermissionAddMeal = 32;
        public const int PermissionEditMeal = 33;
        public const int PermissionDeleteMeal = 34;
        public const int PermissionPreviewMeal = 35;
        public const int PermissionManagementMeal = 36;
        public const int PermissionAddNationality = 37;
        public const int PermissionEditNationality = 38;
        public const int PermissionDeleteNationality = 39;
        public const int PermissionPreviewNationality = 40;
        public const int PermissionManagementNationality = 41;
        /// <summary>
        /// The values jump from 41 to 53 here. A value in such a gap is not free just because this
        /// list skips it, since ids stay unique across every view model.
        /// </summary>
        public const int PermissionAddCustomerGroup = 53;
        public const int PermissionEditCustomerGroup = 54;
        public const int PermissionDeleteCustomerGroup = 55;
        public const int PermissionPreviewCustomerGroup = 56;
        public const int PermissionManagementCustomerGroup = 57;
        public const int PermissionAddDiet = 58;
        public const int PermissionEditDiet = 59;
        public const int PermissionDeleteDiet = 60;
        public const int PermissionPreviewDiet = 61;
        public const int PermissionManagementDiet = 62;
        public const int PermissionAddExtraService = 84;
        public const int PermissionEditExtraService = 85;
        public const int PermissionDeleteExtraService = 86;
        public const int PermissionPreviewExtraService = 87;
        public const int PermissionManagementExtraService = 88;
        /// <summary>
        /// Room status has only a management id, with no add, edit, delete or preview ids beside
        /// it.
        /// </summary>
        public const int PermissionManagementRoomStatus = 99;
        public const int PermissionAddRoomStatusDefinition = 108;
        public const int PermissionEditRoomStatusDefinition = 109;
        public const int PermissionDeleteRoomStatusDefinition = 110;
        public const int PermissionPreviewRoomStatusDefinition = 111;
        /// <summary>
        /// The list ends at 112. A new id has to be checked against the ids of every view model,
        /// not just against this list.
        /// </summary>
        public const int PermissionManagementRoomStatusDefinition = 112;
    }
}
