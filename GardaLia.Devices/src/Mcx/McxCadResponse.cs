/*
 * Holds the outcome of a device call: response status, transaction status, function and an error
 * message, with IsOk true only when the response status is Success.
 */
using GardaLia.Core;
using GardaLia.Core.Enums;

namespace GardaLia.Devices.Mcx
{
    public class McxCadResponse
    {
        /// <summary>
        /// This error-only form sets all three enum values to Unknow, then its message replaces the
        /// empty string set by the chained constructor.
        /// </summary>
        public McxCadResponse(string errorMessage) : this(McxCadResponseStatus.Unknow, McxCadTransactionStatus.Unknow, McxCadFunction.Unknow)
        {
            ErrorMessage = errorMessage;
        }

        public McxCadResponse(McxCadResponseStatus responseStatus, McxCadTransactionStatus transactionStatus, McxCadFunction function)
            : this(responseStatus, function)
        {
            TransactionStatus = transactionStatus;
        }

        public McxCadResponse(McxCadResponseStatus responseStatus, McxCadFunction function)
        {
            ResponseStatus = responseStatus;
            // Defaults to Nothing; the three-argument constructor overwrites it after this body
            // runs.
            TransactionStatus = McxCadTransactionStatus.Nothing;
            Function = function;
            ErrorMessage = string.Empty;
        }

        public McxCadFunction Function { get; private set; }
        
        public McxCadResponseStatus ResponseStatus { get; private set; }
        
        public McxCadTransactionStatus TransactionStatus { get; private set; }
        
        public bool IsOk
        {
            get
            {
                return ResponseStatus == McxCadResponseStatus.Success;
            }
        }

        public string ErrorMessage { get; private set; }
    }
}
