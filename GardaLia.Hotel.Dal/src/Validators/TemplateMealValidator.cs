/*
 * Validates a meal template: it needs a name, at least one live meal, and no meal assigned twice
 * among the details not flagged IsDelete.
 */
using FluentValidation;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Properties;

namespace GardaLia.Hotel.Dal.Validators
{
    public class TemplateMealValidator : UniqueNameValidator<TemplateMealHeader>
    {
        public TemplateMealValidator(IUniqueNameService uniqueNameService)
            : base(uniqueNameService)
        {
            RuleFor(c => c.Name).NotEmpty()
                .WithMessage(DalRes.TemplateMealNameNotEmpty);
            RuleFor(c => c.Meals)
                .Must(HasNotEmptyMeals).WithMessage(DalRes.TemplateMealNoMealsAssigned);
            RuleFor(c => c.Meals)
                .Must(HasNoDuplicateMeals).WithMessage("Szablon nie może mieć przypisanych tych samych posiłków więcej niż raz");
        }

        private bool HasNotEmptyMeals(IList<TemplateMealDetail> meals)
        {
            // A detail counts only if its Meal is set with a non-zero Id and it is not flagged
            // deleted, so a list whose details are all deleted fails.
            return meals.Count(c => (c.Meal != null && c.Meal.Id != 0) && !c.IsDelete) != 0;
        }

        private bool HasNoDuplicateMeals(IList<TemplateMealDetail> meals)
        {
            // For each detail with a Meal, counts the non-deleted details that share its Meal Id.
            // For example, Ids [3, 3 deleted, 4] pass, while [3, 3] fail. Details with a null Meal
            // are skipped and never counted.
            foreach (var templateMealDetail in meals)
            {
                if (templateMealDetail.Meal == null)
                    continue;

                var mealId = templateMealDetail.Meal.Id;
                if(meals.Count(c => c.Meal != null && c.Meal.Id == mealId && !c.IsDelete) > 1)
                    return false;
            }

            return true;
        }
    }
}
