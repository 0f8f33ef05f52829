using System.Runtime.InteropServices;

namespace GardaLia.Devices.Lockers.Tayama
{
    /// <summary>
    /// The 24 bytes u_E555_Write24 writes to a card, in the order TayamaCr01.ToCardInfo reads them
    /// back: type, hotel id (3), area, floor, room, card id, one unused byte, start date (5), end
    /// date (5), start time (2), end time (2) and floor count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal class CardStructData
    {
        public byte CardType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] HotelID;

        public byte AreaID;

        public byte FloorID;

        public byte RoomID;

        public byte CardID;

        /// <summary>
        /// Byte 8, not read by ToCardInfo; it keeps SDate at byte 9.
        /// </summary>
        public byte Reserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] SDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] EDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] STime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ETime;

        public byte FloorCot;
    }
}
