/*
 * Event data for a finished transaction: the device response and the products it paid, both fixed
 * at construction.
 */
using System;
using System.Collections.Generic;
using GardaLia.Core.Entities;

namespace GardaLia.Core.EventArguments
{
    public class TransactionFinalizedEventArgs : EventArgs
    {
        public TransactionFinalizedEventArgs(McxCadResponseTransaction responseTransaction, IEnumerable<ProductInfo> payedProducts)
        {
            TransactionResponse = responseTransaction;
            // The sequence is kept as passed, so a lazy query runs again each time handlers
            // enumerate it.
            PayedProducts = payedProducts;
        }


        public McxCadResponseTransaction TransactionResponse{ get; private set; }


        public IEnumerable<ProductInfo> PayedProducts { get; private set; }
    }
}
