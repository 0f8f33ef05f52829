/*
 * Backs the payment dialog: it takes payment items as a parameter, shows each of their details as
 * a selectable grid row, and turns the selected rows into a saved invoice. SetUpParameterValue
 * fills the rows. CellValueChangedCommand keeps all details of one payment item selected together.
 * PayCommand calls GenerateAndSaveInvoice, links the items to the new invoice, broadcasts them,
 * closes the view and opens the invoice for editing. Customer and payment type lists are loaded
 * once through a PaymentService on a session opened in the constructor, and reading some of these
 * lists also sets a default selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using DevExpress.Xpf.Grid;

namespace GardaLia.Hotel.ViewModel.Payments
{
    public class PayViewModel : BaseEditViewModel<Product, int>
    {
        /// <summary>
        /// Shared by the lookup lists and by the invoice save, and returned as the base view
        /// model's service.
        /// </summary>
        private readonly PaymentService _paymentService;
        private IList<SaleDocumentType> _saleDocumentTypes;
        private List<PaymentType> _paymentTypes;
        /// <summary>
        /// Created only by the SaleProducts getter, so that getter must run (normally through the
        /// grid binding) before SetUpParameterValue or PayCommand touch this list.
        /// </summary>
        private List<PaymentItemDetail> _saleProducts;
        private RelayCommand _payCommand;
        private RelayCommand<CellValueChangedEventArgs> _cellValueChangedCommand;
        private List<Customer> _customers;

        private string _description;
        private Customer _customer;
        private SaleDocumentType _saleDocument;
        private PaymentType _paymentType;
        private bool _isGrouped;

        public RelayCommand PayCommand
        {
            get
            {
                return _payCommand ?? (_payCommand = new RelayCommand(
                    () =>
                    {
                        // A deferred query, so each later enumeration re-reads IsSelected rather
                        // than working from a snapshot taken here.
                        var paymentDetails =
                            _saleProducts.Where(c => c.IsSelected);

                        // The document type is checked before the invoice is built and saved, so a
                        // null SaleDocument leaves no saved invoice behind.
                        if (SaleDocument == null)
                        {
                            return;
                        }

                        // Returns null when validation fails, in which case nothing was saved and
                        // the dialog stays open.
                        var invoice = GenerateAndSaveInvoice();

                        if (invoice == null)
                        {
                            return;
                        }

                        foreach (var paymentDetail in paymentDetails)
                        {
                            // Items that already carry an invoice keep it; only unlinked items are
                            // attached to the new one.
                            if( paymentDetail.PaymentItem.Invoice == null )
                            {
                                paymentDetail.PaymentItem.Invoice = invoice;
                            }
                        }

                        // Several rows can share one PaymentItem, for example three nightly
                        // details of one stay, so Distinct leaves that item in the message once
                        // rather than three times.
                        var paymentItemsForMessage = paymentDetails
                            .Select(c => c.PaymentItem)
                            .Distinct()
                            .ToList();

                        var message = new PaymentAcceptedMessage(paymentItemsForMessage);

                        Messenger.Default.Send(message);

                        // The dialog closes first, and the invoice editor is then opened with the
                        // Id that the save gave the new header.
                        CloseView(true);
                        
                        WindowManager.OpenView(EventMenu.InvoiceEditView, invoice.Id);

                    }));
            }
        }

        public RelayCommand<CellValueChangedEventArgs> CellValueChangedCommand
        {
            get
            {
                if (_cellValueChangedCommand != null) return _cellValueChangedCommand;

                return _cellValueChangedCommand =
                    new RelayCommand<CellValueChangedEventArgs>(
                        m =>
                        {
                            // Edits on a row without a valid handle are ignored.
                            if( m.RowHandle == GridControl.InvalidRowHandle )
                            {
                                return;
                            }

                            // Only changes to the selection checkbox column are handled; edits in
                            // other columns pass through untouched.
                            if ((m.Column as ColumnBase).FieldName != "IsSelected")
                            {
                                return;
                            }

                            var paymentDetail = m.Row as GardaLia.Hotel.Dal.Dto.Payments.PaymentItemDetail;
                            var paymentItem = paymentDetail.PaymentItem;
                            bool value = (bool)m.Value;

                            // Copies the new tick state to every detail of the same payment item,
                            // so an item is always invoiced in full or not at all, whichever of
                            // its rows was clicked.
                            foreach (var detail in paymentItem.PaymentDetails)
                            {
                                detail.IsSelected = value;
                            }

                            // Commits the cell edit so that the grid takes the value just set.
                            m.Source.CommitEditing();

                        });
            }
        }

        /// <summary>
        /// Maps each detail row to a list holding its own payment item; Dictionary.Add throws if
        /// the same detail object comes in twice.
        /// </summary>
        private readonly Dictionary<PaymentItemDetail, List<PaymentItem>> _groupedDetails =
            new Dictionary<PaymentItemDetail, List<PaymentItem>>();

        /// <summary>
        /// Builds an invoice header from the dialog's customer, description and payment type, adds
        /// one line per selected row, validates it and saves it. On success it sends a create
        /// message and returns the header; on failure it shows the validation errors and returns
        /// null.
        /// </summary>
        private InvoiceHeader GenerateAndSaveInvoice()
        {
            // One timestamp is used for every date on the header, so creation, document, sale and
            // payment term dates are all equal.
            var date = DateTime.Now;

            var saleDocument = new InvoiceHeader
                                   {
                                       CreateDate = date,
                                       DocumentDate = date,
                                       SaleDate = date,
                                       PaymentTerm = date,
                                       CreatedBy = ApplicationHost.Context.CurrentUser,
                                       Customer = Customer,
                                       Description = Description ?? string.Empty,
                                       PaymentType = PayemntType,
                                       Number = SaleDocumentHelper.GetInvoiceNumber()                                       
                                   };
                                   

            var paymentDetails = _saleProducts.Where(c => c.IsSelected);

            foreach (var paymentDetail in paymentDetails)
            {
                var product = paymentDetail.PaymentItem.Product;

                // Each line takes its price, quantity and day from the grid row, and its unit and
                // VAT from the row's product; Content is fixed at 1.
                var invoiceDetail = new InvoiceDetail
                                        {
                                            Content = 1,
                                            Description = string.Empty,
                                            PriceVat = paymentDetail.Price,
                                            Quantity = paymentDetail.Quantity,
                                            SaleDate = paymentDetail.Day,
                                            Product = product,
                                            Unit = product.Unit,
                                            Vat = product.Vat
                                        };

                saleDocument.Details.Add(invoiceDetail);
            }

            var validator = new GardaLia.Hotel.Dal.Validators.InvoiceValidator();

            var validationResult = validator.Validate(saleDocument);

            if (!validationResult.IsValid)
            {
                GuiMessageHelper.ValidationMessage(validationResult);

                return null;
            }

            _paymentService.SaveOrUpdateInvoice(saleDocument);

            // The create notification is sent as a list of one message, so that receivers
            // registered for the list type get it.
            var message = new List<UpdateModelMessage<InvoiceHeader>>();

            message.Add(new UpdateModelMessage<InvoiceHeader>(saleDocument, UpdateMode.Create));

            Messenger.Default.Send(message);

            return saleDocument;
        }

        protected override FluentValidation.AbstractValidator<Product> Validator
        {
            get { return null; }
        }

        /// <summary>
        /// The session opened here backs every service call this view model makes.
        /// </summary>
        public PayViewModel()
        {
            _paymentService = new PaymentService(SessionManager.OpenSession());
            IsEditing = true;
        }

        #region Public properties

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;

                RaisePropertyChanged("Description");
            }
        }

        public Customer Customer
        {
            get { return _customer; }
            set
            {
                _customer = value;

                RaisePropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Loaded from the service on first read and cached; later reads do not query again.
        /// </summary>
        public IEnumerable<Customer> Customers
        {
            get
            {
                if (_customers != null)
                {
                    return _customers;
                }

                _customers = new List<Customer>();

                _customers.AddRange(_paymentService.GetCustomers());

                return _customers;
            }
        }

        public SaleDocumentType SaleDocument
        {
            get { return _saleDocument; }
            set
            {
                _saleDocument = value;

                RaisePropertyChanged("SaleDocument");
            }
        }

        public IEnumerable<PaymentItemDetail> SaleProducts
        {
            get
            {
                if (_saleProducts != null)
                {
                    return _saleProducts;
                }

                _saleProducts = new List<PaymentItemDetail>();

                return _saleProducts;
            }
        }

        /// <summary>
        /// Holds a single entry, the invoice type, and reading the list also selects it as
        /// SaleDocument. That selection is what lets PayCommand get past its null check.
        /// </summary>
        public IEnumerable<SaleDocumentType> SaleDocumentTypes
        {
            get
            {
                if (_saleDocumentTypes != null)
                {
                    return _saleDocumentTypes;
                }

                _saleDocumentTypes = new List<SaleDocumentType>();

                _saleDocumentTypes.Add(new SaleDocumentType
                {
                    Id = 2,
                    Name = ViewModelRes.Invoice
                });

                SaleDocument = _saleDocumentTypes.Single(c => c.Id == 2);

                return _saleDocumentTypes;
            }
        }

        public PaymentType PayemntType
        {
            get { return _paymentType; }
            set
            {
                _paymentType = value;
                RaisePropertyChanged("PayemntType");
            }
        }

        /// <summary>
        /// Reading the list also selects the default payment type; Single throws if no type, or
        /// more than one type, is marked as default.
        /// </summary>
        public IEnumerable<PaymentType> PaymentTypes
        {
            get
            {
                if (_paymentTypes != null)
                {
                    return _paymentTypes;
                }

                _paymentTypes = new List<PaymentType>();
                _paymentTypes.AddRange(_paymentService.GetPaymentTypes());

                PayemntType = _paymentTypes.Single(c => c.IsDefault);

                return _paymentTypes;
            }
        }

        /// <summary>
        /// Does nothing unless the parameter is a PayInfoModel. Otherwise every detail of every
        /// passed payment item becomes a row, numbered from 1 and ticked. For example, items with 3
        /// and 2 details give rows 1 to 5, all selected.
        /// </summary>
        protected override void SetUpParameterValue()
        {
            var model = ParameterValue as Entities.PayInfoModel;

            if(model == null)
            {
                return;
            }

            // The dialog's customer defaults to the customer given on the incoming model.
            Customer = model.CustomerOnSaleDocument;

            var temp = model.PaymentItems.SelectMany(c => c.PaymentDetails);

            foreach (var detail in temp)
            {
                _groupedDetails.Add(detail, new List<PaymentItem>(){detail.PaymentItem});
            }

            int position = 1;    

            _saleProducts.AddRange(_groupedDetails.Keys);   
            _saleProducts.ForEach(p =>
                                      {
                                          p.Position = position++;
                                          p.IsSelected = true;
                                      });
        }

        public bool IsGrouped
        {
            get { return _isGrouped; }
            set
            {
                _isGrouped = value;
                
                RaisePropertyChanged("IsGrouped");
            }
        }

        #endregion

        /// <summary>
        /// The title is the same in every view mode.
        /// </summary>
        protected override string GetTitle(ViewMode viewMode)
        {
            return ViewModelRes.PayViewTitle;
        }

        /// <summary>
        /// The Product model is not edited in this dialog; payment runs through PayCommand instead
        /// of the base create and update flow.
        /// </summary>
        protected override void SetUpModel(Product model)
        {
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Payments.PayView"; }
        }

        protected override string DeleteQuestionContnet
        {
            get { return string.Empty; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return string.Empty; }
        }

        protected override DeleteValidator<Product, int> GetDeleteValidator()
        {
            return null;
        }

        protected override BaseService GetService()
        {
            return _paymentService;
        }
    }
}
