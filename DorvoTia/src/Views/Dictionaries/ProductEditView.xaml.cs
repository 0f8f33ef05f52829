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
    /// Interaction logic for ProductEditView.xaml
    /// </summary>
    public partial class ProductEditView : BaseWindow
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductEditView()
        {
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
                // Focus goes to the name field, not the product group lookup that comes first in
                // the layout.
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
                // Must equal the NamespaceView string in ProductListView, or the list cannot open
                // this form.
                return "DorvoTia.Views.Dictionaries.ProductEditView";
            }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Base cleanup runs before the product edit view model is cleared.
            base.ClearViewModel(locator);

            locator.ClearProductEdit();
        }

        #endregion
    }
}
