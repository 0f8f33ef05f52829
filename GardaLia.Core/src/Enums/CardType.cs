/*
 * Card kinds with explicit values, listed out of numeric order and with gaps, each tagged with a
 * Description text.
 */
using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    public enum CardType
    {
        /// <summary>
        /// Zero, so default(CardType) is Empty.
        /// </summary>
        [Description("Empty")]
        Empty = 0,
        [Description("GuestCard")]
        GuestCard = 1,
        [Description ("InitCard")]
        InitCard = 11,
        [Description ("ClockCard")]
        ClockCard = 8,
        [Description("RoomSettingsCard")]
        RoomSettingsCard = 9,
        [Description("FloorCard")]
        FloorCard = 2,
        [Description("EmergencyCard")]
        EmergencyCard = 5,
        [Description("Unknow")]
        Unknow = 6
    }
}
