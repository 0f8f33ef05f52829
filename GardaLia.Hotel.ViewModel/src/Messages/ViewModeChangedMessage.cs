/*
 * Messenger payload announcing a new ViewMode value, which is set only when the message is
 * constructed.
 */
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class ViewModeChangedMessage : MessageBase
    {
        public ViewModeChangedMessage(ViewMode viewMode)
        {
            ViewMode = viewMode;
        }

        public ViewMode ViewMode { get; private set; }

    }
}
