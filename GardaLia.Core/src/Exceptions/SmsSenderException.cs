/*
 * A CommunicationException with three constructors; unlike its base, it has no form that takes a
 * message and an inner exception without an error code.
 */
using System;

namespace GardaLia.Core.Exceptions
{
    public class SmsSenderException : CommunicationException
    {
        public SmsSenderException(string message) :
            base(message)
        {
        }

        public SmsSenderException(string message, int errorCode) :
            base(message, errorCode)
        {
        }

        public SmsSenderException(string message, Exception innerException, int errorCode)
            : base(message, innerException, errorCode)
        {
        }
    }
}
