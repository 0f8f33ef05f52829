/*
 * Messenger payload pairing a model of type T with an UpdateMode, both set only in the
 * constructor.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class UpdateModelMessage<T> : MessageBase
    {
        public UpdateModelMessage(T model, UpdateMode updateMode)
        {
            Model = model;
            UpdateMode = updateMode;
        }

        public UpdateMode UpdateMode { get; private set; }

        public T Model { get; private set; }
       
    }
}
