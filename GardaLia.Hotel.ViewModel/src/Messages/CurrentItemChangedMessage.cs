/*
 * Messenger payload holding the identifier of an item that became current, with its type given by
 * T.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class CurrentItemChangedMessage<T> : MessageBase
    {
        public CurrentItemChangedMessage(T itemId)
        {
            ItemId = itemId;
        }

        public T ItemId { get; private set; }
    }
}
