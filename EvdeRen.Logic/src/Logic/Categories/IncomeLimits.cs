/*
 * Free-tier limits for income categories: without a license only one income category may exist.
 * When limits apply, every income category is offered for blocking.
 */
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;

namespace Logic.Categories
{
    public class IncomeLimits : ICategoryLimits
    {
        private readonly ICategoryService _categoryService;
        private readonly ILicenseManager _licenseManager;

        private readonly int _maxFreeIncomeCount = 1;

        public IncomeLimits(ICategoryService categoryService, ILicenseManager licenseManager)
        {
            _categoryService = categoryService;
            _licenseManager = licenseManager;
        }

        public int MaxPosibleFreeCategoriesCount
        {
            get { return _maxFreeIncomeCount; }
        }

        public bool AppropriateFor(CategoryType type)
        {
            return type == CategoryType.Income;
        }

        public bool CanAddCategory()
        {
            // Example: without a license, 0 incomes allows adding and 1 does not.
            return _licenseManager.HasLicense || _categoryService.Get(CategoryType.Income, false).Count < _maxFreeIncomeCount;
        }

        public bool IsCategoryTypeFreeEnough()
        {
            var incomes = _categoryService.Get(CategoryType.Income, false);
            // If no income is Free, including an empty list (0 == 0), this returns false;
            // otherwise it is true only when at most one is Free. Example: three incomes with one
            // Free gives true; with two Free it gives false.
            if (incomes.Count == incomes.Count(category => category.Free == false))
            {
                return false;
            }
            return incomes.Count(category => category.Free) <= _maxFreeIncomeCount;
        }

        public int GetMaxFreeCategoriesCount()
        {
            return _maxFreeIncomeCount;
        }

        public IEnumerable<Category> GetCategoriesToBlock()
        {
            return _categoryService.Get(CategoryType.Income, false);
        }
    }
}
