/*
 * Each of its four constructors passes the message, inner exception and error code straight to
 * CommunicationException, so catching that base type also catches this one.
 */
using System;

namespace GardaLia.Core.Exceptions
{
    public class FtpClientException : CommunicationException
    {
        public FtpClientException(string message) :
            base(message)
        {
        }

        public FtpClientException(string message, int errorCode) :
            base(message, errorCode)
        {
        }

        public FtpClientException(string message, Exception innerException) :
            base(message, innerException)
        {
        }

        public FtpClientException(string message, Exception innerException, int errorCode)
            : base(message, innerException, errorCode)
        {
        }
    }
}
