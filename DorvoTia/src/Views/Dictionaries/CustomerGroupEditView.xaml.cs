/*
 * Code-behind for the customer group edit window. It focuses the name box by default, reports its
 * own full type name as the view namespace, and clears its view model through the locator after
 * the base cleanup.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for CustomerGroupEditView.xaml
    /// </summary>
    public partial class CustomerGroupEditView : BaseWindow
    {
        public CustomerGroupEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl
        {
            get { return txtName; }
        }

        protected override string ViewNamespace
        {
            get { return typeof (CustomerGroupEditView).FullName; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // The order is base cleanup first, then removal of the customer group edit view model.
            base.ClearViewModel(locator);
            locator.ClearCustomerGroupEdit();
        }

    }
}
