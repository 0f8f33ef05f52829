/*
 * Lists diets on top of BaseListViewModel, adding only the delete confirmation text, the delete
 * validator, the service and the edit view name. Unlike the other list view models here, it keeps
 * no service field.
 */
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [CreatePermission(P2PermissionResource.PermissionAddDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddDiet")]
    [UpdatePermission(P2PermissionResource.PermissionEditDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditDiet")]
    [DeletePermission(P2PermissionResource.PermissionDeleteDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteDiet")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewDiet")]
    [ManagementPermission(P2PermissionResource.PermissionManagementDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionManagementDiet")]
    public class DietListViewModel : BaseListViewModel<Diet, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
                // With no selected row the question is an empty string instead of a format with a
                // null item.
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
         
        protected override DeleteValidator<Diet, int> GetDeleteValidator()
        {
            return new DeleteDefaultValidator<Diet, int>();
        }

        protected override BaseService GetService()
        {
            // Each call builds a fresh BookingService over Session, so repeated calls return
            // separate instances.
            return new BookingService(Session);
        }

        /// <summary>
        /// Names the edit view, the same string DietEditViewModel returns.
        /// </summary>
        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.DietEditView"; } }
    }
}
