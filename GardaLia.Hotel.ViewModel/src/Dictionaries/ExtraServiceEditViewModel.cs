/*
 * Edits an extra service: its name, price, optional linked product and price counting type.
 * PaymentService only supplies the product list, while BookingService backs GetService, validation
 * and saving. Choosing a product through SelectedProductId copies that product's PriceVat into
 * Price. SelectedPriceTypeId maps the counting-type enum to the ids in PriceTypes. SetUpModel
 * loads an entity through these same properties, so the same price rules apply on load as on user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [CreatePermission(P2PermissionResource.PermissionAddExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionAddExtraService")]
    [UpdatePermission(P2PermissionResource.PermissionEditExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionEditExtraService")]
    [DeletePermission(P2PermissionResource.PermissionDeleteExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionDeleteExtraService")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewExtraService,
        PermissionModule.Reception, typeof (ViewModelRes), "PermissionPreviewExtraService")]
    public class ExtraServiceEditViewModel : BaseEditViewModel<ExtraService, int>
    {
        /// <summary>
        /// Both commands are created on first read and then cached, so bindings always get the same
        /// instance.
        /// </summary>
        private RelayCommand _deleteSelectedProductCommand;
        private RelayCommand _deletePriceCommand;
        /// <summary>
        /// Reused list that Products clears and refills on every read.
        /// </summary>
        private IList<Product> _products;
        private IList<BaseEntity<int>> _priceTypes;
        private readonly PaymentService _paymentService;
        private readonly BookingService _bookingService;

        public RelayCommand DeleteSelectedProductCommand
        {
            get
            {
                if (_deleteSelectedProductCommand != null)
                    return _deleteSelectedProductCommand;
                _deleteSelectedProductCommand = new RelayCommand(() =>
                    {
                        // Clearing happens only in edit mode. Going through the SelectedProductId
                        // setter also resets Price to 0, because null differs from the linked
                        // product's id.
                        if (IsEditing)
                            SelectedProductId = null;
                    });
                return _deleteSelectedProductCommand;
            }
        }

        public RelayCommand DeletePriceCommand
        {
            get
            {
                if (_deletePriceCommand != null)
                    return _deletePriceCommand;
                _deletePriceCommand = new RelayCommand(() =>
                    {
                        // Runs whatever IsEditing is, unlike the product command, and notifies the
                        // view through the Price setter.
                        Price = 0;
                    });
                return _deletePriceCommand;
            }
        }

        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.ExtraServiceEditView"; } }

        public ExtraServiceEditViewModel()
        {
            _paymentService = new PaymentService(Session);
            _bookingService = new BookingService(Session);
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                return Model != null
                    ? string.Format(ViewModelRes.ExtraServiceDeleteQuestionContent,
                        Model.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.ExtraServiceDeleteQuestionTitle; }
        }

        protected override DeleteValidator<ExtraService, int> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// The value must be one of the ids in PriceTypes; otherwise the lookup is null and the
        /// setter throws.
        /// </summary>
        public int SelectedPriceTypeId
        {
            get 
            { 
                // The enum is exposed as its int value so it matches the Ids in PriceTypes.
                return (int)Model.CountingType;
            }
            set
            {
                // SingleOrDefault also throws if two entries share an id. PriceTypes builds one
                // entry per counting type.
                var priceType = PriceTypes.SingleOrDefault(c => c.Id == value);
                Model.CountingType = (PriceCountingType)priceType.Id;
                RaisePropertyChanged(() => SelectedPriceTypeId);
            }
        }

        public decimal Price
        {
            get { return Model.Price; }
            set
            {
                Model.Price = value;
                RaisePropertyChanged(() => Price);
            }
        }

        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int? SelectedProductId
        {
            get
            {
                return !ReferenceEquals(Model.Product, null)
                           ? (int?)Model.Product.Id
                           : null;
            }
            set
            {
                // Every non-null assignment reads Products, which reloads the list from the
                // payment service.
                var selectedProduct = value.HasValue
                    ? Products.SingleOrDefault(c => c.Id == value.Value)
                    : null;
                var price = Model.Price;
                // Price changes only when there was no product or the id differs. For example,
                // with product 3 linked, assigning 5 with PriceVat 12.50 gives Price 12.50,
                // assigning 3 again keeps a hand-edited price, and assigning null gives 0.
                if (Model.Product == null || Model.Product.Id != value)
                {
                    price = selectedProduct != null ? selectedProduct.PriceVat : 0;
                }

                // Products leaves out locked products, so a locked product's id finds nothing and
                // Model.Product becomes null.
                Model.Product = selectedProduct;
                // Price is set through its setter, so the view is notified even when only the
                // product changed.
                Price = price;
                RaisePropertyChanged(() => SelectedProductId);
            }
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        /// <summary>
        /// Built once on first read with four entries, one per counting type. Each Id is the enum
        /// value cast to int, and each name comes from EnumNameHelper.
        /// </summary>
        public IList<BaseEntity<int>> PriceTypes
        {
            get
            {
                if (_priceTypes != null) return _priceTypes;
                _priceTypes = new List<BaseEntity<int>>();
                _priceTypes.Add(new BaseEntity<int>
                                    {
                                        Id = (int)PriceCountingType.PerStayPerson,
                                        Name = EnumNameHelper.GetPriceCountingTypeName(PriceCountingType.PerStayPerson)
                                    });
                _priceTypes.Add(new BaseEntity<int>
                                    {
                                        Id = (int)PriceCountingType.PerStay,
                                        Name = EnumNameHelper.GetPriceCountingTypeName(PriceCountingType.PerStay)
                                    });
                _priceTypes.Add(new BaseEntity<int>
                {
                    Id = (int)PriceCountingType.PerDayPerson,
                    Name = EnumNameHelper.GetPriceCountingTypeName(PriceCountingType.PerDayPerson)
                });
                _priceTypes.Add(new BaseEntity<int>
                {
                    Id = (int)PriceCountingType.PerDay,
                    Name = EnumNameHelper.GetPriceCountingTypeName(PriceCountingType.PerDay)
                });
                return _priceTypes;
            }
        }

        public IList<Product> Products
        {
            get
            {
                // The same list instance is kept for bindings, but its contents are rebuilt from
                // GetProducts on each read, skipping products whose IsLocked is set.
                if (_products == null)
                {
                    _products = new List<Product>();
                }
                _products.Clear();
                var products = _paymentService.GetProducts().Where(c => !c.IsLocked);
                foreach (var product in products)
                {
                    _products.Add(product);
                }
                return _products;
            }
        }

        protected override AbstractValidator<ExtraService> Validator
        {
            get { return new ExtraServiceValidator(_bookingService); }
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            var title = viewMode == ViewMode.Create ?
                ViewModelRes.ExtraServiceEditViewNewTitle : String.Empty;
            if (String.IsNullOrEmpty(title))
                title = viewMode == ViewMode.Preview
                            ? ViewModelRes.ExtraServiceEditViewPreviewTitle
                            : ViewModelRes.ExtraServiceEditViewUpdateTitle;
            return title;
        }

        /// <summary>
        /// SelectedProductId and SelectedPriceTypeId read their lists, which load when needed.
        /// </summary>
        protected override void SetUpModel(ExtraService model)
        {
            Name = model.Name;
            // A product with Id 0 counts as no product, so null is assigned.
            var productId = (int?)null;
            if (model.Product != null && model.Product.Id != 0)
            {
                productId = model.Product.Id;
            }
            // Price is not copied from model. It ends as whatever this setter leaves in
            // Model.Price: the product's PriceVat, the price already on Model, or 0.
            SelectedProductId = productId;
            // Going through the setter checks the counting type against PriceTypes before storing
            // it.
            SelectedPriceTypeId = (int)model.CountingType;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update both call SaveOrUpdateExtraService, leaving insert or update to
            // the service.
            _bookingService.SaveOrUpdateExtraService(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateExtraService(Model);
        }
    }
}
