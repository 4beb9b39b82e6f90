/*
 * Returns the limits object for a category type.
 */
namespace Logic.Categories
{
    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryLimitsFactory
    {
        ICategoryLimits FromType(CategoryType type);
    }
}
