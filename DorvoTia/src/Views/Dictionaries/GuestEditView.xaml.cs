/*
 * Code-behind for the guest edit window: it tells BaseWindow which control gets first focus and
 * which namespace string names the view, and it clears the view model on close.
 */
using System.Windows;
using System.Windows.Controls;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class GuestEditView : BaseWindow
    {
        public GuestEditView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl => txtFirstName;

        protected override string ViewNamespace => "DorvoTia.Views.Dictionaries.GuestEditView";

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Base cleanup runs first, then the locator drops the guest edit view model.
            base.ClearViewModel(locator);
            locator.ClearGuestEdit();
        }
    }
}
