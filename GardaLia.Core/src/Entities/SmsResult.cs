/*
 * A Result that also carries the message id. Success gives an id and code 0, and failures keep the
 * id empty.
 */
namespace GardaLia.Core.Entities
{
    public class SmsResult : Result
    {
        public SmsResult(string smsId) : base(0, string.Empty)
        {
            SmsId = smsId;
        }
        
        /// <summary>
        /// Going through Result(int), ErrorMessage stays null here.
        /// </summary>
        public SmsResult(int errorCode) : base(errorCode)
        {
            SmsId = string.Empty;
        }
        
        public SmsResult(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
            SmsId = string.Empty;
        }

        public string SmsId { get; private set; }
    }
}
