/*
 * Product group whose inherited Name and whose Description start empty.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	public class ProductGroup : BaseEntity<int>
	{
		public ProductGroup()
		{
			Name = string.Empty;
			Description = string.Empty;
		}

		public virtual string Description { get; set; }
	}
}
