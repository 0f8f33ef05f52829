/*
 * Code-behind for the nationality list, built on BaseViewList. The constructor loads the XAML,
 * then hands its print button, close button and grid to the base, along with the edit view's type
 * name and a localized print title.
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
    /// Interaction logic for NationalityListView.xaml
    /// </summary>
    public partial class NationalityListView : BaseViewList
    {
        public NationalityListView()
        {
            InitializeComponent();
            // These assignments must follow InitializeComponent, because the named controls are
            // null until it runs.
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Dictionaries.NationalityEditView";
            PrintViewTitle = DorvoTiaRes.NationalityListViewPrintTitle;

        }
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearNationalityList();
        }
    }
}
