/*
 * Customer group with a description that starts as an empty string.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class CustomerGroup : BaseEntity<int>
    {
		public CustomerGroup()
		{
			Description = string.Empty;
		}

		public virtual string Description { get; set; }
	}
}
