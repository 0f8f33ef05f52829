using System.Collections.Generic;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.Sale;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Payments
{
    /// <summary>
    /// List screen for invoices; only invoices that are not deleted are listed, on the first load
    /// and on refresh alike.
    /// </summary>
    public class InvoiceListViewModel : BaseListViewModel<InvoiceHeader, long>
    {
        private readonly PaymentService _paymentService;

        public InvoiceListViewModel()
        {
            _paymentService = new PaymentService(Session);
            // Refresh goes through GetItemsSource, so it keeps the same filter as the first load.
            UseCustomItemsSource = true;
        }

        protected override string DeleteQuestionContnet
        {
            get { return ViewModelRes.DeleteInvoiceContent; }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.DeleteInvoiceTitle; }
        }

        protected override DeleteValidator<InvoiceHeader, long> GetDeleteValidator()
        {
            return null;
        }

        /// <summary>
        /// Invoices are cancelled, not deleted: their payments keep referring to them.
        /// </summary>
        protected override void Delete(InvoiceHeader model)
        {
            _paymentService.CancelInvoice(model);
        }

        protected override BaseService GetService()
        {
            return _paymentService;
        }

        protected override IEnumerable<InvoiceHeader> GetItems()
        {
            return _paymentService.GetInvoices();
        }

        protected override IEnumerable<InvoiceHeader> GetItemsSource()
        {
            return _paymentService.GetInvoices();
        }

        protected override string ViewNamespace
        {
            // Opening an invoice from the list shows this edit view.
            get { return ViewNamespaces.InvoiceEditView; }
        }
    }
}
