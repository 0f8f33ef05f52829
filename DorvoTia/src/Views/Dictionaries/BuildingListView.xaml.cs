/*
 * Building list window that passes its print button, close button and gridBuildings to
 * BaseViewList, together with the edit view's namespace string and a print title.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;

namespace DorvoTia.Views.Dictionaries 
{
    public partial class BuildingListView : BaseViewList
    {
        public BuildingListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridBuildings;

            // Matches the ViewNamespace string declared in BuildingEditView.
            NamespaceView = "DorvoTia.Views.Dictionaries.BuildingEditView";
            PrintViewTitle = DorvoTiaRes.BuildingListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearBuildingList();
        }
    }
}
