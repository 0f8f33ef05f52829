/*
 * Diet entity whose constructor sets the inherited Name and Shortcut to empty strings.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class Diet:BaseEntity<int>
    {
        public Diet()
        {
            Name = string.Empty;
            Shortcut = string.Empty;
        }
    }
}
