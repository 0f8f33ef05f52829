using System;

namespace GardaLia.Devices.Exceptions
{
    /// <summary>
    /// Wyjątki rzucane przez urządzenia: czytniki kart kredytowych, drukarki, czytniki kart pokojowych, gotówkomaty.
    /// </summary>
    public class DeviceException : Exception
    {
        /// <summary>
        /// DeviceName and ErrorCode are not set by any constructor; they stay null and 0 unless the
        /// thrower sets them.
        /// </summary>
        public DeviceException()
        {
        }

        public DeviceException(string message) : base(message)
        {
        }

        public DeviceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Nazwa urządzenia - dodatkowa informacja.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Kod błędu w tym wyjątku.
        /// </summary>
        public int ErrorCode { get; set; }
    }
}
