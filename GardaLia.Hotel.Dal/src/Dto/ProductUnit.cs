/*
 * Product unit entity with no members beyond its base.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class ProductUnit: BaseEntity<int>
    {
    }
}
