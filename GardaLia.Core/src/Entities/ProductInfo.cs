/*
 * Describes one product line of a payment: the VAT-inclusive unit price, the VAT rate, the
 * quantity and a paid flag. The net price and both line totals are worked out on each read.
 */
using System.Runtime.Serialization;
using GardaLia.Core.Helpers;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class ProductInfo
    {
        [DataMember]
        public string PaymentInfoId { get; set; }

        [DataMember]
        public int ProductId { get; set; }

        [DataMember]
        public string CheckInId { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [IgnoreDataMember]
        public decimal Price
        {
            get { 
                // Derived through AmountHelper from PriceVat and VatPercent, so it is never stored
                // or serialized.
                return AmountHelper.GetPriceWithNoVat(PriceVat, VatPercent);
                }
        }

        [DataMember]
        public decimal PriceVat { get; set; }

        [DataMember]
        public int VatRateId { get; set; }

        [DataMember]
        public decimal VatPercent { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [IgnoreDataMember]
        public decimal Amount
        {
            get
            {
                return Price * Quantity;
            }
        }

        [IgnoreDataMember]
        public decimal AmountVat
        {
            get
            {
                // Example: PriceVat 12.30 and Quantity 2 give 24.60; PaymentInfo sums these values
                // into its total.
                return PriceVat * Quantity;
            }
        }

        [DataMember]
        public bool IsPayed { get; set; }
    }
}
