using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for VatRateEditView.xaml
    /// </summary>
    public partial class VatRateEditView : BaseWindow
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VatRateEditView"/> class.
        /// </summary>
        public VatRateEditView()
        {
            this.InitializeComponent();
        }

	    #endregion

		#region Properties...

		protected override Control DefaultFocusControl
		{
			// Focus starts on the VAT group lookup, the first field of this form.
			get { return lstGroupVat; }
		}

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.VatRateEditView"; }
        }

		#endregion
        
        #region Overrides...

		protected override void ClearViewModel(ViewModelLocator locator)
		{
			// Only the edit view model is released. The base cleanup is not invoked here.
			locator.ClearVatRateEdit();
		}

		#endregion
        
    }
}
