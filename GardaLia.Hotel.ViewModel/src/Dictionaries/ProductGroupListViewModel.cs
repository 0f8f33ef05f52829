/*
 * Backs the product group list view with overrides only. These supply the delete question and
 * title, a delete validator, a data service and the name of the product group edit view. The
 * delete question names the selected group, or is empty when none is selected. Its attributes
 * require the product group management, preview, create, update and delete permissions in the
 * Dictionaries module.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The ViewModel for the product group's list view
    /// </summary>
    [ManagementPermission(P2PermissionResource.PermissionManagementProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes),
        "PermissionManagementProductGroup")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProductGroup")]
    [CreatePermission(P2PermissionResource.PermissionAddProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddProductGroup")]
    [UpdatePermission(P2PermissionResource.PermissionEditProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditProductGroup")]
    [DeletePermission(P2PermissionResource.PermissionDeleteProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProductGroup")]
    public class ProductGroupListViewModel : BaseListViewModel<ProductGroup, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
                // CurrentItem is read twice, once for this check and once for Name, so both reads
                // must see the same selection.
                if (CurrentItem != null)
                    return string.Format(ViewModelRes.ProductGroupDeleteQuestionContent, CurrentItem.Name);

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductGroupDeleteQuestionTitle; }
        }

        protected override DeleteValidator<ProductGroup, int> GetDeleteValidator()
        {
            // A fresh validator instance is returned on each call.
            return new DeleteDefaultValidator<ProductGroup, int>();
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            // Product groups are served by PaymentService here too, with a new instance and the
            // current Session on each call.
            return new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            // Same string as in the product group edit view model.
            get { return "DorvoTia.Views.Dictionaries.ProductGroupEditView"; }
        }
    }
}
