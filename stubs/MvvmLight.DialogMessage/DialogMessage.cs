// Stand-in for GalaSoft.MvvmLight.Messaging.DialogMessage (MVVM Light Toolkit): the message a view
// model sends to have a message box shown, with the callback that gets the user's answer. The
// MvvmLightLibs 5.4.1.1 build restored for net10.0-windows lacks it; this carries the members the
// view models and DorvoTia's main window use.
using System;
using System.Windows;

namespace GalaSoft.MvvmLight.Messaging
{
    /// <summary>
    /// Asks the receiver to show a message box with this content, caption, buttons and icon, and to
    /// hand the result to the callback.
    /// </summary>
    public class DialogMessage : GenericMessage<string>
    {
        public DialogMessage(object sender, string content, Action<MessageBoxResult> callback)
            : base(sender, content)
        {
            Callback = callback;
        }

        public DialogMessage(object sender, object target, string content, Action<MessageBoxResult> callback)
            : base(sender, target, content)
        {
            Callback = callback;
        }

        public MessageBoxButton Button { get; set; }

        public Action<MessageBoxResult> Callback { get; private set; }

        public string Caption { get; set; }

        public MessageBoxImage Icon { get; set; }

        /// <summary>
        /// Hands the user's answer to the callback; a message without one ignores it.
        /// </summary>
        public void ProcessCallback(MessageBoxResult result)
        {
            if (Callback != null)
            {
                Callback(result);
            }
        }
    }
}
