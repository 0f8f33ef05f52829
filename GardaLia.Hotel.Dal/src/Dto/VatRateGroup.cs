/*
 * VAT rate group entity with no members beyond its base.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class VatRateGroup : BaseEntity<int>
    {
    }
}
