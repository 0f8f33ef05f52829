/*
 * Message naming which configuration content, by id, should be refreshed.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class UpdateConfigContentMessage : MessageBase
    {
        public int ContentId { get; private set; }
        public UpdateConfigContentMessage(int contentId)
        {
            ContentId = contentId;
        }
    }
}
