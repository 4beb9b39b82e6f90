/*
 * Validates amounts for income categories by passing false as the second argument to the shared
 * amount validator.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace Logic.Categories
{
    public class IncomeAmountValidator : ICategoryAmountValidator
    {
        private readonly IAmountValidator _validator;

        public IncomeAmountValidator(IAmountValidator validator)
        {
            _validator = validator;
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Income;
        }

        public Tuple<decimal?, string> Validate(string strAmount)
        {
            return _validator.Validate(strAmount, false);
        }
    }
}
