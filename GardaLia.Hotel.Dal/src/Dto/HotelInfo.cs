/*
 * Hotel headquarters record keyed by a Guid. It holds the name, address, tax and bank-account
 * identifiers and contact data. The constructor sets HotelName to an empty string and creates a
 * new Address; the other string fields start as null.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class HotelInfo : BaseEntity<System.Guid>
    {
		public HotelInfo()
		{
			HotelName = string.Empty;
			Address = new Address();
		}
		public virtual string HotelName { get; set; }
		public virtual Address Address { get; set; }
		public virtual string Vat { get; set; }
		public virtual string EuVat { get; set; }
		public virtual string Regon { get; set; }
		public virtual string AccountNumber { get; set; }
		public virtual string AccountBankName { get; set; }
		public virtual string CurrencyAccountNumber { get; set; }
		public virtual string CurrencyBankName { get; set; }
		public virtual string Phone { get; set; }
		public virtual string Website { get; set; }
		public virtual string Fax { get; set; }
		public virtual string Email { get; set; }
		public virtual string InvoiceCustomerName { get; set; }
        public virtual bool IsCentral { get; set; }
    }
}
