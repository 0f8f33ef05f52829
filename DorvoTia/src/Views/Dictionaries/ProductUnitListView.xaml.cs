/*
 * Hands the loaded grid, print and close buttons to BaseViewList, naming the edit view by type and
 * setting a localized print title.
 */
using DorvoTia.Views.Base;
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for ProductUnitListView.xaml
    /// </summary>
    public partial class ProductUnitListView : BaseViewList
    {
        #region Constructor...

        public ProductUnitListView()
        {
            // Must come first: the generated Connect assigns btnPrint, btnClose and gridControl
            // while the XAML loads, so they are null before this call.
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Dictionaries.ProductUnitEditView";
            PrintViewTitle = DorvoTiaRes.ProductUnitListViewPrintTitle;
        }

        #endregion

        #region Overrides...

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearProductUnitList();
        }
        #endregion
    }
}
