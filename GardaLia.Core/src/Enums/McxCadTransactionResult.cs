/*
 * Transaction outcomes with values 0 to 8 in declaration order, each tagged with a Description
 * text that can differ from the member name.
 */
using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    public enum McxCadTransactionResult
    {
        /// <summary>
        /// Zero, so an unassigned McxCadTransactionResult reads as Accepted.
        /// </summary>
        [Description("Transaction accepted by CAD")]
        Accepted = 0,
        [Description("Transaction refused by CAD")]
        Refused = 1,
        [Description("No connection to Server")]
        NoConnection = 2,
        [Description("Wrong PIN")]
        WrongPin = 3,
        [Description("No supported payment Method")]
        CardNotSupported = 4,
        [Description("No Funds left on card")]
        NoFunds = 5,
        [Description("Invalid card")]
        CardNotValid = 6,
        [Description("Interrupted by user")]
        InterruptedByUser = 7,
        [Description("Time out")]
        Timeout = 8
    }
}
