namespace GardaLia.Devices
{
    /// <summary>
    /// Zarządza informacją wynikającą z komunikacji z kartą multimodułową.
    /// </summary>
    public class DeviceResult
    {
        #region Ctor
        internal DeviceResult()
        {
        }

        internal DeviceResult(int code, string message)
        {
            this.Code = code;
            this.Message = message;
        }
        #endregion

        #region Properties
        /// <summary>
        /// When set, Device.WriteLog skips this result. It can only be set inside the assembly.
        /// </summary>
        internal bool IgnoreLog { get; set; }

        /// <summary>
        /// Zwraca wartość określającą czy wystąpił błąd w czasie operacji wykonywania operacji na karcie.
        /// </summary>
        public bool IsOk { get { return this.Code == 0; } }

        /// <summary>
        /// Zwraca kod wyniku komunikacji z kartą.
        /// </summary>
        public int Code { get; internal set; }

        /// <summary>
        /// Zwraca komunikat wynikowy z próby komunikacji z kartą.
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Zwraca opis wyniku operacji na karcie.
        /// </summary>
        public string Description { get; internal set; }

        #endregion
    }
}
