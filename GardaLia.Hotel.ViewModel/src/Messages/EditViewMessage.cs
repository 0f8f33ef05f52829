/*
 * Messenger payload describing a view to open: the item id, owner and type names, an editing flag,
 * an optional date range and a room, with Container as the default open type.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.ViewModel.Enums;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class EditViewMessage : MessageBase
    {
        public EditViewMessage()
        {
            OpenViewType = OpenViewType.Container;
        }

        public string OwnerWindowType { get; set; }
        public object Id { get; set; }
        public bool IsEditing { get; set; }
        public OpenViewType OpenViewType { get; set; }
        public string FullTypeName { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int RoomId { get; set; }
    }
}
