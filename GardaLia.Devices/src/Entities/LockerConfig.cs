namespace GardaLia.Devices.Entities
{
    /// <summary>
    /// Ustawienia czytnika kart pokojowych: kod hotelu (klucz autoryzacji) oraz parametry portu COM.
    /// </summary>
    public class LockerConfig
    {
        /// <summary>
        /// The hotel code is given once, in the constructor; the port settings are set afterwards.
        /// </summary>
        public LockerConfig(string hotelCode)
        {
            HotelCode = hotelCode;
        }

        /// <summary>
        /// Kod hotelu zapisywany na kartach.
        /// </summary>
        public string HotelCode { get; private set; }

        /// <summary>
        /// Prędkość transmisji portu COM.
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// Numer portu COM (np. 3 dla COM3).
        /// </summary>
        public byte ComPort { get; set; }
    }
}
