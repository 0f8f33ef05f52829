/*
 * Edits a single customer group. Name, Description and IsDefault are bindable properties that
 * write straight through to Model and raise change notifications. One PaymentService, built in the
 * constructor from the base class Session, backs the whole editor. The base class gets it from
 * GetService, both the field validator and the delete validator are built over it, and create and
 * update both save through it. The base class supplies the Model and the view mode, and it calls
 * SetUpModel, CreateModel and UpdateModel.
 */
using System;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.EventArguments;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [PreviewPermission(P2PermissionResource.PermissionPreviewCustomerGroup,
            PermissionModule.Reception, typeof (ViewModelRes), "PermissionPreviewCustomerGroup")]
    [DeletePermission(P2PermissionResource.PermissionDeleteCustomerGroup,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionDeleteCustomerGroup")]
    [CreatePermission(P2PermissionResource.PermissionAddCustomerGroup,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionAddCustomerGroup")]
    [UpdatePermission(P2PermissionResource.PermissionEditCustomerGroup,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionEditCustomerGroup")]
    public class CustomerGroupEditViewModel : BaseDefaultPropertyViewModel<CustomerGroup>
    {
        /// <summary>
        /// Created once per view model, so validation, delete checks and saving all run against the
        /// same Session.
        /// </summary>
        private readonly PaymentService _paymentService;

        public CustomerGroupEditViewModel()
        {
            // Session comes from the base class and must already be usable here, because the
            // service is built during construction.
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.CustomerGroupEditView"; }
        }

        public string Name
        {
            get { return Model.Name;}
            set
            {
                Model.Name = value;
                RaisePropertyChanged(() => Name);

            }
        }

        public bool IsDefault
        {
            get { return Model.IsDefault; }
            set
            {
                Model.IsDefault = value;
                RaisePropertyChanged(() => IsDefault);
            }
        }

        public string Description
        {
            get { return Model.Description; }
            set
            {
                Model.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Model.Name is placed into the resource format string. With no Model the question
                // is an empty string rather than an exception.
                return Model != null
                    ? string.Format(ViewModelRes.CustomerGroupDeleteQuestionContent,
                        Model.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.CustomerGroupDeleteQuestionTitle; }
        }

        protected override AbstractValidator<CustomerGroup> Validator
        {
            get
            {
                // The service is cast to IUniqueNameService, so the getter throws
                // InvalidCastException unless PaymentService implements that interface. A new
                // validator is built on every read.
                return new CustomerGroupValidator((IUniqueNameService)_paymentService);
            }
        }

        protected override DeleteValidator<CustomerGroup, int> GetDeleteValidator()
        {
            return new DeleteCustomerGroupValidator(_paymentService);
        }

        protected override BaseService GetService()
        {
            return _paymentService;
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create picks the new-item title. If that resource is empty, IsNullOrEmpty lets
            // Create fall through to the update title, because the mode is not Preview. Preview
            // gives the preview title, and any other mode gives the update title.
            var title = viewMode == ViewMode.Create ?
                ViewModelRes.CustomerGroupEditViewNewTitle : String.Empty;
            if (String.IsNullOrEmpty(title))
                title = viewMode == ViewMode.Preview
                            ? ViewModelRes.CustomerGroupEditViewPreviewTitle
                            : ViewModelRes.CustomerGroupEditViewUpdateTitle;
            return title;
        }

        protected override void SetUpModel(CustomerGroup model)
        {
            // Assigning through the properties rather than Model fields raises a change
            // notification for each bound control.
            Name = model.Name;
            Description = model.Description;
            IsDefault = model.IsDefault;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update share SaveOrUpdateCustomerGroup, so the service decides whether
            // the group is inserted or updated.
            _paymentService.SaveOrUpdateCustomerGroup(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _paymentService.SaveOrUpdateCustomerGroup(Model);
        }

    }
}
