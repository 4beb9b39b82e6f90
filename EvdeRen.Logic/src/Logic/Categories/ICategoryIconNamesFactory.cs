/*
 * Returns the icon-name set for a category type.
 */
namespace Logic.Categories
{
    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryIconNamesFactory
    {
        ICategoryIconNames FromType(CategoryType type);
    }
}
