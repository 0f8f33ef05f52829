/*
 * Base for grid list views. Subclass constructors assign the grid, the print and close buttons, a
 * namespace token and a print title, and the first Loaded event wires them up. A MessageBase sent
 * with that token refreshes the grid. Loaded can fire again when the control re-enters the visual
 * tree, so _isLoaded keeps the one-time wiring from adding handlers twice.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;

namespace DorvoTia.Views.Base
{
    public class BaseViewList : BaseView
    {
        private TableView _tableView;
        /// <summary>
        /// Stays true after the first load and guards all one-time wiring.
        /// </summary>
        private bool _isLoaded;

        protected BaseViewList()
        {
            IsModal = false;
            Loaded += HandlerBaseViewListLoaded;
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, NamespaceView, m => GridControl.RefreshData());
        }

        private void HandlerBaseViewListLoaded(object sender, RoutedEventArgs e)
        {
            if (GridControl != null && !_isLoaded)
            {
                _tableView = GridControl.View as TableView;
            }

            if (!_isLoaded)
            {
                // Registering here runs after the subclass constructor has set NamespaceView, so
                // the token matches the subclass's value.
                Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, NamespaceView, c => { if (GridControl != null) GridControl.RefreshData(); });
            }

            if (_tableView != null)
            {
                // Runs on every load, not only the first.
                _tableView.FocusedRowHandle = -999997;
            }

            if (LayoutManager != null && !_isLoaded)
            {
                if (CloseButton != null && DocumentPanel != null)
                {
                    // Only hooked up when a layout manager is present, so views shown outside
                    // docking get no close action from here.
                    CloseButton.Click += (closeButton, closeArg) => DocumentPanel.CloseCommand.Execute(DocumentPanel);
                }
            }

            if (PrintButton != null && _tableView != null && !_isLoaded)
            {
                PrintButton.Click += (printButton, printArg) => _tableView.ShowPrintPreviewDialog(GuiWindowHelper.MainWindow, string.Empty, PrintViewTitle);
            }

            _isLoaded = true;
        }

        protected GridControl GridControl { get; set; }
        protected virtual string PrintViewTitle { get; set; }
        protected string NamespaceView { get; set; }
        protected System.Windows.Controls.Button PrintButton { get; set; }
        protected System.Windows.Controls.Button CloseButton { get; set; }

        public override void CleanUp()
        {
            base.CleanUp();

            // FindResource throws when the key is missing, and the as-cast skips clearing when the
            // resource has another type.
            var locator = this.FindResource("Locator") as ViewModelLocator;
            if (locator != null) ClearViewModel(locator);
        }

        protected virtual void ClearViewModel(ViewModelLocator locator)
        {
        }
    }
}
