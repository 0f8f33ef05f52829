/*
 * Print document for batch summary responses whose page body draws nothing; only the base class's
 * optional logo reaches the page.
 */
using System.Drawing.Printing;
using GardaLia.Core.Entities;
using GardaLia.Devices.Mcx;

namespace GardaLia.Devices.Printers
{
    internal class TerminalBatchSummaryPrinting : TerminalBasePrinting<McxCadResponseBatchSummary>
    {
        protected override void PrintDocumentObject(PrintPageEventArgs graphics)
        {
        }
    }
}
