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
    [PreviewPermission((int)RightsLabels.PreviewProduct, (int)RightsCategories.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProduct")]
    [ManagementPermission((int)RightsLabels.ManagementProduct, (int)RightsCategories.Dictionaries, typeof(ViewModelRes), "PermissionManagementProduct")]
    [CreatePermission((int)RightsLabels.AddProduct, (int)RightsCategories.Dictionaries, typeof(ViewModelRes), "PermissionAddProduct")]
    [UpdatePermission((int)RightsLabels.EditProduct, (int)RightsCategories.Dictionaries, typeof(ViewModelRes), "PermissionEditProduct")]
    [DeletePermission((int)RightsLabels.DeleteProduct, (int)RightsCategories.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProduct")]
    public class ProductListViewModel : BaseListViewModel<Product, int>
    {
        /// <summary>
        /// Falls back to an empty string when no product is selected.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get
            {
                if (CurrentItem != null)
                    return string.Format(ViewModelRes.ProductDeleteQuestionContent, CurrentItem.Name);

                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductDeleteQuestionTitle; }
        }

        /// <summary>
        /// Returns no delete validator, unlike payment types and product groups, which use the
        /// default-entry rule.
        /// </summary>
        protected override DeleteValidator<Product, int> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            // Every call makes a new service on the list's Session, so each Service read may be a
            // different instance.
            return new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.ProductEditView"; }
        }

        /// <summary>
        /// The list is filled by GetProducts instead of the base loading.
        /// </summary>
        protected override IEnumerable<Product> GetItems()
        {
            // The cast holds only while GetService returns a PaymentService.
            return ((PaymentService) Service).GetProducts();
        }
    }
}
