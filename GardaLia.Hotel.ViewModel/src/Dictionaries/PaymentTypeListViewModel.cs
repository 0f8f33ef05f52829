/*
 * Backs the payment type list view with overrides only. These give the base list class its delete
 * question and title, a delete validator, a data service and the name of the edit view to open.
 * The delete question is built from the selected item. The class carries the same four
 * payment-form permissions as the edit view model, plus a management permission.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The ViewModel for the payment type's list view
    /// </summary>
    [PreviewPermission(P2PermissionResource.PermissionPreviewPaymentForm, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionPreviewPaymentForm")]
    [DeletePermission(P2PermissionResource.PermissionDeletePaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeletePaymentForm")]
    [CreatePermission(P2PermissionResource.PermissionAddPaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddPaymentForm")]
    [UpdatePermission(P2PermissionResource.PermissionEditPaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditPaymentForm")]
    [ManagementPermission(P2PermissionResource.PermissionManagementPaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionManagementPaymentForm")]
    public class PaymentTypeListViewModel : BaseListViewModel<PaymentType, int>
    {
        protected override string DeleteQuestionContnet
        {
            get
            {
                // CurrentItem is read once into a local, so the null check and the Name read use
                // the same item.
                var currentItem = CurrentItem;
                if (currentItem != null)
                    return string.Format(ViewModelRes.PaymentTypeDeleteQuestionContent, currentItem.Name);

                // With nothing selected, the question is an empty string rather than a formatted
                // one.
                return string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.PaymentTypeDeleteQuestionTitle; }
        }

        protected override DeleteValidator<PaymentType, int> GetDeleteValidator()
        {
            return new DeleteDefaultValidator<PaymentType, int>();
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            // A new PaymentService is created with the current Session on every call, whereas the
            // edit view model keeps a single instance.
            return new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            // Matches the string in the payment type edit view model, so both point to the same
            // view.
            get { return "DorvoTia.Views.Dictionaries.PaymentTypeEditView"; }
        }
    }
}
