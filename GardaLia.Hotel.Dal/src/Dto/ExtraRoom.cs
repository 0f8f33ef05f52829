/*
 * Additional room in a building, with Floor and Number both defaulting to 1, plus an IsDelete
 * flag.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class ExtraRoom:BaseEntity<int>
    {
        public ExtraRoom()
        {
            Floor = 1;
            Number = 1;
        }

        public virtual Building Building { get; set; }

        public virtual int Floor { get; set; }
        
        public virtual int Number { get; set; }

        public virtual bool IsDelete { get; set; }
    }
}
