/*
 * Code-behind for the product list, built on BaseViewList. The constructor loads the XAML, then
 * gives the base its buttons, its grid, the ProductEditView type name and a localized print title.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Grid;
using DorvoTia.Views.Base;
using DevExpress.Xpf.Docking;
using GardaLia.Hotel.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for ProductListView.xaml
    /// </summary>
    public partial class ProductListView : BaseViewList
    {
        public ProductListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Dictionaries.ProductEditView";
            PrintViewTitle = DorvoTiaRes.ProductListViewPrintTitle;
        }
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Base cleanup runs first, then the product list entry on the locator is cleared.
            base.ClearViewModel(locator);
            locator.ClearProductList();
        }
    }
}
