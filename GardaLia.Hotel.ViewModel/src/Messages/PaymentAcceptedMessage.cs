/*
 * Message reporting accepted payments. The sequence is stored as passed and not copied, so a lazy
 * query would be re-run each time it is enumerated.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class PaymentAcceptedMessage : MessageBase
    {
        public PaymentAcceptedMessage(IEnumerable<PaymentItem> acceptedPayments)
        {
            AcceptedPayments = acceptedPayments;
        }

        public IEnumerable<PaymentItem> AcceptedPayments { get; private set; } 
    }
}
