/*
 * Backs the booking edit window and the booking list window. On construction the edit view
 * subscribes to the "RefreshPayments" and "RefreshCheckIns" messenger tokens to refresh its grids.
 * ClearViewModel unsubscribes both tokens before clearing the booking edit view model. Closing the
 * window removes it from WindowManager. Loading fits the payment columns and expands the room
 * rows. The focused payment detail row decides whether details can be edited. The list view gives
 * its buttons and grid to base-class properties and names the edit view as its NamespaceView.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using DorvoTia.Properties;
using GardaLia.Hotel.Dal.Dto.Payments;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Helpers;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Bookings
{
    public partial class BookingEditView
    {
        /// <summary>
        /// Attached bool property registered against BookingEditView with a default of false, so an
        /// element that never sets it reads false.
        /// </summary>
        public static readonly DependencyProperty ExpandedProperty =
            DependencyProperty.RegisterAttached("Expanded", typeof(bool), typeof(BookingEditView),
                                                new PropertyMetadata(false));
        public static void SetExpanded(DependencyObject element, bool value)
        {
            element.SetValue(ExpandedProperty, value);
        }

        public static bool GetExpanded(DependencyObject element)
        {
            // Unboxes the stored value; the false default in the metadata means an unset element
            // still yields a bool.
            return (bool)element.GetValue(ExpandedProperty);
        }

        public BookingEditView()
        {
            InitializeComponent();
            // Keyed by token, so only messages sent with exactly "RefreshPayments" reach this
            // handler; the view is the recipient and must be unregistered in ClearViewModel.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshPayments",
                                                                                 m => gridControlPayment.RefreshData());
            // One check-in message refreshes both the rooms grid and the check-ins grid.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshCheckIns", m =>
                                                                                                              {
                                                                                                                  gridRooms.RefreshData();
                                                                                                                  gridControlCheckIns.RefreshData();
                                                                                                              });
            // Frees the BookingEditView slot in WindowManager once this window closes.
            Closed += delegate { WindowManager.RemoveWindow(EventMenu.BookingEditView); };
            // Expands each visible rooms row by index; with 3 visible rows, rows 0, 1 and 2 are
            // expanded.
            Loaded += delegate
                          {
                              tablePayment.BestFitColumns();
                              tablePaymentDetail.BestFitColumns();
                              for (int i = 0; i < gridRooms.VisibleRowCount; i++)
                                  gridRooms.ExpandMasterRow(i);
                          };
        }

        /// <summary>
        /// Any change to a payment detail cell makes the payment grid re-read its data.
        /// </summary>
        private void HandlerPaymentDetailValueChanged(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            gridControlPayment.RefreshData();
        }

        protected override Control DefaultFocusControl
        {
            get { return lookConfirmation; }
        }

        protected override string ViewNamespace { get { return "DorvoTia.Views.Bookings.BookingEditView"; } }

        /// <summary>
        /// Unregisters both tokens the constructor registered, then clears the booking edit view
        /// model; the base implementation is not called.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            Messenger.Default.Unregister<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshCheckIns");
            Messenger.Default.Unregister<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshPayments");
            locator.ClearBookingEdit();
        }

        /// <summary>
        /// Detail editing follows the focused row: it is allowed only when the payment table is
        /// editable and the detail's payment item is neither payed nor payed off and has no
        /// invoice. A row that is not a PaymentItemDetail, including null, leaves AllowEditing
        /// unchanged.
        /// </summary>
        private void HandlerPaymentDetailFocusedRowChanged(object sender, DevExpress.Xpf.Grid.FocusedRowChangedEventArgs e)
        {
            PaymentItemDetail detail = e.NewRow as PaymentItemDetail;
            if (detail != null)
            {
                tablePaymentDetail.AllowEditing = tablePayment.AllowEditing &&
                                                  !detail.PaymentItem.IsPayed &&
                                                  !detail.PaymentItem.IsPayedOff &&
                                                  detail.PaymentItem.Invoice == null;
            }
        }
    }

    public partial class BookingListView
    {
        public BookingListView()
        {
            InitializeComponent();
            PrintButton = btnPrint;
            CloseButton = btnClose;
            GridControl = gridControl;
            NamespaceView = "DorvoTia.Views.Bookings.BookingEditView";
            PrintViewTitle = DorvoTiaRes.BookingListViewPrintTitle;
        }

        /// <summary>
        /// Base cleanup runs first, then the booking list view model is cleared.
        /// </summary>
        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearBookingList();
        }
    }
}
