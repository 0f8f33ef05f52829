using System;
using System.Reflection;
using log4net;

namespace GardaLia.Core.Exceptions
{
    /// <summary>
    /// Writes caught exceptions to the log; callers decide whether to rethrow.
    /// </summary>
    public static class HandleExceptionHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Logs the exception with its stack trace and inner exceptions.
        /// </summary>
        public static void HandleException(this Exception exception)
        {
            Logger.Error(exception.Message, exception);
        }

        /// <summary>
        /// Logs only the exception's message.
        /// </summary>
        public static void HandleOnlyErrorMessageException(Exception exception)
        {
            Logger.Error(exception.Message);
        }
    }
}
