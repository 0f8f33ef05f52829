/*
 * Read-only pair of the payment items and the customer named on the sale document, both set once
 * through the constructor.
 */
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.ViewModel.Entities
{
    public class PayInfoModel
    {
        /// <summary>
        /// The list is stored as passed in, so later changes made through the caller's reference
        /// show up here.
        /// </summary>
        public PayInfoModel(IList<PaymentItem> paymentItems, Customer customerOnSaleDocument)
        {
            PaymentItems = paymentItems;
            CustomerOnSaleDocument = customerOnSaleDocument;
        }

        public IList<PaymentItem> PaymentItems { get; private set; }
        public Customer CustomerOnSaleDocument { get; private set; }
    }
}
