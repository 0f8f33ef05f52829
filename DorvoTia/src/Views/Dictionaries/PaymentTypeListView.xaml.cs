/*
 * Code-behind for the payment type list, built on BaseViewList. It loads the XAML, then passes its
 * buttons, its grid, the PaymentTypeEditView type name and a localized print title to the base
 * properties.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Grid;
using DorvoTia.Views.Base;
using DevExpress.Xpf.Docking;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;
using GardaLia.Hotel.ViewModel;


namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for PaymentTypeListView.xaml
    /// </summary>
    public partial class PaymentTypeListView : BaseViewList
    {
        public PaymentTypeListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Dictionaries.PaymentTypeEditView";
            PrintViewTitle = DorvoTiaRes.PaymentTypeListViewPrintTitle;
        }
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Only the payment type list entry on the locator is cleared, and no base call is made
            // here.
            locator.ClearPaymentTypeList();
        }
    }
}
