/*
 * Role editing window whose grid is driven by messages: "Refresh" reloads the grid, and
 * "ActiveEditor" moves focus to the Name cell of the last visible row and opens its editor.
 */
using System;
using System.Linq;
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using GardaLia.Hotel.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace DorvoTia.Views
{
    public partial class RoleEditView : BaseWindow
    {
        protected override Control DefaultFocusControl
        {
            get { return gridControl; }
        }

        protected override string ViewNamespace
        {
            get { return string.Empty; }
        }

        public RoleEditView()
        {
            InitializeComponent();
            InitializeEventHandlers();

            // Any MessageBase sent with the "Refresh" token reloads the grid's data.
            Messenger.Default.Register<MessageBase>(this, "Refresh", m => gridControl.RefreshData());

            Messenger.Default.Register<MessageBase>(this, "ActiveEditor", m =>
            {
                // The last visible row is focused, so a row added at the end can be typed into at
                // once.
                tabRoles.FocusedRowHandle = gridControl.VisibleRowCount - 1;
                // Single throws unless exactly one column has the field name "Name".
                tabRoles.FocusedColumn = gridControl.Columns.Single(c => c.FieldName == "Name");
                tabRoles.ShowEditor();
            });
        }

        private void InitializeEventHandlers()
        {
            // Runs after the window has loaded and sets the focused row handle to a fixed value.
            Loaded += delegate { tabRoles.FocusedRowHandle = -999997; };
            btnClose.Click += delegate { Close(); };
        }
        
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearRoleView();
        }
    }
}
