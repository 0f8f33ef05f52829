/*
 * Code-behind for the user settings window: the close button closes the window directly, focus
 * starts on the language list, and clearing releases the user settings view model.
 */
using System.Windows.Controls;
using DorvoTia.Properties;

namespace DorvoTia.Views
{
    public partial class UserSettingsView
    {
        public UserSettingsView()
        {
            InitializeComponent();
            btnClose.Click += (sender, e) => Close();
        }

        protected override Control DefaultFocusControl
        {
            get { return lstLanguage; }
        }

        protected override string ViewNamespace
        {
            // An empty namespace, unlike UserEditView's full type name.
            get { return string.Empty; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearUserSettings();
        }
    }
}
