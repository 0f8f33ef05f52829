/*
 * Payload-free message. Its type alone signals that focus should be updated.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class UpdateFocusedControlMessage : MessageBase
    {
    }
}
