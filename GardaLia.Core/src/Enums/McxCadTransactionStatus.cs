using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    /// <summary>
    /// Terminal progress during a card transaction. Unknow is 100 while Idle is zero, so an unset
    /// value reads as Idle.
    /// </summary>
    public enum McxCadTransactionStatus
    {
        [Description("Unknow")]
        Unknow = 100,
        [Description("Idle")]
        Idle = 0, // Before swiping the card
        [Description("Waiting for card")]
        WaitCard = 1, // Terminal is waiting for card input
        [Description("Waiting for PIN")]
        WaitPin = 2, // Terminal is waiting for PIN
        [Description("Waiting for user to select Emv Application")]
        WaitEmvApp = 3, // Terminal is waiting for user to select application
        [Description("Waiting for host")]
        WaitHost = 4, // Terminal is waiting for host answer
        [Description("Waiting for user to sign")]
        WaitSign = 5, // Terminal waits for user to sign the ticket
        [Description("Waiting for transaction end confirmation")]
        WaitTransactionEnd = 6, // Terminal waits for confirmation of ticket printing
        [Description("Waiting for card withdrawal")]
        WaitNoCard = 7, // Terminal waits for card withdrawal or confirmation
        /// <summary>
        /// Values from WaitBusy onward carry no inline note; their meaning rests on the Description
        /// text alone.
        /// </summary>
        [Description("CAD is busy")]
        WaitBusy = 8,
        [Description("Transaction in progress")]
        InProgress = 9,
        [Description("Waiting for user to confirm ticket")]
        WaitCopy = 10,
        [Description("Waiting for authorization code")]
        WaitAuthCode = 11,
        [Description("Waiting for any user action")]
        WaitAction = 12,
        /// <summary>
        /// BatchCompleted and the two check states follow the wait states numerically; keep
        /// numbering contiguous up to 15 when extending.
        /// </summary>
        [Description("Batch Completed")]
        BatchCompleted = 13,
        [Description("Check Currency")]
        Currency = 14,
        [Description("Check CASH BACK Account")]
        CheckBackAccount = 15,
        [Description("Batch summary required")]
        BatchRequired = 16,
        [Description("Card processing")]
        CardProcessing = 17,
        [Description("Nothing")]
        Nothing = 18
    }
}
