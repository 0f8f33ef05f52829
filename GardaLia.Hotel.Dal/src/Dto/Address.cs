using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Postal address; all text parts start empty so they never read as null.
	/// </summary>
	public class Address : BaseEntity<int>
    {
	#region Properties
		
		public Address()
		{
			Street = string.Empty;
			City = string.Empty;
			ZipCode = string.Empty;
            LocalNumber = string.Empty;
		}

		/// <summary>
		/// Street part of address
		/// Ex: Marszałkowska 1
		/// </summary>
		public virtual string Street { get; set; }

		/// <summary>
		/// City part address
		/// Ex. Warszawa
		/// </summary>
		public virtual string City { get; set; }

        
        /// <summary>
		/// Local number address
		/// Ex. 45/5zd
		/// </summary>
		public virtual string LocalNumber { get; set; }

        
		/// <summary>
		/// Zip code address
		/// Ex. 33-100
		/// </summary>
		public virtual string ZipCode { get; set; }
	#endregion
	}
}
