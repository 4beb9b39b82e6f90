/*
 * Contract for reading, creating, updating and deleting categories, plus ordering, free flags and
 * per-period amount recalculation.
 */
using System.Collections.Generic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Logic.Categories
{
    public interface ICategoryService
    {
        bool IsCategoryExists(string categoryId);
        Category Get(string uid);
        List<Category> Get(IEnumerable<string> uids);
        /// <summary>
        /// withDeleted defaults to false here and in GetAll, where withSubCategories defaults to
        /// true.
        /// </summary>
        List<Category> Get(CategoryType type, bool withDeleted = false);
        List<Category> GetAll(bool withDeleted = false, bool withSubCategories = true);
        Category InsertCategory(Category category);
        void Delete(Category category, bool withTransactions);
        void Update(Category category);
        void Update(IEnumerable<Category> categories);
        /// <summary>
        /// Takes the period length and that period's transactions together.
        /// </summary>
        void RecalculateAmountsInPeriod(DurationOfPeriod periodDuration, IEnumerable<Transaction> periodTransactions);
        bool UpdateOrders();
        void SetCategoriesFree(IEnumerable<Category> categories, bool free);
        List<Category> GetCategoriesWithBanks();
    }
}
