/*
 * Message describing a diagram item to add, change or delete. All fields are settable after
 * construction.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class UpdateDiagramMessage : MessageBase
    {
        public long ItemId { get; set; }

        public bool IsNew
        {
            // An ItemId of zero marks an item that does not exist yet.
            get { return ItemId == 0; }
        }

        public bool IsDeleted { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int ColorId { get; set; }
    }
}
