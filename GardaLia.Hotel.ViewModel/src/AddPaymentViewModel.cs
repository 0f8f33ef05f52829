/*
 * Lets the user build a list of sale products as payment rows, choose which payers they apply to,
 * and hand both to another part of the program. Products are loaded once from PaymentService. Grid
 * cell edits then fill each row's VAT price from that cached list. On save, the selected payers,
 * the non-blank rows, the product list and the booking context are sent as an
 * AddCustomCheckInItemMessage through the default Messenger, and the view closes. The commands
 * work directly on _payments, so SaleProducts must have been read first. SetUpParameterValue
 * likewise needs Payers to have been read first.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Grid;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.ViewModel.ParameterValues;
using GardaLia.Hotel.ViewModel.Properties;
using GardaLia.Hotel.ViewModel.Messages;

namespace GardaLia.Hotel.ViewModel
{
	public class AddPaymentViewModel : BaseEditViewModel<Dal.Dto.Product, int>
	{
		#region Fields

		/// <summary>
		/// Set from the open parameter and passed on unchanged in the save message, together with
		/// _bookingService.
		/// </summary>
		BookingHeader _bookingHeader;
		BookingService _bookingService;
		PaymentService _paymentService;
		private ObservableCollection<PayerInfoModel> _payerInfos;
		private ObservableCollection<ProductInfo> _payments;
		private IList<GardaLia.Hotel.Dal.Dto.Product> _products;
		private RelayCommand<CellValueChangedEventArgs> _productChangedCommand;
		private RelayCommand _removePaymentCommand;
		private RelayCommand _addPaymentCommand;
		private RelayCommand _savePaymentCommand;
		private ProductInfo _currentProductInfo;

		#endregion

		#region Commands

		public RelayCommand<CellValueChangedEventArgs> ProductChangedCommand
		{
			get
			{
				if (_productChangedCommand != null)
				{
					return _productChangedCommand;
				}

				// Reacts only to edits of the ProductId column. Choosing product 5 with PriceVat
				// 12.5 sets that row's PriceVat to 12.5, then commits the grid edit.
				_productChangedCommand = new RelayCommand<CellValueChangedEventArgs>(m =>
				{
					if (m.Column.FieldName != "ProductId")
					{
						return;
					}

					var row = m.Row as ProductInfo;
					// A cleared cell counts as 0, the same value that marks a blank row elsewhere,
					// and nothing is changed.
					var selectedProductId = m.Value != null ? (int) m.Value : 0;
					if (row == null || selectedProductId == 0)
					{
						return;
					}

					// Single throws unless exactly one product in the list cached by Products has
					// this id.
					var product = _products.Single(c => c.Id == selectedProductId);
					if (product != null)
					{
						row.PriceVat = product.PriceVat;
					}
					m.Source.CommitEditing();
				});

				return _productChangedCommand;
			}
		}

		public RelayCommand RemovePaymentCommand
		{
			get
			{
				if (_removePaymentCommand!=null)
				{
					return _removePaymentCommand;
				}

				// Removes the selected row. If that empties the grid, AddPaymentCommand adds a
				// fresh blank row, so at least one row remains.
				_removePaymentCommand = new RelayCommand(() =>
				{
					if (CurrentProductInfo!=null)
					{
						_payments.Remove(CurrentProductInfo);
					}

					if (_payments.Count == 0)
					{
						AddPaymentCommand.Execute(null);
					}
				});

				return _removePaymentCommand;
			}
		}

		public RelayCommand AddPaymentCommand
		{
			get
			{
				if (_addPaymentCommand!=null)
				{
					return _addPaymentCommand;
				}

				_addPaymentCommand = new RelayCommand(() =>
				{
					// Reuses an existing blank row instead of adding another, so repeated adds
					// leave a single blank row. SingleOrDefault throws if two rows have ProductId
					// 0.
					var emtpyPayment = _payments.SingleOrDefault(c => c.ProductId == 0);
					ProductInfo productInfo = null; 

					if (emtpyPayment != null)
					{
						productInfo = emtpyPayment;
					}
					else
					{
						productInfo = new ProductInfo {Quantity = 1};
						_payments.Add(productInfo);
					}

					CurrentProductInfo = productInfo;
				});

				return _addPaymentCommand;
			}
		}

		public RelayCommand SavePaymentCommand
		{
			get
			{
				if (_savePaymentCommand!=null)
				{
					return _savePaymentCommand;
				}

				_savePaymentCommand = new RelayCommand(() =>
				{
					// These LINQ queries are deferred. Count() runs them here, and the message
					// holds the queries, not copies, so receivers enumerate the live collections.
					var selectedPayerInfos = _payerInfos.Where(c => c.IsSelected);
					if (selectedPayerInfos.Count() == 0)
					{
						GuiMessageHelper.ErrorMessage(ViewModelRes.AddPaymentNoCustomer, false);
						return;
					}
					
					// Blank rows, those with ProductId 0, are left out.
					var paymentInfos = _payments.Where(c => c.ProductId != 0);
					if (paymentInfos.Count() == 0)
					{
						GuiMessageHelper.ErrorMessage(ViewModelRes.AddPaymentEmptyProducts, false);
						return;
					}

					var message = new AddCustomCheckInItemMessage(paymentInfos, selectedPayerInfos, _products,_bookingHeader, _bookingService);
					Messenger.Default.Send<AddCustomCheckInItemMessage>(message);

					// MvvmLight's Send delivers synchronously, so registered receivers handle the
					// message before the view closes.
					CloseView(true);
				});

				return _savePaymentCommand;
			}
		}
		
		#endregion

		#region Constructor

		public AddPaymentViewModel()
		{
			// Opens a session for this view model. GetService also returns this same service.
			_paymentService = new PaymentService(SessionManager.OpenSession());

			IsEditing = true;
		}

		#endregion 

		#region Properties

		public IEnumerable<Dal.Dto.Product> Products
		{
			get
			{
				if (_products != null)
				{
					return _products;
				}

				// Filled once. Later reads return the cached list that ProductChangedCommand
				// searches.
				_products = new List<Dal.Dto.Product>();
				var saleProducts = _paymentService.GetProductsForSale();
				foreach (var product in saleProducts)
				{
					_products.Add(product);
				}

				return _products;
			}
		}

		public ProductInfo CurrentProductInfo
		{
			get
			{
				return _currentProductInfo;
			}

			set
			{
				_currentProductInfo = value;

				RaisePropertyChanged("CurrentProductInfo");
			}
		}

		protected override BaseService GetService()
		{
			return _paymentService;
		}

		public ObservableCollection<ProductInfo> SaleProducts
		{
			get
			{
				if (_payments!=null)
				{
					return _payments;
				}

				// The grid starts with one blank row with quantity 1.
				_payments = new ObservableCollection<ProductInfo>();
				_payments.Add(new ProductInfo {Quantity = 1});

				return _payments;
			}
		}

		public ObservableCollection<PayerInfoModel> Payers
		{
			get
			{
				if (_payerInfos != null)
				{
					return _payerInfos;
				}

				_payerInfos = new ObservableCollection<PayerInfoModel>();

				return _payerInfos;
			}
		}

		protected override void SetUpParameterValue()
		{
			var parameter = ParameterValue as AddCustomCheckInItemParameter;
			// Payers are added only if the Payers getter has already created the collection.
			// Otherwise the parameter is ignored.
			if (_payerInfos==null||parameter==null)
			{
				return;
			}

			_bookingHeader = parameter.BookingHeader;
			_bookingService = parameter.BookingService;
			foreach (var payerInfo in parameter.PayerInfos)
			{
				// Payers whose check-in is marked as payer start out selected.
				if (payerInfo.CheckIn!=null && payerInfo.CheckIn.IsPayer)
				{
					payerInfo.IsSelected = true;
				}
				_payerInfos.Add(payerInfo);
			}
		}

		/// <summary>
		/// The Product model is not edited here. The validator, create, update and delete hooks
		/// return null or empty values or do nothing, because saving goes through the messenger
		/// instead.
		/// </summary>
		protected override AbstractValidator<GardaLia.Hotel.Dal.Dto.Product> Validator
		{
			get { return null; }
		}

		protected override string GetTitle(ViewMode viewMode)
		{
			return ViewModelRes.AddPaymentTitle;
		}

		protected override void SetUpModel(Hotel.Dal.Dto.Product model)
		{
		}

		protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs) {}

		protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs){}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.Payments.AddPaymentView"; }
		}

		protected override string DeleteQuestionContnet
		{
			get { return string.Empty; }
		}

		protected override string DeleteQuestionTitle
		{
			get { return string.Empty; }
		}

		protected override DeleteValidator<GardaLia.Hotel.Dal.Dto.Product, int> GetDeleteValidator()
		{
			return null;
		}

		#endregion
	}
}
