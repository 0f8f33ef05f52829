/*
 * Backs the product list view. Unlike the other list view models here, it overrides GetItems, so
 * the rows come from PaymentService.GetProducts. The delete question names the selected product,
 * or is empty when nothing is selected. GetDeleteValidator returns null instead of a validator
 * object. The view name points to the product edit view, and the attributes require the product
 * preview, management, create, update and delete permissions.
 */
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The list viewModel for the product
    /// </summary>
    [PreviewPermission(P2PermissionResource.PermissionPreviewProduct, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProduct")]
    [ManagementPermission(P2PermissionResource.PermissionManagementProduct, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionManagementProduct")]
    [CreatePermission(P2PermissionResource.PermissionAddProduct, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddProduct")]
    [UpdatePermission(P2PermissionResource.PermissionEditProduct, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditProduct")]
    [DeletePermission(P2PermissionResource.PermissionDeleteProduct, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProduct")]
    public class ProductListViewModel : BaseListViewModel<Product, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
                // Returns an empty question when nothing is selected, so Name is never read from a
                // null item.
                if (CurrentItem != null)
                    return string.Format(ViewModelRes.ProductDeleteQuestionContent, CurrentItem.Name);

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductDeleteQuestionTitle; }
        }

        protected override DeleteValidator<Product, int> GetDeleteValidator()
        {
            // Returns null, where the payment type and product group list view models return a
            // DeleteDefaultValidator.
            return null;
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            // A new PaymentService is built with the current Session on each call.
            return new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.ProductEditView"; }
        }

        protected override IEnumerable<Product> GetItems()
        {
            // The cast throws InvalidCastException if the inherited Service is not a
            // PaymentService; otherwise the rows come straight from GetProducts.
            return ((PaymentService) Service).GetProducts();
        }
    }
}
