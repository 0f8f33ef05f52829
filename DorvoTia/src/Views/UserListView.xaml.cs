/*
 * Code-behind for the user list window: the constructor passes its print and close buttons, user
 * grid, a print title and the user edit view's namespace to inherited properties, and clearing
 * releases the user list view model.
 */
using System.Windows;
using DevExpress.Xpf.Printing;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;
using DorvoTia.Views.Base;

namespace DorvoTia.Views
{
    public partial class UserListView
    {
        public UserListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridUser;
            // Same string that UserEditView returns as its ViewNamespace.
            NamespaceView = "DorvoTia.Views.UserEditView";
            PrintViewTitle = DorvoTiaRes.UserListViewPrintTitle;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearUserList();
        }
    }
}
