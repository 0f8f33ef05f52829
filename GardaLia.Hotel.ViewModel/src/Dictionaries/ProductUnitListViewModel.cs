/*
 * Backs the product unit list view with overrides only. These give the base list class a delete
 * question and title, a null delete validator, a PaymentService and the name of the product unit
 * edit view. The delete question names the selected unit, or is empty when no item is selected.
 * Its attributes require the product unit create, delete, management, update and preview
 * permissions in the Dictionaries module.
 */
using GalaSoft.MvvmLight.Command;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The ViewModel for the product unit's list view
    /// </summary>
    [CreatePermission(P2PermissionResource.PermissionAddProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddProductUnit")]
    [DeletePermission(P2PermissionResource.PermissionDeleteProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProductUnit")]
    [ManagementPermission(P2PermissionResource.PermissionManagementProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionManagementProductUnit")]
    [UpdatePermission(P2PermissionResource.PermissionEditProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditProductUnit")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProductUnit")]
    public class ProductUnitListViewModel : BaseListViewModel<ProductUnit, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
								// CurrentItem is read here and again for Name, so both reads must
								// refer to the same selection.
								if ( CurrentItem != null )
									return string.Format( ViewModelRes.ProductUnitDeleteQuestionContent, CurrentItem.Name );

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductUnitDeleteQuestionTitle; }
        }

        protected override DeleteValidator<ProductUnit, int> GetDeleteValidator()
        {
            // Returns null, unlike the payment type and product group list view models, which
            // return a DeleteDefaultValidator.
            return null;
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            // Product units also come through PaymentService, with a new instance created with the
            // current Session on every call.
            return new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            // Names the product unit edit view.
            get { return "DorvoTia.Views.Dictionaries.ProductUnitEditView"; }
        }
    }
}
