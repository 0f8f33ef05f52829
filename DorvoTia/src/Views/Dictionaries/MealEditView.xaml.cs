/*
 * Meal edit window that focuses the name box first and clears its view model only through the
 * locator's ClearMealEdit, without calling the base ClearViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Views.Base;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Dictionaries
{
    public partial class MealEditView : BaseWindow
    {
        public MealEditView()
        {
            InitializeComponent();
            // Any MessageBase sent with the token "RefreshMealPriceGrid" reloads the price grid's
            // data, and this window is the registered recipient.
            Messenger.Default.Register<MessageBase>(this, "RefreshMealPriceGrid", m => { gridControl.RefreshData(); });

        }

        protected override Control DefaultFocusControl => txtName;

        protected override string ViewNamespace => "DorvoTia.Views.Dictionaries.MealEditView";

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearMealEdit();
        }
    }
}
