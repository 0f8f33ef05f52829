/*
 * Payload-free message. Its type alone signals that the schedule view should refresh.
 */
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class UpdateScheduleViewMessage : MessageBase
    {
    }
}
