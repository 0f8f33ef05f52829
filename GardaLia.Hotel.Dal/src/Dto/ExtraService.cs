/*
 * Chargeable extra service with a product, a price and a counting type; new instances have an
 * empty name and count per day.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Enums;

namespace GardaLia.Hotel.Dal.Dto
{
    public class ExtraService : BaseEntity<int>
    {
        public ExtraService()
        {
            Name = string.Empty;
            CountingType = PriceCountingType.PerDay;
        }
        public virtual PriceCountingType CountingType { get; set; }

        public virtual Product Product { get; set; }

        public virtual decimal Price { get; set; }

        public virtual string PriceCountingTypeName
        {
            get
            {
                // Resolved through EnumNameHelper on every read, so it follows changes to
                // CountingType.
                return EnumNameHelper.GetPriceCountingTypeName(CountingType);
            }
        }
    }
}
