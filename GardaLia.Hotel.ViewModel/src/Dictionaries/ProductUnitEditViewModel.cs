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
    /// The ViewModel for the product unit's edit view
    /// </summary>
    [PreviewPermission(P2PermissionResource.PermissionPreviewProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewProductUnit")]
    [CreatePermission(P2PermissionResource.PermissionAddProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddProductUnit")]
    [UpdatePermission(P2PermissionResource.PermissionEditProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditProductUnit")]
    [DeletePermission(P2PermissionResource.PermissionDeleteProductUnit, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteProductUnit")]
    public class ProductUnitEditViewModel : BaseEditViewModel<ProductUnit, int>
    {
        /// <summary>
        /// One service instance is shared by the uniqueness validator and the save calls.
        /// </summary>
        private readonly PaymentService _paymentService;

        public ProductUnitEditViewModel()
        {
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.ProductUnitEditView"; }
        }

        /// <summary>
        /// The messages are formatted from the current Model on each read, so they show the name
        /// and shortcut being saved at that moment.
        /// </summary>
        protected override AbstractValidator<ProductUnit> Validator
        {
            get
            {
                var nameFailedMessage = string.Format(ViewModelRes.SaveProductUnitUniqueNameFailed, Model.Name);
                var shortcutFailedMessage = string.Format(ViewModelRes.SaveProductUnitUniqueShortcutFailed, Model.Shortcut);
                // The validator receives the service through the IUniqueShortcutService interface
                // for its name and shortcut uniqueness checks.
                return new ProductUnitValidator(_paymentService as IUniqueShortcutService, nameFailedMessage, shortcutFailedMessage);
            }
        }

        /// <summary>
        /// Property for the name of the product unit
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

        /// <summary>
        /// Property for the shortcut of the product unit
        /// </summary>
        public String Shortcut
        {
            get { return Model.Shortcut; }
            set
            {
                Model.Shortcut = value;
                RaisePropertyChanged("Shortcut");
            }
        }

        /// <summary>
        /// Returns an empty string while no model is loaded.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get
            {
                if (Model != null)
                    return String.Format(ViewModelRes.ProductUnitDeleteQuestionContent, Model.Name);

                return String.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ProductUnitDeleteQuestionTitle; }
        }

        /// <summary>
        /// Returns the title based on the view mode
        /// </summary>
        /// <param name="viewMode">the view mode</param>
        /// <returns>the title</returns>
        protected override string GetTitle(ViewMode viewMode)
        {
            // New takes its own title; Preview and every other mode get the preview or update
            // title.
            var content = viewMode == ViewMode.Create ? ViewModelRes.ProductUnitEditViewNewTitle : String.Empty;

            if(String.IsNullOrEmpty(content))
                content = viewMode == ViewMode.Preview ? ViewModelRes.ProductUnitEditViewPreviewTitle : ViewModelRes.ProductUnitEditViewUpdateTitle;

            return content;
        }

        /// <summary>
        /// Sets up the edit view model's properties with the model's properties
        /// </summary>
        /// <param name="model">the model</param>
        protected override void SetUpModel(ProductUnit model)
        {
            // Both values go through the setters so the view is notified of each one.
            Name = model.Name;
            Shortcut = model.Shortcut;
        }

        /// <summary>
        /// Creates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // A new unit and an edited unit are saved by the same call.
            _paymentService.SaveOrUpdateProductUnit(Model);
        }

        /// <summary>
        /// Updates the model
        /// </summary>
        /// <param name="cancelEventArgs">the model update cancel event arguments</param>
        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _paymentService.SaveOrUpdateProductUnit(Model);
        }

        /// <summary>
        /// Product units have no delete validator and no default-entry handling, since this class
        /// derives from BaseEditViewModel.
        /// </summary>
        protected override DeleteValidator<ProductUnit, int> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// Returns a service
        /// </summary>
        /// <returns> A service</returns>
        protected override BaseService GetService()
        {
            return _paymentService;
        }
    }
}
