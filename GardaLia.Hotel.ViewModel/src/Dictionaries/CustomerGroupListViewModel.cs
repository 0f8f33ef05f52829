/*
 * Lists customer groups on top of BaseListViewModel. It supplies the confirmation text for
 * deleting the current item, the delete validator, the service and the edit view name. A single
 * PaymentService, built from Session in the constructor, is shared by GetService and the delete
 * validator.
 */
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// Carries the same permissions as the edit view model plus a management permission. Each
    /// permission is tied to the Reception module and a ViewModelRes key.
    /// </summary>
    [CreatePermission(P2PermissionResource.PermissionAddCustomerGroup,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddCustomerGroup")]
    [ManagementPermission(P2PermissionResource.PermissionManagementCustomerGroup,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionManagementCustomerGroup")]
    [UpdatePermission(P2PermissionResource.PermissionEditCustomerGroup,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditCustomerGroup")]
    [DeletePermission(P2PermissionResource.PermissionDeleteCustomerGroup,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteCustomerGroup")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewCustomerGroup,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewCustomerGroup")]
    public class CustomerGroupListViewModel : BaseListViewModel<CustomerGroup, int>
    {
        private readonly PaymentService _paymentService;

        public CustomerGroupListViewModel()
        {
            _paymentService = new PaymentService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // CurrentItem is the selected row. With nothing selected the question is an empty
                // string.
                return CurrentItem != null
                    ? string.Format(ViewModelRes.CustomerGroupDeleteQuestionContent,
                        CurrentItem.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.CustomerGroupDeleteQuestionTitle; }
        }

        protected override DeleteValidator<CustomerGroup, int> GetDeleteValidator()
        {
            // This is the same delete validator type the editor uses, so deleting from the list
            // and from the editor goes through the same checks.
            return new DeleteCustomerGroupValidator(_paymentService);
        }

        protected override BaseService GetService()
        {
            return _paymentService;
        }

        /// <summary>
        /// Names the edit view, the same string the edit view model returns.
        /// </summary>
        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.CustomerGroupEditView"; } }
    }
}
