/*
 * Entity wrapping hotel details. The constructor creates an empty HotelInfo, so Hotel starts
 * non-null.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class ApplicationInfo : BaseEntity<int>
    {
        public ApplicationInfo()
        {
            Hotel = new HotelInfo();
        }

  
        public virtual HotelInfo Hotel { get; set; }
    }
}
