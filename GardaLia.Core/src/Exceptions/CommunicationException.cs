/*
 * Base exception for communication failures; it can carry a numeric error code alongside the
 * message and the inner exception.
 */
using System;

namespace GardaLia.Core.Exceptions
{
    public class CommunicationException : Exception
    {
        public int ErrorCode{ get; private set; }

        /// <summary>
        /// Without an error code, ErrorCode stays 0, so a 0 cannot be told apart from a real code
        /// of 0.
        /// </summary>
        public CommunicationException(string message) :
            base(message)
        {
        }

        public CommunicationException(string message, int errorCode) :
            base(message)
        {
            ErrorCode = errorCode;
        }

        public CommunicationException(string message, Exception innerException) :
            base(message, innerException)
        {
        }

        public CommunicationException(string message, Exception innerException, int errorCode)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }
    }
}
