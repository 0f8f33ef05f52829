using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Base class instead of entity company and guest
	/// </summary>
	public class Customer : BaseEntity<int>
	{
	#region Constructor
		public Customer()
		{
			Description = string.Empty;
			Email = string.Empty;
			VatIdentity = string.Empty;
			EuVatIdentity = string.Empty;
			Website = string.Empty;
            Phone = string.Empty;
            Fax = string.Empty;
			Address = new Address();
			// A new empty group is created, not a loaded one; set the real group before saving.
			Group = new CustomerGroup();
		}
	#endregion

	#region Properties
		/// <summary>
		/// Firma - NIP
		/// Osoba fizyczna - PESEL
		/// </summary>
		public virtual string VatIdentity { get; set; }

		/// <summary>
		/// VAT identyfikator ue (tylko dla firmy)
		/// </summary>
		public virtual string EuVatIdentity { get; set; }

		/// <summary>
		/// Additional description
		/// </summary>
		public virtual string Description { get; set; }

		/// <summary>
		/// Website
		/// </summary>
        public virtual string Website { get; set; }

		/// <summary>
		/// Email customer
		/// </summary>
        public virtual string Email { get; set; }

		/// <summary>
		/// Color of diagram
		/// </summary>
		public virtual int DiagramColor { get; set; }

		/// <summary>
		/// Is datas locked
		/// </summary>
		public virtual bool IsLocked { get; set; }

		public virtual Address Address { get; set; }

		public virtual CustomerGroup Group { get; set; }

		/// <summary>
		/// Discount
		/// </summary>
		public virtual int Discount { get; set; }

        /// <summary>
        /// Fax content
        /// </summary>
        public virtual string Fax { get; set; }

        /// <summary>
        /// Phone content
        /// </summary>
        public virtual string Phone { get; set; }

        /// <summary>
        /// Set by the Company and Guest name setters; a direct write is overwritten on the next
        /// name change.
        /// </summary>
        public virtual string DisplayText { get; set; }
	#endregion
	}
}
