/*
 * Exposes one payment type record to an edit view. Each public property reads and writes straight
 * through to the inherited Model and raises a change notification under its own name. One
 * PaymentService is built in the constructor from the inherited Session. That same instance is
 * shared by the validator, GetService and the create and update overrides, so checks and saves all
 * go through it. SetUpModel copies a given record in through those setters, and the remaining
 * overrides supply resource text, rules and a title that depend on the current Model and view
 * mode. The class attributes tie preview, create, update and delete to separate payment-form
 * permissions in the Dictionaries module.
 */
using System;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The ViewModel for the payment type's edit view
    /// </summary>
    [PreviewPermission(P2PermissionResource.PermissionPreviewPaymentForm, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionPreviewPaymentForm")]
    [CreatePermission(P2PermissionResource.PermissionAddPaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddPaymentForm")]
    [UpdatePermission(P2PermissionResource.PermissionEditPaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditPaymentForm")]
    [DeletePermission(P2PermissionResource.PermissionDeletePaymentForm, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeletePaymentForm")]
    public class PaymentTypeEditViewModel : BaseDefaultPropertyViewModel<PaymentType>
    {
        /// <summary>
        /// Created once per instance and reused for validation, GetService and saving, so every
        /// caller works with the same service object.
        /// </summary>
        private readonly PaymentService _paymentService;

        public PaymentTypeEditViewModel()
        {
            // Session is read when this constructor body runs, after the base constructor has
            // finished, so the service gets whatever Session the base class holds at that point.
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            // The payment type list view model returns this same string, so both name the same
            // edit view.
            get { return "DorvoTia.Views.Dictionaries.PaymentTypeEditView"; }
        }

        /// <summary>
        /// Property for the name of the payment type
        /// </summary>
        public String Name
        {
            // Every getter and setter here dereferences Model directly, so Model must be set
            // before any binding reads these properties.
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                // The string must match the property name exactly, or bound controls will not
                // refresh.
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Property for the term in days of the payment type
        /// </summary>
        public int TermInDays
        {
            get { return Model.TermInDays; }
            set
            {
                Model.TermInDays = value;
                RaisePropertyChanged("TermInDays");
            }
        }

        public bool IsLocked
        {
            get { return Model.IsLocked; }
            set
            {
                Model.IsLocked = value;
                RaisePropertyChanged("IsLocked");
            }
        }

        public bool IsDefault
        {
            get { return Model.IsDefault; }
            set
            {
                Model.IsDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // Guards the Model.Name read below; with no model, an empty question is returned
                // instead.
                if (Model != null)
                    return String.Format(ViewModelRes.PaymentTypeDeleteQuestionContent, Model.Name);

                return String.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.PaymentTypeDeleteQuestionTitle; }
        }

        protected override AbstractValidator<PaymentType> Validator
        {
            get
            {
                // A new validator is built on every read, always over the shared service.
                return new PaymentTypeValidator(_paymentService);
            }
        }

        protected override DeleteValidator<PaymentType, int> GetDeleteValidator()
        {
            // Returns a fresh instance on each call.
            return new DeleteDefaultValidator<PaymentType, int>();
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            return _paymentService;
        }

        /// <summary>
        /// Returns the title based on the view mode
        /// </summary>
        /// <param name="viewMode">the view mode</param>
        /// <returns>the title</returns>
        protected override string GetTitle(ViewMode viewMode)
        {
            // Create picks the new-item title outright, and any other mode leaves content empty
            // for the next step. For example, Preview gives an empty string here and then the
            // preview title below.
            var content = viewMode == ViewMode.Create ? ViewModelRes.PaymentTypeEditViewNewTitle : String.Empty;

            // Any mode that is neither Create nor Preview ends up with the update title.
            if(String.IsNullOrEmpty(content))
                content = viewMode == ViewMode.Preview ? ViewModelRes.PaymentTypeEditViewPreviewTitle : ViewModelRes.PaymentTypeEditViewUpdateTitle;

            return content;
        }

        /// <summary>
        /// Sets up the edit view model's properties with the model's properties
        /// </summary>
        /// <param name="model">the model</param>
        protected override void SetUpModel(PaymentType model)
        {
            // Each assignment goes through a setter, so Model receives the value and one change
            // notification is raised per property, four in all.
            Name = model.Name;
            TermInDays = model.TermInDays;
            IsLocked = model.IsLocked;
            IsDefault = model.IsDefault;
        }

        /// <summary>
        /// Creates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update both pass the current Model to the same save-or-update method, so
            // they persist it the same way.
            _paymentService.SaveOrUpdatePaymentType(Model);
        }

        /// <summary>
        /// Updates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _paymentService.SaveOrUpdatePaymentType(Model);
        }
    }
}
