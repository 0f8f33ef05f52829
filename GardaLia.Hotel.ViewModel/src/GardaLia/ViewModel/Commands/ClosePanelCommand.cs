/*
 * Wraps a callback as a WPF ICommand. Execute passes the EventMenu stored in a DevExpress
 * DocumentPanel's Tag to that callback.
 */
using System;
using System.Windows.Input;
using DevExpress.Xpf.Docking;
using GardaLia.Hotel.ViewModel;

namespace GardaLia.ViewModel.Commands {
    /// <summary> Закрывает окно,из панели на закладке (если есть) или всю панель. </summary>
    public class ClosePanelCommand : ICommand {
        readonly Action<EventMenu> _eventMenuAction;
        public ClosePanelCommand(Action<EventMenu> eventMenuAction) {
            _eventMenuAction = eventMenuAction;
        }

        /// <summary>
        /// The command is always enabled, and CanExecuteChanged is never raised here.
        /// </summary>
        public bool CanExecute(object parameter) {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Does nothing unless the parameter is a DocumentPanel whose Tag is an EventMenu.
        /// </summary>
        public void Execute(object parameter) {
            var closingPanel = parameter as DevExpress.Xpf.Docking.DocumentPanel;
            if (closingPanel != null && closingPanel.Tag is EventMenu) {
                _eventMenuAction((EventMenu) closingPanel.Tag);
            }
        }
    }
}
