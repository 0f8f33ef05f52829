/*
 * Carries an error text and a critical flag through the MVVM Light messenger; only Caption can be
 * set after construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class ApplicationErrorMessage : MessageBase
    {
        public ApplicationErrorMessage(bool isCritical, string content)
        {
            IsCritical = isCritical;
            Content = content;
        }

        public bool IsCritical { get; private set; }

        public string Content { get; private set; }

        public string Caption { get; set; }
    }
}
