/*
 * Code-behind for the company list window. It hands the generated print button, close button and
 * grid to its base class and records the company edit view's type name as the view namespace.
 */
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    public partial class CompanyListView
    {
        public CompanyListView()
        {
            // InitializeComponent must run first, because the named XAML elements are assigned
            // only during this call.
            InitializeComponent();
            this.PrintButton = this.btnPrint;
            this.CloseButton = this.btnClose;
            this.GridControl = this.gridControl;
            this.NamespaceView = typeof(CompanyEditView).FullName;
            this.PrintViewTitle = DorvoTiaRes.CompanyListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearCompanyList();
        }
    }

}
