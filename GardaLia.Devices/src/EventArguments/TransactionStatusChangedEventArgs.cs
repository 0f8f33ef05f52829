/*
 * Event data reporting a new transaction status, stamped with the time at which the arguments were
 * created.
 */
using System;
using GardaLia.Core.Enums;

namespace GardaLia.Devices.EventArguments
{
    public class TransactionStatusChangedEventArgs : EventArgs
    {
        internal TransactionStatusChangedEventArgs(McxCadTransactionStatus transactionStatus)
        {
            TransactionStatus = transactionStatus;
            // Uses local clock time, not UTC.
            Time = DateTime.Now;
        }

        public McxCadTransactionStatus TransactionStatus { get; private set; }

        public DateTime Time { get; private set; }
    }
}
