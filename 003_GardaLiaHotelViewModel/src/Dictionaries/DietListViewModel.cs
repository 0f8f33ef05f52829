using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// List screen for meal plans; it adds the Management permission to the item permissions.
    /// </summary>
    [CreatePermission((int) SecurityOptions.Diet + (int) SecurityOptionValues.Add,
        (int) SecurityRoles.Reception, typeof(ViewModelRes), "PermissionAddDiet")]
    [UpdatePermission((int) SecurityOptions.Diet + (int) SecurityOptionValues.Edit,
        (int) SecurityRoles.Reception, typeof(ViewModelRes), "PermissionEditDiet")]
    [DeletePermission((int) SecurityOptions.Diet + (int) SecurityOptionValues.Delete,
        (int) SecurityRoles.Reception, typeof(ViewModelRes), "PermissionDeleteDiet")]
    [PreviewPermission((int) SecurityOptions.Diet + (int) SecurityOptionValues.Preview,
        (int) SecurityRoles.Reception, typeof(ViewModelRes), "PermissionPreviewDiet")]
    [ManagementPermission((int) SecurityOptions.Diet + (int) SecurityOptionValues.Manager,
        (int) SecurityRoles.Reception, typeof(ViewModelRes), "PermissionManagementDiet")]
    public class DietListViewModel : BaseListViewModel<Diet, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
                return CurrentItem != null
                    ? string.Format(ViewModelRes.DietDeleteQuestionContent,
                        CurrentItem.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.DietDeleteQuestionTitle; }
        }
         
        /// <summary>
        /// Uses the same generic delete validator as the edit screen.
        /// </summary>
        protected override DeleteValidator<Diet, int> GetDeleteValidator()
        {
            return new DeleteDefaultValidator<Diet, int>();
        }

        /// <summary>
        /// Returns a new BookingService on every call, each one bound to this view model's Session.
        /// </summary>
        protected override BaseService GetService()
        {
            return new BookingService(Session);
        }

        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.DietEditView"; } }
    }
}
