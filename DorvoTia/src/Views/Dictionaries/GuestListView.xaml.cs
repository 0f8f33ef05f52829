/*
 * Guest list window that hands its print and close buttons, its grid and a localized print title
 * to BaseViewList, and sets NamespaceView for the guest editor.
 */
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class GuestListView : BaseViewList
    {
        public GuestListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            // This is the same string that GuestEditView returns from ViewNamespace, so the two
            // must change together.
            NamespaceView = "DorvoTia.Views.Dictionaries.GuestEditView";
            PrintViewTitle = DorvoTiaRes.GuestListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearGuestList();
        }
    }
}
