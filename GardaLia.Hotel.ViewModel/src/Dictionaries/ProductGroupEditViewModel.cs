using System;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// The ViewModel for the product group's edit view
    /// </summary>
    [PreviewPermission(P2PermissionResource.PermissionPreviewProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProductGroup")]
    [CreatePermission(P2PermissionResource.PermissionAddProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddProductGroup")]
    [UpdatePermission(P2PermissionResource.PermissionEditProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditProductGroup")]
    [DeletePermission(P2PermissionResource.PermissionDeleteProductGroup, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProductGroup")]
    public class ProductGroupEditViewModel : BaseDefaultPropertyViewModel<ProductGroup>
    {
        /// <summary>
        /// Product groups are handled through PaymentService, which also provides
        /// SaveOrUpdateProductGroup and the validator's lookups.
        /// </summary>
        private readonly PaymentService _paymentService;

        public ProductGroupEditViewModel()
        {
            // The one service instance shares this view model's Session with the validator and the
            // save calls.
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.ProductGroupEditView"; }
        }

        /// <summary>
        /// Property for the name of the product group
        /// </summary>
        public String Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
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

        /// <summary>
        /// Property for the description of the product group
        /// </summary>
        public String Description
        {
            get { return Model.Description; }
            set
            {
                Model.Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// A fresh ProductGroupValidator is built on each read, using the same service as the save.
        /// </summary>
        protected override AbstractValidator<ProductGroup> Validator
        {
            get
            {
                return new ProductGroupValidator(_paymentService);
            }
        }

        /// <summary>
        /// An empty string is returned while no model is loaded, so nothing is formatted with a
        /// null entry.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get
            {
                if (Model != null)
                    return String.Format(ViewModelRes.ProductGroupDeleteQuestionContent, Model.Name);

                return String.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductGroupDeleteQuestionTitle; }
        }


        /// <summary>
        /// Deleting is checked by the default-entry rule, as it is for payment types.
        /// </summary>
        protected override DeleteValidator<ProductGroup, int> GetDeleteValidator()
        {
            return new DeleteDefaultValidator<ProductGroup, int>();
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
            // Only New gets the new title; every other mode falls to the preview or update title.
            var content = viewMode == ViewMode.Create ? ViewModelRes.ProductGroupEditViewNewTitle : String.Empty;

            if (String.IsNullOrEmpty(content))
                content = viewMode == ViewMode.Preview ? ViewModelRes.ProductGroupEditViewPreviewTitle : ViewModelRes.ProductGroupEditViewUpdateTitle;

            return content;
        }

        /// <summary>
        /// Sets up the edit view model's properties with the model's properties
        /// </summary>
        /// <param name="model">the model</param>
        protected override void SetUpModel(ProductGroup model)
        {
            // Setting through the properties raises a change notification for each field.
            Name = model.Name;
            Description = model.Description;
            IsDefault = model.IsDefault;
        }

        /// <summary>
        /// Creates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // The create and update paths both end in the same save-or-update call.
            _paymentService.SaveOrUpdateProductGroup(Model);
        }

        /// <summary>
        /// Updates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _paymentService.SaveOrUpdateProductGroup(Model);
        }
    }
}
