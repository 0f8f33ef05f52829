/*
 * Cardholder authorization kinds, values 0 to 4 in declaration order, each tagged with a
 * Description text.
 */
using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    public enum McxCardholderAuthorization
    {
        [Description("None")]
        None = 0,
        [Description("Singature")]
        Singature = 1,
        [Description("Pin")]
        Pin = 2,
        [Description("OnLine authorized")]
        OnLineAuthorized = 3,
        [Description("Unknown")]
        Unknown = 4
    }
}
