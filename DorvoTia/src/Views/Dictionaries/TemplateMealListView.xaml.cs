/*
 * Code-behind for the template meal list, built on BaseViewList. The constructor loads the XAML,
 * then gives the base its buttons, its grid, the TemplateMealEditView type name and a localized
 * print title.
 */
using DevExpress.Xpf.Grid;
using DorvoTia.Views.Base;
using DevExpress.Xpf.Docking;
using GardaLia.Hotel.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;


namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for TemplateMealListView.xaml
    /// </summary>
    public partial class TemplateMealListView : BaseViewList
    {
        public TemplateMealListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Dictionaries.TemplateMealEditView";
            // The print title comes from the meal list resource string, not one named for template
            // meals.
            PrintViewTitle = DorvoTiaRes.MealListViewPrintTitle;

            
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            // Base cleanup runs before the template meal list entry is cleared on the locator.
            locator.ClearTemplateMealList();
        }
    }
}
