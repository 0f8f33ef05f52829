using GardaLia.Core;
using GardaLia.Core.Helpers;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Product entity
	/// </summary>
	public class Product : BaseEntity<int>
	{
	#region Constructor
		/// <summary>
		/// Vat, Unit and Group begin as new empty objects; set the real ones before saving.
		/// </summary>
		public Product() : base()
		{
			Vat = new VatRate();
			Unit = new ProductUnit();
			Group = new ProductGroup();
			Pkwiu = string.Empty;
            InvoiceName = string.Empty;
			IsRetailSale = true;		
		}
	#endregion

	#region Properties

		public virtual ProductGroup Group { get; set; }

		/// <summary>
		/// Product vat value
		/// </summary>
		public virtual VatRate Vat { get; set; }

		/// <summary>
		/// Product unit entity
		/// </summary>
		public virtual ProductUnit Unit { get; set; }

		/// <summary>
		/// Pkwiu
		/// </summary>
		public virtual string Pkwiu { get; set; }

		/// <summary>
		/// Only the gross price is stored; the net price is derived from it.
		/// </summary>
		private decimal _priceVat;

		/// <summary>
		/// Price without vat
		/// </summary>
		public virtual decimal Price
		{
			get
			{
				// Without a VAT rate the net price reads 0, not the gross price.
				if (Vat == null)
					return 0;

				// Uses the integer VAT percent, e.g. 23 for 23%.
				return AmountHelper.GetPriceWithNoVat(_priceVat, Vat.PercentValue);
			}
		}

		/// <summary>
		/// Price with vat
		/// </summary>
		public virtual decimal PriceVat
		{
			get { return _priceVat; }
			set
			{
				_priceVat = value;
			}
		}

		/// <summary>
		/// Is datas locked
		/// </summary>
		public virtual bool IsLocked { get; set; }

        public virtual string InvoiceName { get; set; }

		/// <summary>
		/// Indicate that product is used for retail sale
		/// </summary>
        public virtual bool IsRetailSale { get; set; }

		#endregion
	}
}
