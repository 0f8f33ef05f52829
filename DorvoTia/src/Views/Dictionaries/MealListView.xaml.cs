/*
 * Meal list window that wires its print and close buttons, its grid and a localized print title
 * into BaseViewList, and names the meal editor through NamespaceView.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class MealListView : BaseViewList
    {
        public MealListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            // This must match the ViewNamespace string that MealEditView returns.
            NamespaceView = "DorvoTia.Views.Dictionaries.MealEditView";
            PrintViewTitle = DorvoTiaRes.MealListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearMealList();
        }
    }
}
