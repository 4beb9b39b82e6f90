/*
 * Wraps a category repository with reads that filter by type, parent and deletion flag, and with
 * writes that persist categories and report changes. After a write to a top-level category (empty
 * ParentUid), its Uid is added to the updated-category pool, while subcategory writes are stored
 * without being reported. Inserting sets the new category's Order from a count of existing
 * non-deleted categories of the same kind, which puts it at the end of that group. Update stamps
 * Timestamp from the date-time service, but LocalUpdate and SetCategoriesFree write without
 * touching it. RecalculateAmountsInPeriod zeroes the amounts of one-time categories and rebuilds
 * them from one period's transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Categories;
using EvdeRen.Data;
using EvdeRen.Data.Repositories;
using Evderen.Services.CommonLogic.Enums;
using Logic.Categories;
using Services.CommonLogic.Common;

namespace EvdeRen.Logic.Categories
{
    public class CategoryService : ICategoryService
    {
        private readonly ICategoryRepository categoryRepository;
        private readonly IDateTimeService dateTimeService;
        /// <summary>
        /// Receives the Uid of every top-level category that a method here writes.
        /// </summary>
        private readonly IUpdatedCategoryPool updatedCategoryPool;

        public CategoryService(ICategoryRepository categoryRepository, IDateTimeService dateTimeService,
            IUpdatedCategoryPool updatedCategoryPool)
        {
            this.updatedCategoryPool = updatedCategoryPool;
            this.dateTimeService = dateTimeService;
            this.categoryRepository = categoryRepository;
        }

        public bool IsCategoryExists(string categoryId)
        {
            // A null or empty id returns false without querying the repository.
            return !string.IsNullOrEmpty(categoryId) && categoryRepository.Exists(categoryId);
        }

        public Category Get(string uid)
        {
            return categoryRepository.Get(uid);
        }

        public List<Category> Get(IEnumerable<string> uids)
        {
            var categories = categoryRepository.Get(uids);
            return categories.ToList();
        }

        public List<Category> Get(CategoryType type, bool withDeleted = false)
        {
            // Keeps only top-level categories of the requested type, so subcategories of that type
            // are excluded.
            var categories =
                GetAll(withDeleted)
                    .Where(cat => cat.CategoryType == type && string.IsNullOrEmpty(cat.ParentUid))
                    .ToList();
            return categories ?? new List<Category>();
        }

        public List<Category> GetSubcategoriesByName(string name)
        {
            // Searches deleted categories too, and matches only subcategories whose Name is
            // exactly equal.
            return GetAll(true).Where(c => c.Name == name && !string.IsNullOrEmpty(c.ParentUid)).ToList();
        }

        /// <summary>
        /// Returns all categories
        /// </summary>
        /// <returns>List of categories</returns>
        public List<Category> GetAll(bool withDeleted, bool withSubCategories=true)
        {
            // withDeleted picks the repository's full list or its non-deleted list;
            // withSubCategories set to false then drops every category that has a ParentUid.
            return withDeleted ? categoryRepository.GetAll().Where(category => (string.IsNullOrEmpty(category.ParentUid) || withSubCategories)).ToList() : categoryRepository.GetAllExcludeDeleted().Where(category => (string.IsNullOrEmpty(category.ParentUid) || withSubCategories)).ToList();
        }

        private void SetCategoryAsBaseAccount(Category category)
        {
            category.IsDefaultAccount = true;
            Update(category);
        }

        public Category InsertCategory(Category category)
        {
            // Order is computed before the insert, so the count excludes the new category: with
            // three existing account categories, a new account gets Order 3.
            category.Order = CalculateOrder(category);
            categoryRepository.Insert(category);
            if (string.IsNullOrEmpty(category.ParentUid))
            {
                updatedCategoryPool.Add(category.Uid);
            }
            return category;
        }

        public void Delete(Category category, bool withTransactions)
        {
            // Deletion is a soft delete: the flags are saved through Update, which also refreshes
            // Timestamp, and GetAll(true) still returns the category.
            category.DeletedWithTransactions = withTransactions;
            category.Deleted = true;
            this.Update(category);
            if (string.IsNullOrEmpty(category.ParentUid))
            {
                updatedCategoryPool.Add(category.Uid);
            }
        }

        public void Update(Category category)
        {
            // The timestamp is set before the repository write so the stored record carries it.
            category.Timestamp = dateTimeService.UtcTicks;
            
            this.categoryRepository.Update(category);
            if (string.IsNullOrEmpty(category.ParentUid))
            {
                updatedCategoryPool.Add(category.Uid);
            }
        }

        public void Update(IEnumerable<Category> categories)
        {
            // Each category is stamped, written and reported on its own, one repository call per
            // item.
            foreach (var category in categories)
            {
                this.Update(category);
            }       
        }

        public void RecalculateAmountsInPeriod(DurationOfPeriod periodDuration, IEnumerable<Transaction> periodTransactions)
        {
            // Only non-deleted categories are recalculated, subcategories included.
            var categories = this.GetAll(false);

            foreach (var category in categories)
            {
                // The limit is rescaled to the given period duration for every category, whatever
                // its type.
                category.UpdatePeriodizedLimitAmount(periodDuration);
                if (category.CategoryType == CategoryType.OneTimeIncome 
                    || category.CategoryType == CategoryType.OneTimeExpense )
                {
                    // One-time amounts are zeroed so that the transaction loop below rebuilds them
                    // from this period alone; other types keep their current Amount.
                    category.Amount = 0;
                }
                // LocalUpdate persists the change without touching Timestamp.
                this.LocalUpdate(category);
            }

            foreach (var transaction in periodTransactions)
            {
                // A transaction counts toward a one-time expense through its source and toward a
                // one-time income through its destination; categories of other types are left
                // unchanged.
                var source = Get(transaction.SourceUid);
                var destination = Get(transaction.DestinationUidVer2);            
                if (source != null && source.CategoryType == CategoryType.OneTimeExpense)
                {
                    // The sum is written after every addition, one transaction at a time.
                    source.Amount += transaction.SourceAmount;
                    this.LocalUpdate(source);
                }

                if (destination != null && destination.CategoryType == CategoryType.OneTimeIncome)
                {
                    destination.Amount += transaction.DestinationAmount;
                    this.LocalUpdate(destination);
                }
            }
        }

        /// <summary>
        /// Does the same as Update except that it leaves Timestamp unchanged.
        /// </summary>
        private void LocalUpdate(Category category)
        {
            categoryRepository.Update(category);
            if (string.IsNullOrEmpty(category.ParentUid))
            {
                updatedCategoryPool.Add(category.Uid);
            }
        }

        public bool UpdateOrders()
        {
            return this.categoryRepository.UpdateOrders();
        }

        public void SetCategoriesFree(IEnumerable<Category> categories, bool free)
        {
            foreach (var category in categories)
            {
                // Only categories whose flag actually changes and that are not deleted are
                // written, so repeated calls with the same value cause no writes.
                if (category.Free != free && !category.Deleted)
                {
                    category.Free = free;
                    categoryRepository.Update(category);
                    if (string.IsNullOrEmpty(category.ParentUid))
                    {
                        updatedCategoryPool.Add(category.Uid);
                    }
                }
            }
        }

        private int CalculateOrder(Category category)
        {
            // Account and income counts include subcategories, while the expense count only
            // includes categories without a parent.
            if (category.IsAccountType)
            {
                var categories = GetAll(false);
                return categories.Count(c => c.IsAccountType);
            }
            if (category.IsExpenseType)
            {
                var categories = GetAll(false);
                return categories.Count(c => c.IsExpenseType && !c.IsParentExists);
            }
            if (category.IsIncomeType)
            {
                var categories = GetAll(false);
                return categories.Count(c => c.IsIncomeType);
            }
            // Any category that is not an account, expense or income type stops InsertCategory
            // here, before the repository insert.
            throw new Exception("Can't calculate category order for this category type");
        }

        private IList<Category> GetCategoriesForPanel(Category category)
        {
            IList<Category> categories;
            if (category.IsAccountType)
            {
                categories = GetAll(false).Where(c => c.IsAccountType).OrderBy(c => c.Order).ToList();
            }
            else if (category.IsExpenseType)
            {
                categories = GetAll(false).Where(c => c.IsExpenseType && !c.IsParentExists).OrderBy(c => c.Order).ToList();
            }
            else if (category.IsIncomeType)
            {
                categories = GetAll(false).Where(c => c.IsIncomeType).OrderBy(c => c.Order).ToList();
            }
            else
            {
                throw new Exception("Can't update categories order for this category type");
            }
            return categories;
        }

        //this method is used only on migration from between versions.
        [Obsolete("Method is using in Migration. Use LinkingService for sms feature")]
        public List<Category> GetCategoriesWithBanks()
        {
            return categoryRepository.GetCategoriesWithBanks().ToList();
        }
    }
}
