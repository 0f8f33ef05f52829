/*
 * Code-behind for the booking template edit window. After the XAML loads, it listens for
 * TemplateRoomStandard model-update messages and reloads the weekly price grid that sits inside
 * the price content control's template.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Views.Base;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views.Bookings 
{
    public partial class BookingTemplateEditView : BaseWindow
    {
        protected override Control DefaultFocusControl { get { return txtName; } }
        protected override string ViewNamespace { get { return "DorvoTia.Views.Bookings.BookingTemplateEditView"; } }
        
        public BookingTemplateEditView()
        {
            InitializeComponent();

            // The handler returns early if the template has not been applied yet or the grid
            // cannot be found, so a message that arrives before rendering is ignored.
            Messenger.Default.Register<UpdateModelMessage<TemplateRoomStandard>>(this, m =>
            {
                if (priceContentControl.Template == null) return;
                // FindName searches the template's name scope, so the grid must be named
                // gridControlWeekPrice in that template.
                var gridControlDetail = priceContentControl.Template.FindName("gridControlWeekPrice", priceContentControl) as GridControl;
                if (gridControlDetail == null) return;

                if (gridControlDetail.View.ActiveEditor != null)
                {
                    // Any cell editor that is still open gets 0 before the rows are reloaded.
                    gridControlDetail.View.ActiveEditor.EditValue = 0;
                }
                gridControlDetail.RefreshData();
            });

            Loaded += (sender, e) => txtShortcut.Focus();
        }

        /// <summary>
        /// Hands cleanup to the locator's booking-template-edit reset without calling the base
        /// implementation.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearBookingTemplateEdit();
        }
    }
}
