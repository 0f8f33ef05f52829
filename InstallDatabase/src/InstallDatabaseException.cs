/*
 * Defines an exception for database install errors whose constructors pass any message and cause
 * straight to Exception.
 */
using System;

namespace InstallDatabase
{
    /// <summary>Исключения </summary>
    public class InstallDatabaseException : Exception
    {
        public InstallDatabaseException()
        {
        }

        public InstallDatabaseException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the triggering exception as InnerException, so callers still see the underlying
        /// failure.
        /// </summary>
        public InstallDatabaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
