/*
 * Describes a payment document with a seller, a payer, the sold products and flags; its
 * VAT-inclusive total is summed from the products.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class PaymentInfo
    {
        public PaymentInfo()
        {
            // One clock reading feeds both dates, so a new payment has CreateDate equal to
            // SellDate.
            var now = DateTime.Now;
            Seller = new PayerInfo();
            Payer = new PayerInfo();
            SellDate = now;
            CreateDate = now;
            DocumentNumber = string.Empty;
            Products = new List<ProductInfo>();
        }

        [DataMember]
        public DateTime CreateDate { get; set; }

        [DataMember]
        public DateTime SellDate { get; set; }

        [DataMember]
        public string DocumentNumber { get; set; }

        [DataMember]
        public PayerInfo Payer { get; set; }

        [DataMember]
        public PayerInfo Seller { get; set; }

        [DataMember]
        public IList<ProductInfo> Products { get; protected set; }

        [DataMember]
        public bool IsInvoice { get; set; }

        [DataMember]
        public int PaymentTypeId { get; set; }

        /// <summary>
        /// Has no DataMember, so this amount is not part of the data contract.
        /// </summary>
        public decimal CashIncome { get; set; }


        [IgnoreDataMember]
        public decimal TotalAmountVat
        {
            get
            {
                // Recomputed on each read, and an empty product list totals 0. Example: lines of
                // 10.00 x 3 and 5.50 x 2 give 41.00.
                return Products.Sum(product => product.AmountVat);
            }
            }
    }
}
