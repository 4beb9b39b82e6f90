/*
 * Limits for account, transfer and adjustment categories that never restrict anything: adding is
 * always allowed, free counts are int.MaxValue and nothing is blocked.
 */
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;

namespace Logic.Categories
{
    public class AccountLimits : ICategoryLimits
    {
        public int MaxPosibleFreeCategoriesCount
        {
            get { return int.MaxValue; }
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Account || type == CategoryType.Transfer || type == CategoryType.Adjustment;
        }

        public bool CanAddCategory()
        {
            return true;
        }

        public bool IsCategoryTypeFreeEnough()
        {
            return true;
        }

        public int GetMaxFreeCategoriesCount()
        {
            return int.MaxValue;
        }

        public IEnumerable<Category> GetCategoriesToBlock()
        {
            // Returns an empty array rather than null, so callers can enumerate the result without
            // a check.
            return new Category[0];
        }
    }
}
