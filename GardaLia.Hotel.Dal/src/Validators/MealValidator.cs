/*
 * Validates a Meal. Name and shortcut must be non-empty, and its meal prices must pass three list
 * rules, each with its own resource message: a row with a product needs a diet, a row without a
 * product must have zero prices, and no diet may repeat. The shortcut service goes to the base
 * validator.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    /// <summary>
    /// Domain object validator for Meal.
    /// </summary>
    public class MealValidator : UniqueShortcutValidator<Meal>
    {
        public MealValidator(IUniqueShortcutService uniqueShortcutService) : base(uniqueShortcutService)
        {
            RuleFor(c => c.Name).NotEmpty().WithMessage(DalRes.MealNameNotEmpty);
            RuleFor(c => c.Shortcut).NotEmpty().WithMessage(DalRes.MealShortcutNotEmpty);

            RuleFor(c => c.MealPrices).Must(MustBeDietInMealsPriceAssinged).WithMessage(DalRes.MealPriceDietNotAssigned);
            RuleFor(c => c.MealPrices).Must(MustBePriceWithProductAssinged).WithMessage(DalRes.MealPriceProductNotAssinged);
            RuleFor(c => c.MealPrices).Must(MustBeAssignedOnlyOneDiet).WithMessage(DalRes.MealPriceDietDuplicate);
        }

        /// <summary>
        /// Only rows with a diet are checked, and the method returns false at the first repeated
        /// diet id. For example, ids 3, 5, 3 fail at the second 3, while an empty list passes.
        /// </summary>
        private bool MustBeAssignedOnlyOneDiet(IList<MealPrice> mealPrices)
        {
            var list = new List<int>();
            foreach (int id in mealPrices.Where(c => c.Diet != null).Select(mealPrice => mealPrice.Diet.Id))
            {
                int id1 = id;
                if (list.Any(c => c == id1))
                    return false;
                list.Add(id);
            }
            return true;
        }

        private bool MustBeDietInMealsPriceAssinged(IList<MealPrice> mealPrices)
        {
            // Fails when any row has a product but no diet.
            bool result = mealPrices.Any(c => c.Diet == null && c.Product != null);
            return !result;
        }

        private bool MustBePriceWithProductAssinged(IList<MealPrice> mealPrices)
        {
            // For example, a row with no product and HalfPrice 5 fails.
            bool result = mealPrices.Any(c => c.Product == null && (c.HalfPrice!=0 || c.FullPrice!=0));
            return !result;
        }
    }
}
