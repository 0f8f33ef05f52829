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
    /// Interaction logic for ProductUnitEditView.xaml
    /// </summary>
    public partial class ProductUnitEditView : BaseWindow
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ProductUnitEditView()
        {
            // Creates txtName, which DefaultFocusControl returns.
            InitializeComponent();
        }
        #endregion

        #region Base Class Override
        /// <summary>
        /// Gets the default focus control
        /// </summary>
        protected override Control DefaultFocusControl
        {
            get
            {
                // The name field takes focus, ahead of the shortcut field.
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
                // Must stay equal to the string a list view uses to open this form, since
                // navigation matches on this text.
                return "DorvoTia.Views.Dictionaries.ProductUnitEditView";
            }
        }

        /// <summary>
        /// Clear the Product Unit Edit Model
        /// </summary>
        /// <param name="locator"></param>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
          // Clears only the product unit edit view model in the locator; the base implementation
          // is not called here.
          locator.ClearProductUnitEdit();
        }
        #endregion
    }
}
