/*
 * Meal with a sort number and its prices per diet, held in an ObservableCollection created empty
 * in the constructor.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
    public class Meal : BaseEntity<int>
    {
        public Meal()
        {
            MealPrices = new ObservableCollection<MealPrice>();
        }
        public virtual int SortNumber { get; set; }
        public virtual IList<MealPrice> MealPrices { get; protected set; }
    }
}
