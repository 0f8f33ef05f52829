/*
 * Building edit window whose extra rooms grid can be controlled through string-token messages.
 * "RefreshExtraRoomsGrid" reloads the grid, and "ActiveExtraRoomName" focuses the Name column and
 * opens its editor.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;

using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views.Dictionaries 
{
    public partial class BuildingEditView : BaseWindow
    {
        protected override Control DefaultFocusControl { get { return txtName; } }
        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.BuildingEditView"; } }

        public BuildingEditView()
        {
            InitializeComponent();

            Messenger.Default.Register<MessageBase>(this, "RefreshExtraRoomsGrid",
                m => gridControl.RefreshData()
            );

            Messenger.Default.Register<MessageBase>(this, "ActiveExtraRoomName",
                m =>
                {
                    // SingleOrDefault returns null if no column has FieldName "Name", which leaves
                    // no column focused, and it throws if more than one column matches.
                    tableExtraRooms.FocusedColumn = gridControl.Columns.SingleOrDefault(c => c.FieldName == "Name");
                    tableExtraRooms.ShowEditor();
                }
            );
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Runs the base cleanup before the building-edit reset.
            base.ClearViewModel(locator);
            locator.ClearBuildingEdit();
        }
    }
}
