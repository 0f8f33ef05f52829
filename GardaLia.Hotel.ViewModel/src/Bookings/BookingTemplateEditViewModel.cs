/*
 * Edits one booking template in a WPF-style view model by mirroring each field of the
 * TemplateHeader held in Model as a bindable property that raises change notifications. When a
 * template is loaded, SetUpModel copies its values through those setters and builds the
 * room-standard and extra-service lists. Grid commands change each room row's product and prices.
 * On create or update, the selected extra services are written back to the template before
 * BookingService saves it. The lookup lists for templates, meals and products are each loaded from
 * a service on first read and then kept, so later service changes are not seen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Grid;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Interfaces;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.ViewModel.Bookings
{
    /// <summary>
    /// Declares separate create, update, preview and delete permissions, each tied to a resource
    /// key for its display name.
    /// </summary>
    [CreatePermission(74, 3,
        typeof(Properties.ViewModelRes), "PermissionAddTemplateBooking")]
    [UpdatePermission(75, 3,
        typeof(Properties.ViewModelRes), "PermissionEditTemplateBooking")]
    [PreviewPermission(77, 3,
        typeof(Properties.ViewModelRes), "PermissionPreviewTemplateBooking")]
    [DeletePermission(76, 3,
        typeof(Properties.ViewModelRes), "PermissionDeleteTemplateBooking")]
    public class BookingTemplateEditViewModel : BaseDefaultPropertyViewModel<TemplateHeader>
    {
        /// <summary>
        /// Both services are built in the constructor over the same Session, and this one is also
        /// what GetService returns, so saving, lookups and evictions all work on that session.
        /// </summary>
        private readonly BookingService _bookingService;
        private readonly PaymentService _paymentService;

        #region Price Type Source

        private ObservableCollection<TemplatePriceTypeModel> _priceTypeSources;
        public ObservableCollection<TemplatePriceTypeModel> PriceTypeSource
        {
            get
            {
                // Built on first read with two options, weekly price and rules, and the weekly one
                // starts selected; a value assigned through the setter replaces this default list.
                return _priceTypeSources ?? (_priceTypeSources = new ObservableCollection<TemplatePriceTypeModel>
                    {
                        new TemplatePriceTypeModel()
                        {
                            Id = TemplatePriceType.WeekPrice,
                            Name = "Cena standardowa",
                            IsSelected = true
                        },
                        new TemplatePriceTypeModel()
                        {
                            Id = TemplatePriceType.RulePrice,
                            Name = "Reguły"
                        }
                    });
            }
            set { _priceTypeSources = value; }
        }
        #endregion

        #region Constructors

        public BookingTemplateEditViewModel()
        {
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
        }

        #endregion

        #region BaseDefaultPropertyViewModel impelementation

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Bookings.BookingTemplateEditView"; }
        }

        protected override string DeleteQuestionContnet
        {
            get
            {
                return string.Format(Properties.ViewModelRes.TemplateDeleteQuestionContent, Model.Name);
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return Properties.ViewModelRes.TemplateDeleteQuestionTitle; }
        }

        #endregion

        private TemplateRoomStandard _selectedTemplateRoom;
        public TemplateRoomStandard SelectedTemplateRoom
        {
            get
            {
                return _selectedTemplateRoom;
            }
            set
            {
                _selectedTemplateRoom = value;
                RaisePropertyChanged("SelectedTemplateRoom");
            }
        }

        #region Delete Product

        private RelayCommand _deleteProductCommand;
        public RelayCommand DeleteProductCommand
        {
            get
            {
                // Created once and cached, so every binding shares the same command instance.
                return _deleteProductCommand ?? (_deleteProductCommand = new RelayCommand(() =>
                {
                    // Does nothing when no grid row is selected.
                    if (SelectedTemplateRoom == null) return;

                    var product = SelectedTemplateRoom.Product;
                    // Evicts the product from the booking service before dropping it from the row.
                    if (product != null)
                        _bookingService.Evict(product);

                    // Passes zero to AssingPrices on the row's price object, the same call the
                    // product-change command makes with the new product's VAT price.
                    SelectedTemplateRoom.TemplateRoomPrice.AssingPrices(0.00M);
                    SelectedTemplateRoom.Product = null;

                    // Sends an update message for the row so that listeners can refresh it after
                    // the product was removed.
                    Messenger.Default.Send(new UpdateModelMessage<TemplateRoomStandard>(SelectedTemplateRoom
                                                                                          , UpdateMode.Update));
                }));

            }
        }
        #endregion

        #region Template meals (Wyżywienie w hotelu)

        private IList<TemplateMealHeader> _templateMeals;
        public IEnumerable<TemplateMealHeader> TemplateMeals
        {
            get
            {
                // The list is fetched from the service only once and then reused until this view
                // model is recreated.
                if (_templateMeals != null)
                    return _templateMeals;

                _templateMeals = new List<TemplateMealHeader>();
                var serviceTemplateMeals = _bookingService.GetTemplateMeals();
                foreach (var item in serviceTemplateMeals)
                {
                    _templateMeals.Add(item);
                }

                return _templateMeals;
            }
        }



        #region Delete Template Meal

        private RelayCommand _deleteTemplateMealCommand;
        public RelayCommand DeleteTemplateMealCommand
        {
            get
            {
                return _deleteTemplateMealCommand ?? (_deleteTemplateMealCommand = new RelayCommand(() =>
                    {
                        // Setting null goes through the SelectedTemplateMealId setter, which finds
                        // no match and leaves the template without a meal plan.
                        this.SelectedTemplateMealId = null;
                    }));

            }
        }
        #endregion
        #endregion

        #region Product

        private ObservableCollection<Product> _products;
        public ObservableCollection<Product> Products
        {
            get
            {
                // Loaded from the payment service on first read and then cached.
                if (_products != null)
                    return _products;

                _products = new ObservableCollection<Product>();
                foreach (var item in _paymentService.GetProducts())
                {
                    _products.Add(item);
                }
                return _products;
            }
        }

        #endregion

        #region RoomStandard

        private ObservableCollection<TemplateRoomStandard> _templateRoomStandards;
        public ObservableCollection<TemplateRoomStandard> TemplateRooms
        {
            get
            {
                // Starts empty and is filled by InsertTemplateRoomStandards, which clears it
                // first.
                return _templateRoomStandards
                    ?? (_templateRoomStandards = new ObservableCollection<TemplateRoomStandard>());
            }
        }

        #endregion

        #region ExtraService

        private ObservableCollection<TemplateExtraService> _templateExtraServices;
        public ObservableCollection<TemplateExtraService> TemplateExtraServices
        {
            get
            {
                return _templateExtraServices
                    ?? (_templateExtraServices = new ObservableCollection<TemplateExtraService>());
            }
        }
        #endregion

        #region BookingTemplates

        private ObservableCollection<TemplateHeader> _templates;
        public ObservableCollection<TemplateHeader> Templates
        {
            get
            {
                // Loaded on first read and cached; NextTemplateId searches this list, so a
                // template added later through the service is not found here.
                if (_templates != null)
                    return _templates;

                _templates = new ObservableCollection<TemplateHeader>();
                foreach (var item in _bookingService.GetBookingTemplates())
                {
                    _templates.Add(item);
                }
                return _templates;
            }
        }

        #endregion BookingTemplates

        #region IsLockPrice

        public bool IsLockPrice
        {
            get { return Model.IsLockPrice; }
            set
            {
                Model.IsLockPrice = value;
                RaisePropertyChanged("IsLockPrice");
            }
        }
        #endregion

        #region ReplaceIfNewer

        public bool ReplaceIfNewer
        {
            get { return Model.ReplaceIfNewer; }
            set
            {
                Model.ReplaceIfNewer = value;
                RaisePropertyChanged("ReplaceIfNewer");
            }
        }

        #endregion ReplaceIfNewer

        #region NextTemplateId

        public int? NextTemplateId
        {
            get
            {
                // An existing next template is returned as is.
                if (Model.NextTemplate != null) return Model.NextTemplate.Id;

                // find default template and select it
                // HINT: Every booking has to have next template!
                Model.NextTemplate = Templates.Single(c => c.IsDefault);
                return Model.NextTemplate.Id;
            }
            set
            {
                // An id not in Templates, including null or the 0 that SetUpModel passes when no
                // next template is set, falls back to the single default template.
                var nextTemplate = Templates.SingleOrDefault(c => c.Id == value);
                Model.NextTemplate = nextTemplate ?? Templates.Single(c => c.IsDefault);
                RaisePropertyChanged("NextTemplateId");
            }
        }
        #endregion NextTemplateId

        #region TemplateMealId

        public int? SelectedTemplateMealId
        {
            get
            {
                // An unsaved meal header with Id 0 is shown as no selection, the same as a missing
                // one.
                if (Model.TemplateMealHeader == null
                    || Model.TemplateMealHeader.Id == 0) return null;
                return Model.TemplateMealHeader.Id;
            }
            set
            {
                // Reads TemplateMeals, which loads the list when needed. A null or unknown id
                // leaves the meal plan empty.
                var templateMeal = TemplateMeals.SingleOrDefault(c => c.Id == value);
                Model.TemplateMealHeader = templateMeal;
                RaisePropertyChanged("SelectedTemplateMealId");
            }
        }
        #endregion TemplateMealId

        #region Realtion

        public DateTime AllowFrom
        {
            // DateTime.MinValue stands for no date: a null date reads as MinValue, and writing
            // MinValue stores null.
            get { return Model.AllowFrom == null ? DateTime.MinValue : Model.AllowFrom.Value; }
            set
            {
                // Cleared first so that MinValue leaves the model with no date.
                Model.AllowFrom = null;
                if (value != DateTime.MinValue) Model.AllowFrom = value;
                RaisePropertyChanged("AllowFrom");
            }
        }

        public DateTime AllowTo
        {
            get { return Model.AllowTo == null ? DateTime.MinValue : Model.AllowTo.Value; }
            set
            {
                Model.AllowTo = null;
                if (value != DateTime.MinValue) Model.AllowTo = value;
                RaisePropertyChanged("AllowTo");
            }
        }

        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public string Shortcut
        {
            get { return Model.Shortcut; }
            set
            {
                Model.Shortcut = value;
                RaisePropertyChanged("Shortcut");
            }
        }

        public bool IsDefault
        {
            get { return Model.IsDefault; }
            set
            {
                // Making the template the default clears the after-dates flag and both allow
                // dates, so a default template has no date range.
                if (value)
                {
                    UseDefaultTemplateAfterAllowDates = false;
                    AllowFrom = DateTime.MinValue;
                    AllowTo = DateTime.MinValue;
                }

                Model.IsDefault = value;
                RaisePropertyChanged("IsDefault");
                // UseDefaultTemplate depends on Model.IsDefault, so its bound controls need a
                // change notice too.
                RaisePropertyChanged("UseDefaultTemplate");
            }
        }

        #endregion Relation

        #region UseDefaultTemplate

        /// <summary>
        /// Gets a flag whether the default template options can be edited
        /// </summary>
        /// <returns>
        /// True when the template is not the default one and is being edited
        /// </returns>
        public bool UseDefaultTemplate
        {
            // For example, a non-default template in edit mode gives true, while the default
            // template or any template in preview gives false.
            get { return (!Model.IsDefault && IsEditing); }
        }
        #endregion UseDefaultTemplate

        #region UseDefaultTemplateAfterAllowDates

        /// <summary>
        /// Gets or sets a flag to use default template if allow date is expired
        /// </summary>
        /// <returns>
        /// Flag to use default template if allow date is expired
        /// </returns>
        public bool UseDefaultTemplateAfterAllowDates
        {
            get { return Model.UseDefaultTemplateAfterAllowDates; }
            set
            {
                Model.UseDefaultTemplateAfterAllowDates = value;
                RaisePropertyChanged("UseDefaultTemplateAfterAllowDates");
            }
        }
        #endregion UseDefaultTemplateAfterAllowDates

        #region PriceType

        public TemplatePriceType PriceType
        {
            get { return Model.PriceType; }
            set
            {
                Model.PriceType = value;
                RaisePropertyChanged("PriceType");
            }
        }
        #endregion PriceType

        #region DiscountType

        public TemplateCustomerDiscountType DiscountType
        {
            get { return Model.DiscountType; }
            set
            {
                Model.DiscountType = value;
                // UseCustomerDiscounts is announced here as well because its setter and SetUpModel
                // change the discount type together with it.
                RaisePropertyChanged("UseCustomerDiscounts");
                RaisePropertyChanged("DiscountType");
            }
        }
        #endregion DiscountType

        #region IsCustomerDiscountsEnabled

        /// <summary>
        /// Gets the IsCustomerDiscountsEnabled
        /// </summary>
        public bool IsCustomerDiscountsEnabled
        {
            get
            {
                // Depends on both the edit mode and the discounts flag, so IsEditingChanged and
                // the UseCustomerDiscounts setter each raise it.
                return IsEditing && UseCustomerDiscounts;
            }
        }

        #endregion

        #region IsPriceOpen

        public bool IsPriceOpen
        {
            get { return Model.IsPriceOpen; }
            set
            {
                Model.IsPriceOpen = value;
                // An open price cannot be locked, so turning open price on clears the lock through
                // its property to raise that notice too.
                if (value) IsLockPrice = false;

                RaisePropertyChanged("IsPriceOpen");
                // IsPriceDefinitionEnabled reads IsPriceOpen, so it is announced whenever this
                // changes.
                RaisePropertyChanged("IsPriceDefinitionEnabled");
            }
        }
        #endregion IsPriceOpen

        #region IsPriceDefinitionEnabled

        /// <summary>
        /// Gets the IsPriceDefinitionEnabled
        /// </summary>
        public bool IsPriceDefinitionEnabled
        {
            // Price definitions can be edited only while editing and only when the price is not
            // open.
            get { return IsEditing && !IsPriceOpen; }
        }

        #endregion

        #region UseCustomerDiscounts

        /// <summary>
        /// Kept only in this view model, not in Model; SetUpModel derives it from whether the
        /// loaded discount type is None.
        /// </summary>
        private bool _useCustomerDiscount;
        public bool UseCustomerDiscounts
        {
            get
            {
                return _useCustomerDiscount;
            }
            set
            {
                // The field is set before DiscountType is changed so that the notices raised by
                // the DiscountType setter already see the new value.
                _useCustomerDiscount = value;

                //nie używaj rabatow klienta
                if (!value) DiscountType = TemplateCustomerDiscountType.None;

                //użyj i jest zaznaczone nie używaj -> przypisz domyślną opcje
                if (value && DiscountType == TemplateCustomerDiscountType.None) DiscountType = TemplateCustomerDiscountType.UseBoth;


                // The enabled flag is raised too because IsCustomerDiscountsEnabled reads this
                // value.
                RaisePropertyChanged("UseCustomerDiscounts");
                RaisePropertyChanged("IsCustomerDiscountsEnabled");
            }
        }

        #endregion

        #region Validator

        protected override DeleteValidator<TemplateHeader, int> GetDeleteValidator()
        {
            // Deletion is checked by the default-template delete validator.
            return new DeleteDefaultValidator<TemplateHeader, int>();
        }

        #endregion

        #region BaseDefaultPropertyViewModel implementation

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create mode uses the new-template title; every other mode falls through to the
            // preview or update title formatted with the current Name.
            var title = viewMode == ViewMode.Create ? Properties.ViewModelRes.TemplateEditViewNewTitle : string.Empty;

            if (string.IsNullOrEmpty(title))
                title = viewMode == ViewMode.Preview ? string.Format(Properties.ViewModelRes.TemplateEditViewPreviewTitle, Name)
                                                        : string.Format(Properties.ViewModelRes.TemplateEditViewUpdateTitle, Name);

            return title;
        }

        protected override void IsEditingChanged()
        {
            base.IsEditingChanged();
            // These three computed flags read IsEditing, so each needs a fresh notice when the
            // edit mode changes.
            RaisePropertyChanged("UseDefaultTemplate");
            RaisePropertyChanged("IsPriceDefinitionEnabled");
            RaisePropertyChanged("IsCustomerDiscountsEnabled");
        }

        protected override void SetUpModel(TemplateHeader model)
        {
            // The room and service lists are built before the scalar fields are copied, and room
            // rows for a new template take their price object from the PriceType in effect at that
            // moment.
            InsertTemplateRoomStandards(model);
            InsertTemplateExtraServices(model);

            Shortcut = model.Shortcut;
            Name = model.Name;
            SelectedTemplateMealId = (model.TemplateMealHeader != null) ? model.TemplateMealHeader.Id : (int?)null;
            // IsDefault is assigned before the allow dates and the after-dates flag because its
            // setter clears them when true, so the later lines set their final values.
            IsDefault = model.IsDefault;
            AllowFrom = model.AllowFrom != null ? model.AllowFrom.Value : DateTime.MinValue;
            AllowTo = model.AllowTo != null ? model.AllowTo.Value : DateTime.MinValue;
            UseDefaultTemplateAfterAllowDates = model.UseDefaultTemplateAfterAllowDates;
            IsLockPrice = model.IsLockPrice;
            IsPriceOpen = model.IsPriceOpen;
            // 0 is passed when there is no next template, and the NextTemplateId setter turns that
            // into the default template.
            NextTemplateId = (model.NextTemplate != null) ? model.NextTemplate.Id : 0;
            ReplaceIfNewer = model.ReplaceIfNewer;
            // The backing field is set as well as the property because the setter rewrites
            // DiscountType: passing false forces None, and passing true over None forces UseBoth.
            UseCustomerDiscounts = _useCustomerDiscount = (model.DiscountType != TemplateCustomerDiscountType.None);
            // Runs after UseCustomerDiscounts, so the discount type is reassigned from Model after
            // that setter may have changed it, raising both discount notices again.
            DiscountType = Model.DiscountType;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // The extra-service selections live only in TemplateExtraServices until this call
            // copies them into Model.TemplateServices before saving.
            AssingExtraServiceToTemplate();
            _bookingService.SaveOrUpdateBookingTemplate(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            AssingExtraServiceToTemplate();
            _bookingService.SaveOrUpdateBookingTemplate(Model);
        }

        protected override AbstractValidator<TemplateHeader> Validator
        {
            // A new validator over the booking service is built on every read.
            get { return new TemplateHeaderValidator(_bookingService); }
        }

        protected override TemplateHeader GetById(object itemId)
        {
            // The id must be a boxed int, or the cast throws an InvalidCastException.
            var id = (int)itemId;
            var templateHeader = _bookingService.GetBookingTemplateById(id);

            return templateHeader;
        }
        #endregion BaseDefaultPropertyViewModel implementation

        #region MyRegion

        private RelayCommand<CellValueChangedEventArgs> _productInWeekPriceChangedCommand;
        public RelayCommand<CellValueChangedEventArgs> ProductInWeekPriceChangedCommand
        {
            get
            {
                return _productInWeekPriceChangedCommand
                    ?? (_productInWeekPriceChangedCommand = new RelayCommand<CellValueChangedEventArgs>(
                                                                              c =>
                                                                              {
                                                                                  // Reacts only to edits of the product column; all
                                                                                  // other cell changes are ignored.
                                                                                  if (c.Column.FieldName != "Product.Id") return;

                                                                                  int oldProductId;
                                                                                  int newProductId;
                                                                                  // Fills both ids from the change arguments; equal
                                                                                  // ids mean no real change, so nothing is reloaded.
                                                                                  GetCellChangedValues(c, out oldProductId,
                                                                                                       out newProductId);

                                                                                  if (oldProductId == newProductId) return;

                                                                                  var templateHeader = c.Row as TemplateRoomStandard;
                                                                                  if (templateHeader == null) return;
                                                                                  // A cleared product cell with id 0 is ignored here;
                                                                                  // removing a product goes through
                                                                                  // DeleteProductCommand.
                                                                                  if (newProductId == 0) return;

                                                                                  // The previous product is evicted only when the row
                                                                                  // already had one, for example when switching from
                                                                                  // id 5 to 8, but not when going from 0 to 8.
                                                                                  if (oldProductId != 0) _bookingService.Evict(templateHeader.Product);

                                                                                  // The product is loaded again by id from the payment
                                                                                  // service and not taken from the cached Products
                                                                                  // list.
                                                                                  templateHeader.Product = _paymentService.GetProductById(newProductId);


                                                                                  // Passes the new product's VAT price to AssingPrices
                                                                                  // on the row's price object.
                                                                                  templateHeader.TemplateRoomPrice.AssingPrices(templateHeader.Product.PriceVat);

                                                                                  // Commits the grid edit so that the row shows the
                                                                                  // new product and prices.
                                                                                  c.Source.CommitEditing();

                                                                              }));
            }
        }
        #endregion
        #region Helper methods

        /// <summary>
        /// Copies the checkbox state of TemplateExtraServices into Model.TemplateServices, the list
        /// that is saved.
        /// </summary>
        private void AssingExtraServiceToTemplate()
        {
            //Remove unchecked services
            var query = TemplateExtraServices.Where(c => !c.IsSelected && c.Id != 0);
            foreach (var item in query)
            {
                var serviceId = item.Id;
                var removeTemplateExtraService = Model.TemplateServices.SingleOrDefault(c => c.Id == serviceId);
                if (removeTemplateExtraService != null)
                    Model.TemplateServices.Remove(removeTemplateExtraService);
            }

            //Add checked services
            query = TemplateExtraServices.Where(c => c.IsSelected);
            foreach (var item in query)
            {
                var serviceId = item.Id;
                // A checked new entry with Id 0 is always added, and a saved entry is added only
                // when no service with its Id is in the model yet, which avoids duplicates.
                if (serviceId == 0 || Model.TemplateServices.All(c => c.Id != serviceId))
                {
                    Model.TemplateServices.Add(item);
                }
            }
        }

        private void InsertTemplateRoomStandards(TemplateHeader templateHeader)
        {
            // Cleared first so that loading another template does not leave rows from the previous
            // one.
            TemplateRooms.Clear();
            var roomStandards = _bookingService.GetRoomStandards();
            // A new template gets one row per room standard from the service, each unsaved with Id
            // 0, added to Model so it is saved with the template.
            if (Model.IsNew)
            {
                var templateRoomStandards = roomStandards.Select(roomStandard => new TemplateRoomStandard
                {
                    Id = 0,
                    RoomStandard = roomStandard,
                    TemplateRoomPrice = RoomPriceHelper.GetRoomPrice(this.PriceType)
                }).ToList();

                foreach (var item in templateRoomStandards)
                    Model.TemplateRoomStandards.Add(item);
            }

            // The grid list shows the rows of the template passed in, including any rows just
            // added for a new template.
            foreach (var item in templateHeader.TemplateRoomStandards)
            {
                TemplateRooms.Add(item);
            }
        }

        private void InsertTemplateExtraServices(TemplateHeader templateHeader)
        {
            // Builds one list in which catalog services not yet on the template show as unchecked
            // candidates and services already on it show as checked.
            var serviceExtraServices = _bookingService.GetExtraServices();
            TemplateExtraServices.Clear();
            foreach (var item in serviceExtraServices)
            {
                var extraServiceId = item.Id;
                TemplateExtraService templateExtraService;
                // A catalog service already used by the template is only marked as selected here;
                // its existing entry is added by the loop at the end.
                if (templateHeader.TemplateServices.Any(c => c.ExtraService.Id == extraServiceId))
                {
                    templateExtraService = templateHeader.TemplateServices.SingleOrDefault(c => c.ExtraService.Id == extraServiceId);
                    if (templateExtraService != null) templateExtraService.IsSelected = true;
                }
                else
                {
                    // For example, with catalog services A and B and a template that has only A,
                    // this creates an unchecked entry for B with quantity 1 and B's catalog price,
                    // and the final loop adds A's checked entry.
                    templateExtraService = new TemplateExtraService
                    {
                        Quantity = 1,
                        ExtraService = item,
                        Price = item.Price,
                        TemplateHeader = templateHeader
                    };
                    TemplateExtraServices.Add(templateExtraService);
                }
            }

            // Adds every service already on the template, including entries whose service was not
            // in the catalog list just read.
            foreach (var item in templateHeader.TemplateServices)
            {
                TemplateExtraServices.Add(item);
            }
        }
        #endregion Helper methods
    }
}
