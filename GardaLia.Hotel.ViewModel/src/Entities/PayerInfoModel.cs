/*
 * Pairs a customer with a booking check-in and builds a combined label from the customer's display
 * text and the room name, leaving out whichever part is missing.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Entities
{
    public class PayerInfoModel : BaseEntity<int>
    {
        public Customer Customer { get; set; }
        /// <summary>
        /// Empty only when CheckIn is null; otherwise the format's separating space keeps it
        /// non-empty, so the room-only branches below depend on CheckIn alone.
        /// </summary>
        private string RoomName
        {
            get
            {
                if (CheckIn == null)
                {
                    return string.Empty;
                }

                return string.Format("{0} {1}",
                    ViewModelRes.Room,
                    CheckIn.BookingRoomDetail.Room.Name);
            }
        }

        /// <summary>
        /// For customer text "Smith" and room name "101" this yields "Smith (&lt;room label&gt;
        /// 101)"; with no customer it is "(&lt;room label&gt; 101)".
        /// </summary>
        public string DisplayText
        {
            get
            {
                string roomName = RoomName;
                string customerDisplayText = (Customer != null) ? Customer.DisplayText : string.Empty;

                if (string.IsNullOrEmpty(roomName) && string.IsNullOrEmpty(customerDisplayText))
                {
                    return string.Empty;
                }
                else if (string.IsNullOrEmpty(roomName))
                {
                    return customerDisplayText;
                }
                else if (string.IsNullOrEmpty(customerDisplayText))
                {
                    return string.Format("({0})", roomName);
                }
                else
                {
                    return string.Format("{0} ({1})", customerDisplayText, roomName);
                }
            }
        }

        public BookingCheckIn CheckIn { get; set; }            
    }
} 
