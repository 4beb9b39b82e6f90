/*
 * Free-category limits for one category type: whether another category can be added, the maximum
 * free count, and which categories to block.
 */
namespace Logic.Categories
{
    using System.Collections.Generic;

    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryLimits
    {
        int MaxPosibleFreeCategoriesCount { get; }

        bool AppropriateFor(CategoryType type);

        bool CanAddCategory();

        bool IsCategoryTypeFreeEnough();

        int GetMaxFreeCategoriesCount();

        IEnumerable<Category> GetCategoriesToBlock();
    }
}
