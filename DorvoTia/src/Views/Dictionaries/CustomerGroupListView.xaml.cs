/*
 * Code-behind for the customer group list window. It passes its generated print button, close
 * button and grid to the base class and points the view namespace at the customer group edit view.
 */
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for CustomerGroupListView.xaml
    /// </summary>
    public partial class CustomerGroupListView
    {
        public CustomerGroupListView()
        {
            InitializeComponent();    
            this.PrintButton = this.btnPrint;
            this.CloseButton = this.btnClose;
            this.GridControl = this.gridControl;
            // The stored value is the edit view's full name,
            // DorvoTia.Views.Dictionaries.CustomerGroupEditView, not this list view's own name.
            this.NamespaceView = typeof(CustomerGroupEditView).FullName;
            this.PrintViewTitle = DorvoTiaRes.CustomerGroupListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearCustomerGroupList();
        }

    }
}
