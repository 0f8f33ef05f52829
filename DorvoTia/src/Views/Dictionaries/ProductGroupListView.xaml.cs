/*
 * Code-behind for the product group list, built on BaseViewList. The constructor loads the XAML,
 * then gives the base its buttons, its grid, the matching edit view's type name and a localized
 * print title.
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
    /// Interaction logic for ProductGroupListView.xaml
    /// </summary>
    public partial class ProductGroupListView : BaseViewList
    {
        public ProductGroupListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            // Type name of ProductGroupEditView, matching the string that view returns from
            // ViewNamespace.
            NamespaceView = "DorvoTia.Views.Dictionaries.ProductGroupEditView";
            PrintViewTitle = DorvoTiaRes.ProductGroupListViewPrintTitle;
        }
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearProductGroupList();
        }
    }
}
