/*
 * Pivot-grid report on room accessibility that reloads its data on a "RefreshReport" message,
 * orders the Name field by each row's Order column and blanks out cells backed by one empty
 * placeholder row. The Print button opens the pivot grid's print preview, and closing the view
 * clears the matching view model.
 */
using System.Collections;
using DorvoTia.Properties;
using DorvoTia.Views.Base;
using DevExpress.Xpf.PivotGrid;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using GardaLia.Hotel.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace DorvoTia.Views.Reports
{
    public partial class RoomAccessibility : BaseViewList
    {
        public RoomAccessibility()
        {
            InitializeComponent();
            CloseButton = btnClose;

            // Any MessageBase sent with the "RefreshReport" token makes the pivot grid reload its
            // data.
            Messenger.Default.Register<MessageBase>(this, "RefreshReport", (action) => pivotGrid.ReloadData());
        }

        private void HandlerPivotGridCustomFieldSort(object sender, PivotCustomFieldSortEventArgs e)
        {
            // Only the Name field gets custom ordering; returning here without setting Handled
            // leaves every other field to the grid's default sort.
            if (e.Field.FieldName != "Name")
            {
                return;
            }
            // Names are ranked by the Order values of their source rows, not alphabetically. For
            // example, Order 3 against Order 1 gives a positive result, so the second row comes
            // first.
            var order1 = (int)e.GetListSourceColumnValue(e.ListSourceRowIndex1, "Order");
            var order2 = (int)e.GetListSourceColumnValue(e.ListSourceRowIndex2, "Order");
            e.Result = Comparer.Default.Compare(order1, order2);
            e.Handled = true;
        }

        private void HandlerPivotGridCustomCellDisplayText(object sender, PivotCellDisplayTextEventArgs e)
        {
            var source = e.CreateDrillDownDataSource();
            // Blanks a cell only when its drill-down holds exactly one row with a null Quantity
            // and an empty Name, so that placeholder row shows no text.
            if (source.RowCount == 1 && source[0]["Quantity"] == null && string.IsNullOrEmpty(source[0]["Name"].ToString()))
            {
                e.DisplayText = string.Empty;
            }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Runs the base cleanup before the report-specific one.
            base.ClearViewModel(locator);
            locator.ClearRoomAccessibilityViewModel();
        }

        private void HandlerPrintReportClick(object sender, RoutedEventArgs e)
        {
            var window = WindowManager.MainWindow as Window;
            // Without a main Window, no preview is shown.
            if (window != null)
            {
                pivotGrid.ShowPrintPreviewDialog(window);
            }
        }
    }
}
