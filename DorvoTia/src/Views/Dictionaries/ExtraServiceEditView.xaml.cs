/*
 * Code-behind for the extra service edit window. It names the box focused first and its own type
 * as the view namespace, and clears its view model through the locator.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
    public partial class ExtraServiceEditView : BaseWindow
    {
        public ExtraServiceEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl
        {
            get { return txtName; }
        }

        protected override string ViewNamespace
        {
            get { return typeof(ExtraServiceEditView).FullName; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // This override does not call base.ClearViewModel.
            locator.ClearExtraServiceEdit();
        }

    }
}
