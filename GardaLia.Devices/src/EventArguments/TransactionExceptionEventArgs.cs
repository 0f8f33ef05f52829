/*
 * Carries the exception raised during a transaction to event handlers, fixed once at construction.
 */
using System;

namespace GardaLia.Devices.EventArguments
{
    public class TransactionExceptionEventArgs : EventArgs
    {
        public TransactionExceptionEventArgs(Exception exception)
        {
            TransactionException = exception;
        }

        public Exception TransactionException { get; private set; }
    }
}
