using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.Payments
{
	/// <summary>
	/// Payment types
	/// </summary>
	public class PaymentType : BaseEntity<int>
	{
	#region Properties

		/// <summary>
		/// Payment term. Can be 0 (then its mean is payment in cash)
		/// </summary>
		public virtual int TermInDays { get; set; }

		/// <summary>
		/// Is locked
		/// Default payment types are locked. You cannot remove them
		/// </summary>
		public virtual bool IsLocked { get; set; }
		#endregion
	}
}
