/*
 * Code-behind for the product group edit window, built on BaseWindow. Once the XAML is loaded, it
 * supplies the control that gets first focus, a type-name string that identifies the view, and a
 * cleanup step that releases its view model through the locator. None of these overrides is called
 * within the class itself.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;
using DorvoTia.Properties;
using System.Windows.Controls.Primitives;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for ProductGroupEditView.xaml
    /// </summary>
    public partial class ProductGroupEditView : BaseWindow
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductGroupEditView()
        {
            // Loads the XAML and assigns txtName, so it has to run before DefaultFocusControl can
            // return a usable control.
            InitializeComponent();
        }
        #endregion

        #region Base Class Overrides
        /// <summary>
        /// Get the first focus control for this view.
        /// </summary>
        protected override Control DefaultFocusControl
        {
            get
            {
                return txtName;
            }
        }

        /// <summary>
        /// Return the namespace for navigation
        /// </summary>
        protected override string ViewNamespace
        {
            get
            {
                return "DorvoTia.Views.Dictionaries.ProductGroupEditView";
            }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);

            locator.ClearProductGroupEdit();
        }

        #endregion
    }
}
