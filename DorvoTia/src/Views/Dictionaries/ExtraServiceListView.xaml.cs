/*
 * Code-behind for the extra service list window. It passes its generated print button, close
 * button and grid to its base class and ties the view namespace to the extra service edit view.
 */
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    public partial class ExtraServiceListView
    {
        public ExtraServiceListView()
        {
            InitializeComponent();
            this.PrintButton = this.btnPrint;
            this.CloseButton = this.btnClose;
            this.GridControl = this.gridControl;
            this.NamespaceView = typeof (ExtraServiceEditView).FullName;
            this.PrintViewTitle = DorvoTiaRes.ExtraServiceListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Only the extra service list view model is cleared, and base.ClearViewModel is not
            // called.
            locator.ClearExtraServiceList();
        }
    }
}
