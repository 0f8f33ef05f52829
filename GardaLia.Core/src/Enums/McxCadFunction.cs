using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    /// <summary>
    /// Enumerates the different types of commands that can be processed by a Cad
    /// </summary>
    public enum  McxCadFunction
    {
        /// <summary>
        /// Function codes sent to the card terminal. The numbers are fixed per member and are not
        /// contiguous; BatchSummary is 24 though listed last.
        /// </summary>
        [Description("Unknow")]
        Unknow = 0,
        [Description("GetTerminalStatus")]
        TerminalStatus = 20,
        [Description("BeginTransaction")]
        TransactionBegin = 21,
        [Description("EndTransaction")]
        TransactionEnd = 22,
        [Description("TerminalInformation")]
        TerminalInfo = 26,
        [Description("BatchCommand")]
        BatchSummary = 24
        
    }
}
