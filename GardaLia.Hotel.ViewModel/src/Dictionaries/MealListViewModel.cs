/*
 * Lists meals for the Reception module, gated by separate preview, management, create, update and
 * delete permissions. It supplies the delete confirmation text, a plain generic delete validator
 * and the booking service, and names the meal edit view used to open a row.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [PreviewPermission(P2PermissionResource.PermissionPreviewMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewMeal")]
    [ManagementPermission(P2PermissionResource.PermissionManagementMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionManagementMeal")]
    [CreatePermission(P2PermissionResource.PermissionAddMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddMeal")]
    [UpdatePermission(P2PermissionResource.PermissionEditMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditMeal")]
    [DeletePermission(P2PermissionResource.PermissionDeleteMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteMeal")]
    public class MealListViewModel : BaseListViewModel<Meal, int>
    {
        

        /// <summary>
        /// Uses the row selected in the list; empty when no row is selected.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get { return CurrentItem != null ? string.Format(ViewModelRes.MealDeleteQuestionContent, CurrentItem.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.MealDeleteQuestionTitle; }
        }

        protected override DeleteValidator<Meal, int> GetDeleteValidator()
        {
            return new DeleteValidator<Meal, int>();
        }


        /// <summary>
        /// Each call creates a new BookingService over Session instead of keeping one.
        /// </summary>
        protected override BaseService GetService()
        {
            return new BookingService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.MealEditView"; }
        }
    }
}
