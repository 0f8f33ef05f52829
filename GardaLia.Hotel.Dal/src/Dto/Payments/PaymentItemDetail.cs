/*
 * One line of a payment item for a given Day, with price, quantity, discount and position; its
 * product names come from the parent item.
 */
using System;


using GardaLia.Core;
using GardaLia.Core.Helpers;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Dto.Payments
{
    public class PaymentItemDetail : BaseEntity<long>
    {
        public PaymentItemDetail()
        {
            // Defaults to the current date and time rather than midnight; TemplateMealHeader
            // overwrites it with a date.
            Day = DateTime.Now;
        }
        public virtual PaymentItem PaymentItem { get; set; }
        public virtual int Position { get; set; }
        public virtual DateTime Day { get; set; }

        public virtual string ProductInvoiceName
        {
            get
            {
                // Requires PaymentItem and its Product to be set; a null or empty InvoiceName
                // falls back to the product Name.
                var product = PaymentItem.Product;
                return string.IsNullOrEmpty(product.InvoiceName) ? product.Name : product.InvoiceName;
            }
        }

        public virtual string ProductName
        {
            get
            {
                return PaymentItem.Product.Name;
            }
        }

        private decimal _price;
        public virtual decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                NotifyPropertyChanged("Price");
            }
        }

        public virtual decimal Quantity { get; set; }

        public virtual decimal Discount { get; set; }

        public virtual decimal TotalAmount
        {
            get
            {
                // Stored price times quantity, for example 12.50 times 3 gives 37.50; no discount
                // is applied here.
                return _price * Quantity;
            }
        }

        public virtual decimal TotalDiscountAmount
        {
            get
            {
                var amount = TotalAmount;
                // A zero Discount returns TotalAmount unchanged; any other value goes through
                // AmountHelper.GetDiscountValue.
                return Discount != 0m ? AmountHelper.GetDiscountValue(amount, Discount) : amount;
            }
        }

        public virtual ITemplateHeader TemplateHeader { get; set; }
    }
}
