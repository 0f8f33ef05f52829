using System.Runtime.InteropServices;

namespace GardaLia.Devices.Lockers.Tayama
{
    /// <summary>
    /// Port data handed to HTESReader.dll by reference. u_E555_Read24 fills ucReturn with the 24
    /// bytes of the card, so the array must be allocated at 24 bytes before that call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal class ComData
    {
        /// <summary>
        /// Numer portu COM czytnika.
        /// </summary>
        public short sComport;

        /// <summary>
        /// Dane odczytane z karty (24 bajty).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] ucReturn;
    }
}
