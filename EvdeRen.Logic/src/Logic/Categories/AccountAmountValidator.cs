/*
 * Validates amounts for account, transfer and adjustment categories by passing true as the second
 * argument to the shared amount validator; the expense, goal and income validators pass false.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;

namespace Logic.Categories
{
    public class AccountAmountValidator : ICategoryAmountValidator
    {
        private readonly IAmountValidator _validator;

        public AccountAmountValidator(IAmountValidator validator)
        {
            _validator = validator;
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Account || type == CategoryType.Transfer || type == CategoryType.Adjustment;
        }

        public Tuple<decimal?, string> Validate(string strAmount)
        {
            return _validator.Validate(strAmount, true);
        }
    }
}
