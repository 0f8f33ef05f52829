/*
 * Booking info states, each member tagged with a Description text.
 */
using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    public enum BookingInfoStatus
    {
        [Description("Default")]
        Default = 0,
        [Description("Deleted")]
        Deleted = 1
    }
}
