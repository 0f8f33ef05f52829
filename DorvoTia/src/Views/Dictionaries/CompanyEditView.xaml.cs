/*
 * Code-behind for the company edit window. It gives BaseWindow three things: the company name box
 * to focus first, its own full type name as the view namespace, and cleanup of its view model
 * through the locator.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for CompanyEditView.xaml
    /// </summary>
    public partial class CompanyEditView : BaseWindow
    {
        public CompanyEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl
        {
            get { return txtCompanyName; }
        }

        protected override string ViewNamespace
        {
            get { return typeof (CompanyEditView).FullName; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // The base cleanup runs first, and only then does the locator drop the company edit
            // view model.
            base.ClearViewModel(locator);
            locator.ClearCompanyEdit();
        }

    }
}
