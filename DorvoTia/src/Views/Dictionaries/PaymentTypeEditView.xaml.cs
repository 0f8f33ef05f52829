using System;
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
    /// Interaction logic for PaymentTypeEditView.xaml
    /// </summary>
    public partial class PaymentTypeEditView : BaseWindow
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public PaymentTypeEditView()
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
                // The name field takes focus, ahead of the term in days and the two check boxes.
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
                // Must equal the NamespaceView string in PaymentTypeListView, since navigation
                // matches on this text.
                return "DorvoTia.Views.Dictionaries.PaymentTypeEditView";
            }
        }

        /// <summary>
        /// Clear the Payment Type Edit Model
        /// </summary>
        /// <param name="locator"></param>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
          // Clears only the payment type edit view model in the locator; the base implementation
          // is not called here.
          locator.ClearPaymentTypeEdit();
        }
        #endregion

    }
}
