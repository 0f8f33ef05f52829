/*
 * Price of a meal for one diet, with its product and a full and half price; meal payments use
 * FullPrice.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class MealPrice : BaseEntity<int>
    {
        public virtual Meal Meal { get; set; }
        public virtual Diet Diet { get; set; }
        public virtual Product Product { get; set; }
        public virtual decimal FullPrice { get; set; }
        public virtual decimal HalfPrice { get; set; }
    }
}
