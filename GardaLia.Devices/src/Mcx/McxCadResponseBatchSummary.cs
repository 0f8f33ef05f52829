/*
 * Batch summary response that adds no members, passing each of its three constructor forms
 * straight to the matching McxCadResponse constructor, so IsOk and defaults behave the same.
 */
using GardaLia.Core;
using GardaLia.Core.Enums;

namespace GardaLia.Devices.Mcx
{
    public class McxCadResponseBatchSummary : McxCadResponse
    {
        public McxCadResponseBatchSummary(string errorMessage)
            : base(errorMessage)
        {
        }

        public McxCadResponseBatchSummary(McxCadResponseStatus responseStatus, McxCadTransactionStatus transactionStatus, McxCadFunction function)
            : base(responseStatus, transactionStatus, function)
        {
        }

        public McxCadResponseBatchSummary(McxCadResponseStatus responseStatus, McxCadFunction function)
            : base(responseStatus, function)
        {
        }
    }
}
