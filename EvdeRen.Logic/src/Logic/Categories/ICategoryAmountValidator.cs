/*
 * Amount check for one category type. Validate returns a nullable decimal paired with a string.
 */
namespace Logic.Categories
{
    using System;

    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryAmountValidator
    {
        bool AppropriateFor(CategoryType type);

        Tuple<decimal?, string> Validate(string strAmount);
    }
}
