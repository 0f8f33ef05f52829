/*
 * Room attribute list window: passes its grid and buttons to BaseViewList and points NamespaceView
 * at the room attribute edit view.
 */
using DorvoTia.Views.Base;
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for RoomAttributeListView.xaml
    /// </summary>
    public partial class RoomAttributeListView : BaseViewList
    {
        #region Constructor...

        public RoomAttributeListView()
        {
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
			NamespaceView = "DorvoTia.Views.Dictionaries.RoomAttributeEditView";
            PrintViewTitle = DorvoTiaRes.RoomAttributeListViewPrintTitle;
        }

        #endregion

        #region Overrides...

		protected override void ClearViewModel(ViewModelLocator locator)
		{
			// Resets only this list's locator state; unlike RoomAttributeEditView,
			// base.ClearViewModel is not called here.
			locator.ClearRoomAttributeList();
		}
        #endregion
    }
}
