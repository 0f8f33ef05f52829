/*
 * Edit window for a meal template: focus starts in the name field, and edits in the meal grid are
 * posted as their cell values change.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DorvoTia.Views.Dictionaries
{
	/// <summary>
	/// Interaction logic for TemplateMealEditView.xaml
	/// </summary>
	public partial class TemplateMealEditView : BaseWindow
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateMealEditView"/> class.
		/// </summary>
        public TemplateMealEditView()
		{
			this.InitializeComponent();
		}

        #endregion

		#region Properties...

		protected override Control DefaultFocusControl
		{
			get { return txtName; }
		}

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.TemplateMealEditView"; }
        }

		#endregion

		#region Events handlers...

		/// <summary>
		/// Attached to tableMeals.CellValueChanging by the generated Connect; PostEditor writes the
		/// active editor's value to the row at once rather than when the cell is left.
		/// </summary>
		private void HandlerMealCellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			((TableView)sender).PostEditor();
		}

        #endregion
        
        #region Overrides...

		protected override void ClearViewModel(ViewModelLocator locator)
		{
			// Base clearing runs before the template's own locator entry is reset.
			base.ClearViewModel(locator);
			locator.ClearTemplateMealEdit();
		}

		#endregion
	}
}
