namespace GardaLia.Core.QrCodeSenderProviders
{
    /// <summary>
    /// Represent the interface to send qr code image.
    /// </summary>
    public interface IQrCodeSenderProvider
    {
        /// <summary>
        /// Send a qr code image to specify email
        /// </summary>
        /// <param name="address">Email address of current user</param>
        /// <param name="qrCodeValue">Qr code value</param>
        void SendQrCode(string address, string qrCodeValue);
    }
}
