/*
 * Backs four payment windows: invoice edit, invoice list, add payment and pay. The edit-style
 * views each supply a ViewNamespace string, a control for default focus, and a ClearViewModel that
 * clears only their own view model in the locator without calling the base. The invoice list view
 * gives its close button and grid to base-class properties and names the invoice edit view as its
 * NamespaceView. Its cleanup calls the base first.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Payments
{
    /// <summary>
    /// Interaction logic for InvoiceEditView.xaml
    /// </summary>
    public partial class InvoiceEditView
    {
        public InvoiceEditView()
        {
            InitializeComponent();
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Payments.InvoiceEditView"; }
        }

        protected override Control DefaultFocusControl
        {
            // Returns a new Control on every call, one that is not part of this window, rather
            // than one of the view's own controls.
            get { return new Control(); }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearInvoiceEdit();
        }
    }

    /// <summary>
    /// Interaction logic for InvoiceListView.xaml
    /// </summary>
    public partial class InvoiceListView
    {
        public InvoiceListView()
        {
            InitializeComponent();
            // Unlike the booking list, no print button is assigned here.
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Payments.InvoiceEditView";
            PrintViewTitle = Properties.DorvoTiaRes.InvoiceListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearInvoiceList();
        }
    }

    /// <summary>
    /// Interaction logic for AddPaymentView.xaml
    /// </summary>
    public partial class AddPaymentView
    {
        public AddPaymentView()
        {
            InitializeComponent();
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearAddPayment();
        }

        protected override Control DefaultFocusControl
        {
            get { return tabPayments; }
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Payments.AddPaymentView"; }
        }

        /// <summary>
        /// Commits the edit as soon as a cell value changes, so the bound item takes the new value
        /// without the user leaving the cell.
        /// </summary>
        private void HandlerCellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            e.Source.CommitEditing();
        }
    }

    /// <summary>
    /// Interaction logic for PayView.xaml
    /// </summary>
    public partial class PayView
    {
        public PayView()
        {
            InitializeComponent();
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearPayModel();
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Payments.PayView"; }
        }

        /// <summary>
        /// The description text box gets initial focus.
        /// </summary>
        protected override Control DefaultFocusControl
        {
            get { return txtDescription; }
        }
    }
}
