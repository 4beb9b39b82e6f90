/*
 * Free-tier limits for expense categories, also chosen for goals. Only expense-type categories
 * without a parent are counted. Without a license at most 10 may exist; with one, adding has no
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;

namespace Logic.Categories
{
    public class ExpenseLimits : ICategoryLimits
    {
        private readonly int _maxPosibleFreeExpenseCount = 10;

        private readonly ICategoryService _categoryService;
        private readonly ILicenseManager _licenseManager;

        public ExpenseLimits(ICategoryService categoryService, ILicenseManager licenseManager)
        {
            _categoryService = categoryService;
            _licenseManager = licenseManager;
        }

        public int MaxPosibleFreeCategoriesCount
        {
            get { return _maxPosibleFreeExpenseCount; }
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Expense || type == CategoryType.Goal;
        }

        public bool CanAddCategory()
        {
            // Example: with 10 top-level expenses and no license this returns false.
            return _licenseManager.HasLicense || Get().Count() < _maxPosibleFreeExpenseCount;
        }

        public bool IsCategoryTypeFreeEnough()
        {
            return GetMaxFreeCategoriesCount() == 0;
        }

        /// <summary>
        /// Example: 12 expenses, 3 Free, at least one not Free: min(10,12)=10, minus 3, gives 7. If
        /// all 12 are Free, the free count is 0 and the result is 10. If all 8 are Free, 8-8=0, so
        /// IsCategoryTypeFreeEnough is true.
        /// </summary>
        public int GetMaxFreeCategoriesCount()
        {
            var minLimit = Math.Min(_maxPosibleFreeExpenseCount, Get().Count());
            var freeExpensesCount = GetFreeExpensesCount();
            return minLimit - freeExpensesCount;
        }

        public IEnumerable<Category> GetCategoriesToBlock()
        {
            var allExpenses = Get();
            var expensesToBlock = allExpenses.Where(c => c.Free == false);
            // When no expense is marked non-free, every expense is returned for blocking.
            return expensesToBlock.Any() ? expensesToBlock : allExpenses;
        }

        private int GetFreeExpensesCount()
        {
            var allExpenses = Get().ToList();
            var notFreeExpenses = allExpenses.Where(c => c.Free == false);
            return notFreeExpenses.Any() || allExpenses.Count() <= _maxPosibleFreeExpenseCount
                ? allExpenses.Count(category => category.Free)
                : 0;
        }

        private IEnumerable<Category> Get()
        {
            return _categoryService.GetAll(false, true).Where(c => c.IsExpenseType && string.IsNullOrEmpty(c.ParentUid));
        }
    }
}
