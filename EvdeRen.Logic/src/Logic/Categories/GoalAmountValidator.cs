/*
 * Validates amounts for goal categories by passing false as the second argument to the shared
 * amount validator.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace Logic.Categories
{
    public class GoalAmountValidator : ICategoryAmountValidator
    {
        private IAmountValidator _validator;

        public GoalAmountValidator(IAmountValidator validator)
        {
            _validator = validator;
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Goal;
        }

        public Tuple<decimal?, string> Validate(string strAmount)
        {
            return _validator.Validate(strAmount, false);
        }
    }
}
