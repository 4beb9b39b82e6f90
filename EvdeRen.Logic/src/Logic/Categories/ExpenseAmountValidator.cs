/*
 * Validates amounts for expense categories by passing false as the second argument to the shared
 * amount validator, the same as the goal and income validators.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace Logic.Categories
{
    public class ExpenseAmountValidator : ICategoryAmountValidator
    {
        private readonly IAmountValidator _validator;

        public ExpenseAmountValidator(IAmountValidator validator)
        {
            _validator = validator;
        }
        
        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Expense;
        }

        public Tuple<decimal?, string> Validate(string strAmount)
        {
            return _validator.Validate(strAmount, false);
        }
    }
}
