/*
 * Code-behind for the diet list window. It hands its generated print button, close button and grid
 * to the base class, names the diet edit view as the view namespace, and sets the print title.
 */
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for DietListView.xaml
    /// </summary>
    public partial class DietListView
    {
        public DietListView()
        {
            InitializeComponent();
            this.PrintButton = this.btnPrint;
            this.CloseButton = this.btnClose;
            this.GridControl = this.gridControl;
            this.NamespaceView = typeof (DietEditView).FullName;
            this.PrintViewTitle = DorvoTiaRes.DietListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Only the diet list view model is cleared here, and base.ClearViewModel is not
            // called.
            locator.ClearDietList();
        }
    }
}
