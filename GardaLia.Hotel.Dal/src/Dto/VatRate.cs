using System;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    /// <summary>
    /// Vat Rate definition
    /// </summary>
    public class VatRate : BaseEntity<int>
    {
	#region Properties
		/// <summary>
		/// Vat rate value in percent.
		/// No matter how you reference it 22 (22% ) or 0.22 (22%)
		/// </summary>
		public virtual int PercentValue { get; set; }

		/// <summary>
		/// Valid from
		/// </summary>
		public virtual DateTime? DateFrom { get; set; }

		/// <summary>
		/// Valid to
		/// </summary>
		public virtual DateTime? DateTo { get; set; }

		/// <summary>
		/// Create date of vat rage
		/// </summary>
		public virtual DateTime CreateDate { get; set; }

        /// <summary>
        /// Reference to vat group
        /// </summary>
	    public virtual VatRateGroup VatGroup { get; set; }
	#endregion
	}

}
