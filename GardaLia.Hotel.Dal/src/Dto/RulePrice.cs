using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Price rule used by rule based templates
	/// </summary>
	public class RulePrice : BaseEntity<int>
	{
		/// <summary>
		/// Price used when this rule is chosen.
		/// </summary>
		public virtual decimal Price { get; set; }

		public virtual string RuleText { get; set; }

		/// <summary>
		/// Rule used when no other rule matches
		/// </summary>
		public virtual bool IsNoMatch { get; set; }
	}
}
