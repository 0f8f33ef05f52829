using System.Windows.Controls;

namespace DorvoTia.Views.Dictionaries
{
	/// <summary>
	/// Interaction logic for RoomAttributeEditView.xaml
	/// </summary>
	public partial class RoomAttributeEditView : BaseWindow
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RoomAttributeEditView"/> class.
		/// </summary>
		public RoomAttributeEditView()
		{
			this.InitializeComponent();
		}

	    #endregion

		#region Properties...

		/// <summary>
		/// This is the field focused when the window opens: the name editor, the first field.
		/// </summary>
		protected override Control DefaultFocusControl
		{
			get { return txtName; }
		}

        protected override string ViewNamespace
        {
            // This must match this class's full type name. It is a string, so renaming the class
            // needs a manual update here.
            get { return "DorvoTia.Views.Dictionaries.RoomAttributeEditView"; }
        }

		#endregion
        
        #region Overrides...

		protected override void ClearViewModel(ViewModelLocator locator)
		{
			// Base cleanup runs first, then this window's own edit view model is released.
			base.ClearViewModel(locator);
			locator.ClearRoomAttributeEdit();
		}

		#endregion
	}
}
