/*
 * Backs the dialog that creates, previews and edits a meal together with its grid of meal prices.
 * Each price row can hold a diet, a product, a full price and a half price. SetUpModel copies a
 * loaded meal into the bound properties and the grid collection. The commands then edit the row
 * selected in MealPrice, and CreateModel and UpdateModel rebuild Model.MealPrices from the grid
 * rows before saving through the booking service. AddMealPrice and the delete command keep the
 * grid collection and Model.MealPrices in step, and most row changes end with a
 * "RefreshMealPriceGrid" message so the view redraws the grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Grid;
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.Dal.Validators.DeleteValidators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Properties;



namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    /// <summary>
    /// Each of update, preview, create and delete is tied to its own Reception permission. The
    /// product and diet lookups are loaded on first read and kept in fields.
    /// </summary>
    [UpdatePermission(P2PermissionResource.PermissionEditMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditMeal")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewMeal")]
    [CreatePermission(P2PermissionResource.PermissionAddMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddMeal")]
    [DeletePermission(P2PermissionResource.PermissionDeleteMeal, PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteMeal")]
    public class MealEditViewModel : BaseEditViewModel<Meal, int>
    {
        

        private RelayCommand _createMealPriceCommand;

        /// <summary>
        /// Reuses a row that has no diet rather than adding another. If such a row exists it
        /// becomes the selected row; otherwise AddMealPrice appends a blank row to both lists and
        /// selects it. For example, with rows for two diets plus one blank row, the blank row is
        /// selected again. The command is built once and cached.
        /// </summary>
        public RelayCommand CreateMealPriceCommand
        {
            get
            {
                if (_createMealPriceCommand != null) return _createMealPriceCommand;
                return _createMealPriceCommand = new RelayCommand(() =>
                                                    {
                                                        MealPrice mealPrice1 =
                                                            _mealPrices.FirstOrDefault(c => c.Diet == null);
                                                        if (mealPrice1 != null)
                                                        {
                                                            MealPrice = mealPrice1;
                                                        }
                                                        else AddMealPrice();
                                                    });
            }
        }

        private RelayCommand _deleteMealPriceCommand;

        /// <summary>
        /// Removes the selected row from the grid and from the meal. If that leaves the grid empty,
        /// it adds a fresh blank row so there is always an editable row, and then asks the view to
        /// redraw the grid.
        /// </summary>
        public RelayCommand DeleteMealPriceCommand
        {
            get
            {
                if (_deleteMealPriceCommand != null) return _deleteMealPriceCommand;
                return _deleteMealPriceCommand = new RelayCommand(() =>
                                                    {
                                                        var deletingMealPriceId = _mealPrice.Id;
                                                        // The row is removed from both the grid collection
                                                        // and Model.MealPrices by reference; AddMealPrice puts new
                                                        // rows into both lists, so both must be cleaned.
                                                        var deletingMealPrice1 =
                                                            _mealPrices.FirstOrDefault(c => c == _mealPrice);
                                                        if (deletingMealPrice1 != null)
                                                        {
                                                            _mealPrices.Remove(deletingMealPrice1);
                                                        }
                                                        // New rows share the default id, so the selected row
                                                        // is matched by reference rather than by id.
                                                        var deletingMealPrice2 =
                                                            Model.MealPrices.FirstOrDefault(
                                                                c =>
                                                                c == _mealPrice);

                                                        if (deletingMealPrice2 != null)
                                                        {
                                                            Model.MealPrices.Remove(deletingMealPrice2);
                                                        }
                                                        // Model is loaded at this point, so MealPrices is
                                                        // the cached grid collection and this counts the
                                                        // rows left after the removal.
                                                        if(MealPrices.Count == 0)
                                                        {
                                                            AddMealPrice();
                                                        }
                                                        Messenger.Default.Send(new MessageBase(), "RefreshMealPriceGrid");
                                                    }
                    );
            }
        }

        private RelayCommand<CellValueChangedEventArgs> _mealPriceProductChangeCommand;

        /// <summary>
        /// Handles a changed grid cell for the selected row. The id in the cell is mapped back to
        /// the full entity from the lists that Products and Diets loaded, so those properties must
        /// have been read before this runs.
        /// </summary>
        public RelayCommand<CellValueChangedEventArgs> MealPriceProductChangeCommand
        {
            get
            {
                if (_mealPriceProductChangeCommand != null) return _mealPriceProductChangeCommand;
                return _mealPriceProductChangeCommand = new RelayCommand<CellValueChangedEventArgs>(c =>
                                                            {
                                                                // Cells in every other column are left to the grid's
                                                                // own binding.
                                                                if(c.Column.FieldName != "Product.Id" && c.Column.FieldName != "Diet.Id")
                                                                {
                                                                    return;
                                                                }
                                                                if (c.Column.FieldName == "Product.Id")
                                                                {
                                                                    // Single throws unless exactly one loaded product
                                                                    // has this id.
                                                                    Product product =
                                                                        _products.Single(
                                                                            p => p.Id == (int) c.Value);
                                                                    _mealPrice.Product = product;
                                                                    // Picking a product sets both prices to its
                                                                    // PriceVat. A product with PriceVat 12.50 gives the
                                                                    // row FullPrice 12.50 and HalfPrice 12.50, which the
                                                                    // user can then change or zero.
                                                                    _mealPrice.FullPrice =
                                                                        _mealPrice.HalfPrice = product.PriceVat;
                                                                   
                                                                }
                                                                if (c.Column.FieldName == "Diet.Id")
                                                                {
                                                                    _mealPrice.Diet = _diets.Single(d => d.Id == (int)c.Value);
                                                                }
                                                                // Commits the edit on the grid view so the values
                                                                // set on the row are taken in.
                                                                c.Source.CommitEditing();
                                                            }
                                                            );


            }
        }

        private RelayCommand _deleteHalfPriceCommand;
        /// <summary>
        /// Zeroes only the half price of the selected row and redraws; the product and diet stay.
        /// </summary>
        public RelayCommand DeleteHalfPriceCommand
        {
            get
            {
                if (_deleteHalfPriceCommand != null)
                return _deleteHalfPriceCommand;
                return _deleteHalfPriceCommand = new RelayCommand(() =>
                                                                      {
                                                                          _mealPrice.HalfPrice = 0;
                                                                          Messenger.Default.Send(new MessageBase(), "RefreshMealPriceGrid");
                                                                      });
            }
        }

        private RelayCommand _deleteFullPriceCommand;
        /// <summary>
        /// Same as the half-price command, but for the full price.
        /// </summary>
        public RelayCommand DeleteFullPriceCommand
        {
            get
            {
                if (_deleteFullPriceCommand != null)
                    return _deleteFullPriceCommand;
                return _deleteFullPriceCommand = new RelayCommand(() =>
                                                                      {
                                                                          _mealPrice.FullPrice = 0;
                                                                          Messenger.Default.Send(new MessageBase(), "RefreshMealPriceGrid");
                                                                      });
            }
        }

        private RelayCommand _deleteProductCommand;
        /// <summary>
        /// Clears the product and both prices, since those prices come from the product when it is
        /// picked. A row left with neither a diet nor a product is dropped on save.
        /// </summary>
        public RelayCommand DeleteProductCommand
        {
            get
            {
                if (_deleteProductCommand != null)
                    return _deleteProductCommand;
                return _deleteProductCommand = new RelayCommand(() =>
                                                                    {
                                                                        _mealPrice.Product = null;
                                                                        _mealPrice.HalfPrice = 0;
                                                                        _mealPrice.FullPrice = 0;
                                                                        Messenger.Default.Send(
                                                                            new MessageBase(),
                                                                            "RefreshMealPriceGrid");
                                                                    });
            }
        }

        /// <summary>
        /// Product lookup, filled by Products and searched by the product-change command.
        /// </summary>
        private readonly IList<Product> _products = new List<Product>();
        

        
        /// <summary>
        /// Row selected in the price grid, which the delete and product-change commands act on. It
        /// is null until a row is selected or added.
        /// </summary>
        private MealPrice _mealPrice;
        private readonly BookingService _bookingService;
        private readonly PaymentService _paymentService;

        /// <summary>
        /// Both services are built over the same base Session.
        /// </summary>
        public MealEditViewModel()
        {
            _bookingService = new BookingService(Session);
            _paymentService = new PaymentService(Session);
        }

        /// <summary>
        /// Confirmation text with the meal name put into the resource format; empty when no meal is
        /// loaded.
        /// </summary>
        protected override string DeleteQuestionContnet
        {
            get { return Model != null ? string.Format(ViewModelRes.MealDeleteQuestionContent, Model.Name) : string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.MealDeleteQuestionTitle; }
        }

        protected override DeleteValidator<Meal, int> GetDeleteValidator()
        {
            return new DeleteValidator<Meal, int>();
        }

        /// <summary>
        /// Grid rows; null until MealPrices is read or SetUpModel runs.
        /// </summary>
        private ObservableCollection<MealPrice> _mealPrices;

        /// <summary>
        /// With no model a new throwaway collection is returned each time, so rows added to it are
        /// lost. The cached collection is created on first read or by SetUpModel and stays empty until SetUpModel
        /// fills it.
        /// </summary>
        public IList<MealPrice> MealPrices
        {
            get
            {
                if (Model == null)
                {
                    return new ObservableCollection<MealPrice>();
                }
                if (_mealPrices != null)
                {
                    return _mealPrices;
                }
                return _mealPrices = new ObservableCollection<MealPrice>();
            }
        }


        /// <summary>
        /// Loads products from the payment service on first read and returns the cached list after
        /// that. The check is on the count, so an empty result is queried again on the next read.
        /// </summary>
        public IEnumerable<Product> Products
        {
            get
            {
                if (_products.Count != 0)
                {
                    return _products;
                }
                foreach (var product in _paymentService.GetUnclockedProducts())
                {
                    _products.Add(product);
                }
                return _products;
            }
        }

        private IList<Diet> _diets;

        /// <summary>
        /// Loads the diets once; the check is on null, so an empty result is also kept.
        /// </summary>
        public IEnumerable<Diet> Diets
        {
            get
            {
                if (_diets != null)
                {
                    return _diets;
                }
                _diets = new ObservableCollection<Diet>();
                foreach (var diet in _bookingService.GetDiets())
                {
                    _diets.Add(diet);
                }
                return _diets;
            }
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.MealEditView"; }
        }

        /// <summary>
        /// Setting it raises PropertyChanged so the selection in the view follows; the commands
        /// read the field directly.
        /// </summary>
        public MealPrice MealPrice
        {
            get { return _mealPrice; }
            set
            {
                _mealPrice = value;
                RaisePropertyChanged("MealPrice");
            }
        }

        /// <summary>
        /// Passes straight through to Model, so Model must be set before the view reads it.
        /// Shortcut and SortNumber work the same way.
        /// </summary>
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

        public int SortNumber
        {
            get { return Model.SortNumber; }
            set
            {
                Model.SortNumber = value;
                RaisePropertyChanged("SortNumber");
            }
        }
        protected override BaseService GetService()
        {
            return _bookingService;
        }
        /// <summary>
        /// A new validator is built on every read and is given the booking service.
        /// </summary>
        protected override AbstractValidator<Meal> Validator
        {
            get { return new MealValidator(_bookingService); }   
        }
        /// <summary>
        /// Create mode uses the new-meal title. Any other mode, or an empty new-meal resource,
        /// falls through: Preview gets the preview title and every other mode gets the update
        /// title, so ViewMode.Update gives MealEditViewUpdateTitle.
        /// </summary>
        protected override string GetTitle(ViewMode viewMode)
        {
            var title = viewMode == ViewMode.Create ? ViewModelRes.MealEditViewNewTitle : string.Empty;
            return string.IsNullOrEmpty(title) ? (viewMode == ViewMode.Preview ? ViewModelRes.MealEditViewPreviewTitle : ViewModelRes.MealEditViewUpdateTitle) : title;
        }

        /// <summary>
        /// The scalar fields go through the properties so each one raises PropertyChanged. The grid
        /// collection is then cleared and refilled from model.MealPrices. A meal with no prices
        /// gets one blank, selected row, which AddMealPrice also adds to Model.MealPrices.
        /// </summary>
        protected override void SetUpModel(Meal model)
        {
            Shortcut = model.Shortcut;
            Name = model.Name;
            SortNumber = model.SortNumber;
            // The collection is created here if the grid has not read MealPrices yet.
            if (_mealPrices == null)
            {
                _mealPrices = new ObservableCollection<MealPrice>();
            }
            _mealPrices.Clear();
            foreach (var mealPrice in model.MealPrices)
            {
                _mealPrices.Add(mealPrice);
            }

            if (_mealPrices.Count == 0)
            {
                AddMealPrice();
            }
            Messenger.Default.Send(new MessageBase(), "RefreshMealPriceGrid");
        }

        /// <summary>
        /// On the previous model, every row whose product has id 0 gets its product set to null,
        /// the same rule InsertMealPrices applies.
        /// </summary>
        protected override void RestoreOldModel(Meal oldModel)
        {
            var mealPricesWithNoId = oldModel.MealPrices.Where(c => c.Product != null && c.Product.Id == 0);
            foreach (var mealPrice in mealPricesWithNoId)
            {
                mealPrice.Product = null;
            }
        }


        /// <summary>
        /// Create and update do the same work here: rebuild Model.MealPrices from the grid, then
        /// call SaveOrUpdateMeal.
        /// </summary>
        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            InsertMealPrices();
            _bookingService.SaveOrUpdateMeal(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            InsertMealPrices();
            _bookingService.SaveOrUpdateMeal(Model);
        }

        /// <summary>
        /// Creates a blank row tied to the meal, adds it to both lists and selects it. _mealPrices
        /// must already exist, which a read of MealPrices or SetUpModel ensures.
        /// </summary>
        private void AddMealPrice()
        {
            var newMealPrice = new MealPrice { Meal = Model };
            _mealPrices.Add(newMealPrice);
            Model.MealPrices.Add(newMealPrice);
            MealPrice = newMealPrice;
        }

        /// <summary>
        /// Only grid rows with a diet or a product are put back into the meal, so a blank row, or
        /// one with prices but neither a diet nor a product, is dropped. A product with id 0 is
        /// cleared, and negative ids become 0: rows with ids -2, 0 and 7 end up with 0, 0 and 7.
        /// </summary>
        private void InsertMealPrices()
        {
            Model.MealPrices.Clear();
            var mealPriceForUpdate = _mealPrices.Where(c => (c.Diet != null || c.Product != null || (c.Product != null && (c.FullPrice != 0 || c.HalfPrice != 0))));
            
            foreach (var mealPrice in mealPriceForUpdate)
            {
                if (mealPrice.Product != null && mealPrice.Product.Id == 0)
                {
                    mealPrice.Product = null;
                }
                mealPrice.Id = mealPrice.Id < 0 ? 0 : mealPrice.Id;
                Model.MealPrices.Add(mealPrice);
            }

        }
    }
}
