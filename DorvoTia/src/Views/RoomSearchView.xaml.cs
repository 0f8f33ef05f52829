/*
 * Room search window that gives initial focus to the search-from date and, on cleanup, clears the
 * room search view model. Its table view sends each edit straight to the data while the cell value
 * is still changing.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvoTia.Properties;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal;

using GalaSoft.MvvmLight.Threading;

namespace DorvoTia.Views
{
    /// <summary>
    /// Interaction logic for RoomSearchView.xaml
    /// </summary>
    public partial class RoomSearchView : BaseWindow
    {
        protected override Control DefaultFocusControl
        {
            get { return dtSearchFrom; }
        }

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.RoomSearchView"; }
        }

        public RoomSearchView()
        {
            InitializeComponent();
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoomSearch();
        }

        /// <summary>
        /// Calling PostEditor on every change writes the editor's value to the bound data right
        /// away, rather than only when the editor closes.
        /// </summary>
        private void HandlerCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            ((TableView)sender).PostEditor();
        }
    }
}
