using System;
using GardaLia.Core;
using GardaLia.Core.Helpers;

namespace GardaLia.Hotel.Dal.Dto.Sale
{
    public class InvoiceDetail:BaseEntity<long>
    {
	    /// <summary>
	    /// SaleDate starts at DateTime.MinValue and has to be set before saving, since some
	    /// databases reject that value for a date column.
	    /// </summary>
	    public InvoiceDetail()
	    {
		    Description = string.Empty;
		    SaleDate = DateTime.MinValue;
	    }
		
		/// <summary>
		/// Position in Invoice
		/// </summary>
		public virtual int Position { get; set; }

        public virtual Product Product { get; set; }
	
		/// <summary>
		/// Dato for hvornår produktet har været i brug.
		/// </summary>
		public virtual DateTime SaleDate { get; set; }

		/// <summary>
		/// Pris uden Moms
		/// </summary>
        public virtual decimal Price
        {
            get
            {
                // With no VAT rate or a zero rate the gross price is taken as the net price, so
                // VatValue comes out zero.
                if (Vat == null || Vat.PercentValue == 0) return PriceVat;
                
                // Net price is worked out from the stored gross price and the rate, e.g. 125 gross
                // at 25 percent gives 100 net.
                return AmountHelper.GetPriceWithNoVat(PriceVat, (decimal)Vat.PercentValue);
            }
        }

		/// <summary>
		/// Pris med Moms
		/// </summary>
		public virtual decimal PriceVat { get; set;}

		/// <summary>
		/// Momsbeløb.
		/// PriceVat - Price.
		/// </summary>
		public virtual decimal VatValue
		{
			// Derived from the net price, so it follows the same null or zero rate rule.
			get{ return PriceVat - Price;}
		}

		/// <summary>
		/// Momsrate.
		/// </summary>
		public virtual VatRate Vat { get; set; }

		/// <summary>
		/// Enheden for dette produkt, som var i brug på salgs tidspunkt.
		/// </summary>
		public virtual ProductUnit Unit { get; set; }

		/// <summary>
		/// Antal af dette produkt i salg.
		/// </summary>
		public virtual decimal Quantity { get; set; }

		/// <summary>
		/// Totalbeløb ex moms.
		/// Price * Quantity.
		/// </summary>
		public virtual decimal TotalAmount
		{
			// Neither total is stored; both are recomputed on every read from the unit prices and
			// Quantity.
			get { return Price * Quantity; }
		}

		/// <summary>
		/// Totalbeløb inkl moms.
		/// PriceVat * Quantity.
		/// </summary>
		public virtual decimal TotalAmountVat
		{
			get { return PriceVat * Quantity; }
		}

		/// <summary>
		/// Content of this product
		/// </summary>
		public virtual decimal Content { get; set; }

		/// <summary>
		/// Note/description for det salgte produkt.
		/// F.Eks om man vil angive udførelsesuge eller leveringsdato for dette produkt.
		/// </summary>
		public virtual string Description { get; set; }
    }
}
