/*
 * Response status codes, each tagged with a Description text, listed out of numeric order.
 */
using System.ComponentModel;

namespace GardaLia.Core.Enums
{
    /// <summary>
    /// Define the Response status to an orchestrator command or notification
    /// </summary>
    public enum McxCadResponseStatus
    {
        /// <summary>
        /// Uses 100, apart from the other codes 0 to 6.
        /// </summary>
        [Description("Unknow")]
        Unknow = 100,
        /// <summary>
        /// Zero, so default(McxCadResponseStatus) is Success, not Unknow.
        /// </summary>
        [Description("Success")]
        Success = 0,
        [Description("Generic error")]
        GenericError = 1,
        [Description("Function Code unknow")]
        FunctionCodeUnknow = 2,
        [Description("Wrong function argument")]
        WrongFunctionArguments = 3,
        [Description("Security Breach")]
        SecurityBreach = 4,
        [Description("Try Again")]
        TryAgain = 5,
        [Description("Incorrect Cash Register number")]
        IncorrectCashRegisterNumber = 6
        
    }

}
