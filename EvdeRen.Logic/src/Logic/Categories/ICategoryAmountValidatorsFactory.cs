/*
 * Returns the amount validator for a category type.
 */
namespace Logic.Categories
{
    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryAmountValidatorsFactory
    {
        ICategoryAmountValidator FromType(CategoryType type);
    }
}
