/*
 * Backs the screen for creating, editing and previewing a Product. Its properties write through to
 * the Model and raise change notifications. Group, VAT rate and unit are picked by id from lookup
 * lists that PaymentService loads once and caches, and each id setter swaps the matching object
 * into the Model. SetUpModel pushes an incoming product through these setters and gives a new
 * product a default group. The same PaymentService instance persists both creates and updates and
 * feeds the validator.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries {
    /// <summary>
    /// These four attributes tie preview, create, update and delete of products to ids 25, 22, 23
    /// and 24 in the Dictionaries module, each with a ViewModelRes resource key.
    /// </summary>
    [PreviewPermission(25, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionPreviewProduct")]
    [CreatePermission(22, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionAddProduct")]
    [UpdatePermission(23, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionEditProduct")]
    [DeletePermission(24, PermissionModule.Dictionaries, typeof (ViewModelRes), "PermissionDeleteProduct")]
    public class ProductEditViewModel : BaseEditViewModel<Product, int> {
        /// <summary>
        /// Created once from the base Session and shared as lookup source, persistence service and
        /// validator dependency.
        /// </summary>
        private readonly PaymentService _paymentService;
        /// <summary>
        /// Lookup caches stay null until their property is first read; after that the same list is
        /// returned for the life of this instance, so later changes in the store are not picked up.
        /// </summary>
        private IList<ProductGroup> _productGroups;
        private IList<ProductUnit> _productUnits;
        private IList<VatRate> _vatRates;
       
        public ProductEditViewModel() {
            _paymentService = new PaymentService(Session);
        }

        protected override string ViewNamespace {
            get { return "DorvoTia.Views.Dictionaries.ProductEditView"; }
        }

        /// <summary>
        /// Copies the service's groups into a new list on first read; SelectedGroupId searches this
        /// list, so setting it also triggers the load.
        /// </summary>
        public IEnumerable<ProductGroup> ProductGroups {
            get {
                if (_productGroups != null) {
                    return _productGroups;
                }
                _productGroups = new List<ProductGroup>();
                foreach (ProductGroup productGroup in _paymentService.GetProductGroups()) {
                    _productGroups.Add(productGroup);
                }
                return _productGroups;
            }
        }

        public IEnumerable<ProductUnit> ProductUnits {
            get {
                if (_productUnits != null) {
                    return _productUnits;
                }
                _productUnits = new List<ProductUnit>();
                foreach (ProductUnit productUnit in _paymentService.GetProductUnits()) {
                    _productUnits.Add(productUnit);
                }
                return _productUnits;
            }
        }

        public IEnumerable<VatRate> ProductVats {
            get {
                if (_vatRates != null) {
                    return _vatRates;
                }
                _vatRates = new List<VatRate>();
                foreach (VatRate vatRate in _paymentService.GetVatRates()) {
                    _vatRates.Add(vatRate);
                }
                return _vatRates;
            }
        }

        /// <summary>
        /// An id with no match, such as 0, gets a placeholder group with Id 0 and an empty name
        /// instead of null, so the getter's Model.Group.Id keeps working; SingleOrDefault throws if
        /// two groups share the id.
        /// </summary>
        public int SelectedGroupId {
            get { return Model.Group.Id; }
            set {
                Model.Group = ProductGroups.SingleOrDefault(c => c.Id == value) ?? new ProductGroup {Id = 0, Name = string.Empty};
                RaisePropertyChanged("SelectedGroupId");
            }
        }

        public int? SelectedVatId
        {
            get { return Model.Vat.Id; }
            set
            {
                // A null id leaves the current VAT rate in place and raises no notification; any
                // other unmatched id falls back to a placeholder rate with Id 0.
                if(value == null)
                    return;

                Model.Vat = ProductVats.SingleOrDefault(c => c.Id == value) ?? new VatRate { Id = 0, Name = string.Empty };
                RaisePropertyChanged("SelectedVatId");
            }
        }

        public int? SelectedUnitId
        {
            get { return Model.Unit.Id; }
            set
            {
                // Same rule as SelectedVatId: null is ignored, and an unknown id becomes a
                // placeholder unit with Id 0.
                if(value == null)
                    return;

                Model.Unit = ProductUnits.SingleOrDefault(c => c.Id == value) ?? new ProductUnit { Id = 0, Name = string.Empty };
                RaisePropertyChanged("SelectedUnitId");
            }
        }

        public string Name {
            get { return Model.Name; }
            set {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }
        public string Pkwiu {
            get { return Model.Pkwiu; }
            set {
                Model.Pkwiu = value;
                RaisePropertyChanged("Pkwiu");
            }
        }
        public decimal PriceVat {
            get { return Model.PriceVat; }
            set {
                Model.PriceVat = value;
                RaisePropertyChanged("PriceVat");
            }
        }
        public bool IsLocked {
            get { return Model.IsLocked; }
            set {
                Model.IsLocked = value;
                RaisePropertyChanged("IsLocked");
            }
        }
        public string InvoiceName {
            get { return Model.InvoiceName; }
            set {
                Model.InvoiceName = value;
                RaisePropertyChanged("InvoiceName");
            }
        }
        public bool IsRetailSale
        {
            get { return Model.IsRetailSale; }
            set
            {
                Model.IsRetailSale = value;
                RaisePropertyChanged("IsRetailSale");
            }

        }

        protected override string DeleteQuestionContnet {
            get { return Model != null ? string.Format(ViewModelRes.ProductDeleteQuestionContent, Model.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle {
            get { return ViewModelRes.ProductDeleteQuestionTitle; }
        }

        /// <summary>
        /// Returning null supplies no delete validator for products.
        /// </summary>
        protected override DeleteValidator<Product, int> GetDeleteValidator() {
            return null;
        }

        protected override BaseService GetService() {
            return _paymentService;
        }

        protected override AbstractValidator<Product> Validator {
            // Builds a new ProductValidator on every read, passing the service and the message for
            // a duplicate name.
            get { return new ProductValidator(_paymentService, ViewModelRes.ProductDuplicateName); }
        }

        protected override string GetTitle(ViewMode viewMode) {
            // Create picks the new-product title, Preview the preview title, and any other mode
            // the update title; if the new-product resource were empty, Create would also fall
            // through to the update title.
            string title = viewMode == ViewMode.Create ? ViewModelRes.ProductEditViewNewTitle : string.Empty;
            if (string.IsNullOrEmpty(title)) {
                title = viewMode == ViewMode.Preview ? ViewModelRes.ProductEditViewPreviewTitle : ViewModelRes.ProductEditViewUpdateTitle;
            }
            return title;
        }

        protected override void SetUpModel(Product model) {
            // A new product (Id 0) ignores its own group and takes the store's default group, or
            // id 1 when there is none; with no default, the setter then looks up group 1 and uses
            // the Id 0 placeholder if it is missing.
            int groupId = model.Group.Id;
            if (model.Id == 0) {
                ProductGroup defaultProductGroup = _paymentService.GetDefault<ProductGroup>();
                groupId = defaultProductGroup != null ? defaultProductGroup.Id : 1;
            }
            // Values go through the property setters so each one raises its notification and the
            // id setters swap in the cached lookup objects.
            SelectedGroupId = groupId;
            SelectedVatId = Model.Vat.Id;
            SelectedUnitId = Model.Unit.Id;
            Name = model.Name;
            Pkwiu = model.Pkwiu;
            PriceVat = model.PriceVat;
            InvoiceName = model.InvoiceName;
            IsLocked = model.IsLocked;
            IsRetailSale = model.IsRetailSale;
        }
        /// <summary>
        /// Create and update both call SaveOrUpdateProduct, so a single call handles new and
        /// existing products.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs) {
            _paymentService.SaveOrUpdateProduct(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs) {
            _paymentService.SaveOrUpdateProduct(Model);
        }
    }
}
