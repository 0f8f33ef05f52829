/*
 * VAT rate list window: registers its gridVat grid and its print and close buttons with
 * BaseViewList and names the VAT rate edit view.
 */
using DorvoTia.Views.Base;
using DorvoTia.Properties;

namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for VatRateListView.xaml
    /// </summary>
    public partial class VatRateListView : BaseViewList
    {
        #region Constructor...

        public VatRateListView()
        {
            // Loading the XAML assigns gridVat and the buttons, so the assignments below must
            // follow it.
            InitializeComponent();

            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridVat;
			NamespaceView = "DorvoTia.Views.Dictionaries.VatRateEditView";
            PrintViewTitle = DorvoTiaRes.VatRateListViewPrintTitle;
        }

        #endregion

        #region Overrides...

		protected override void ClearViewModel(ViewModelLocator locator)
		{
			locator.ClearVatRateList();
		}
        #endregion
    }
}
