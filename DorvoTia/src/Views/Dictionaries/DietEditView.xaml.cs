/*
 * Code-behind for the diet edit window. It focuses the shortcut box by default, reports its own
 * full type name as the view namespace, and clears the diet edit view model through the locator.
 */
using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for DietEditView.xaml
    /// </summary>
    public partial class DietEditView : BaseWindow
    {
        public DietEditView()
        {
            InitializeComponent();
        }
        protected override Control DefaultFocusControl
        {
            get { return txtShortcut; }
        }

        protected override string ViewNamespace
        {
            get { return typeof (DietEditView).FullName; }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Unlike the company and customer group edit views, this override does not call
            // base.ClearViewModel.
            locator.ClearDietEdit();
        }
    }
}
