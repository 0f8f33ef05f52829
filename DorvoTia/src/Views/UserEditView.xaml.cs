/*
 * Code-behind for the user edit window: it gives the base view the first-name box as the control
 * to focus first and a namespace string, and on clearing runs the base clean-up before releasing
 * the user edit view model.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;
using DorvoTia.Views.Base;

namespace DorvoTia.Views
{
    public partial class UserEditView
    {
        public UserEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl
        {
            get { return txtFirstName; }
        }

        protected override string ViewNamespace
        {
            // UserListView assigns this same string to its NamespaceView.
            get { return "DorvoTia.Views.UserEditView"; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearUserEdit();
        }
    }
}
