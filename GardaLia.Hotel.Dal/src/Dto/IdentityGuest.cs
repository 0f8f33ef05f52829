using System;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Identity document data; texts start as empty strings.
	/// </summary>
	public class IdentityGuest : BaseEntity<int>
	{
	#region Constructor
		public IdentityGuest()
		{
			DocumentNumber = string.Empty;
			DocumentName = string.Empty;
		}
	#endregion

	#region Properties

		/// <summary>
		/// Identity card number
		/// </summary>
		public virtual string DocumentNumber { get; set; }

		/// <summary>
		/// Identity document name (passport, etc)
		/// </summary>
		public virtual string DocumentName { get; set; }

		public virtual DateTime? EditedDate { get; set; }
		public virtual DateTime? ExpireDate { get; set; }
		#endregion
	}
}
