/*
 * Sms and Mms share a sender and a receiver, both starting empty; their own text fields stay null
 * until they are set.
 */
namespace GardaLia.Core.Entities
{
    public abstract class SmsMessageBase
    {
        protected SmsMessageBase()
        {
            From = string.Empty;
            Receiver = string.Empty;
        }

        public string Receiver { get; set; }

        public string From { get; set; }
    }

    public class Mms : SmsMessageBase
    {
        public string QrCodeText { get; set; }

        public string Subject { get; set; }
    }

    public class Sms : SmsMessageBase
    {
        public string Text { get; set; }
    }
}
