using System.Net.Mail;

namespace GardaLia.Core.QrCodeSenderProviders
{
    /// <summary>
    /// Sends the qr code value by e-mail through an SMTP client.
    /// </summary>
    public class SmtpQrCodeEaSendMailProvider : IQrCodeSenderProvider
    {
        /// <summary>
        /// Send a qr code value to specify email
        /// </summary>
        /// <param name="address">Email address of current user</param>
        /// <param name="qrCodeValue">Qr code value</param>
        public void SendQrCode(string address, string qrCodeValue)
        {
            using (var message = new MailMessage())
            using (var smtpClient = new SmtpClient())
            {
                message.To.Add(address);
                message.Subject = "QR code";
                message.Body = qrCodeValue;

                smtpClient.Send(message);
            }
        }
    }
}
