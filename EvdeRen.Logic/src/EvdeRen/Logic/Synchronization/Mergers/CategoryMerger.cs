/*
 * Merges incoming categories into the local repository while keeping locally computed values, then
 * renumbers display order. Merge updates existing categories after copying Amount, Free and, for
 * Budget or Debt, LimitAmount from the stored copy. It inserts new ones unless they are marked
 * deleted with transactions, and records each top-level uid in the updated-category pool. A change
 * of ExceptFromBalance on any existing category clears the cash flow once, after the loop. Each
 * item is handled in its own try block, so a failure is reported and the rest still merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Data.Exceptions;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Categories;
using Evderen.Services.CommonLogic.Enums;
using Logic.Categories;
using Logic.CashFlow;

namespace Evderen.Logic.Synchronization.Mergers
{

	public class CategoryMerger : IMerger<Category>
	{
		private readonly ICategoryRepository categoryRepository;

		private readonly ILogger logger;

		private readonly ISettingsService settingsService;

		private readonly IUpdatedCategoryPool updatedCategoryPool;

		private readonly ICashFlowService cashFlowService;
		public CategoryMerger(ICategoryRepository categoryRepository, ISettingsService settingsService, ILogger logger, IUpdatedCategoryPool updatedCategoryPool, ICashFlowService cashFlowService)
		{
			this.cashFlowService = cashFlowService;
			this.updatedCategoryPool = updatedCategoryPool;
			this.categoryRepository = categoryRepository;
			this.settingsService = settingsService;
			this.logger = logger;
		}

		public void Merge(IEnumerable<Category> entities, Action itemProcessedCallback = null)
		{
			bool clearCashFlow = false;
			foreach (var category in entities)
			{
				try
				{
					// Null entries and blank uids are skipped without raising the progress
					// callback.
					if (category == null || string.IsNullOrWhiteSpace(category.Uid)) continue;

					// Goals never keep a limit, whether new or existing.
					if (category.CategoryType == CategoryType.Goal)
						category.LimitAmount = 0;

					if (categoryRepository.Exists(category.Uid))
					{
						var existingCategory = categoryRepository.Get(category.Uid);

						// The incoming Amount is replaced by the local one.
						category.Amount = existingCategory.Amount;
						if (category.CategoryType == CategoryType.Budget || category.CategoryType == CategoryType.Debt)
							category.LimitAmount = existingCategory.LimitAmount;
						// Accumulated with |=, so one differing category is enough to clear the
						// cash flow.
						clearCashFlow |= category.ExceptFromBalance != existingCategory.ExceptFromBalance;

						category.Free = existingCategory.Free;

						// Recomputed after the limit is final, using the current period length
						// from settings.
						category.UpdatePeriodizedLimitAmount(settingsService.DurationOfPeriod);
						categoryRepository.Update(category);
					}
					else
					{
						// A new category deleted with its transactions is not inserted, but a
						// top-level one still reaches the pool below.
						if (!category.DeletedWithTransactions)
						{
							if (category.IsAccountType)
                                category.LimitAmount = 0;

							category.UpdatePeriodizedLimitAmount(settingsService.DurationOfPeriod);
							categoryRepository.Insert(category);
						}
					}

					if (string.IsNullOrEmpty(category.ParentUid))
					{
						updatedCategoryPool.Add(category.Uid);
					}

					// Raised only after the item was processed without an exception.
					itemProcessedCallback.SafeRaise();
				}
				catch (Exception ex)
				{
					logger.Report(new SynchronizationMergeException(ex.Message), string.Empty);
				}
			}

			if (clearCashFlow)
				cashFlowService.Clear();

			// Orders are renumbered whenever the input had any items, even if every item was
			// skipped or failed.
			if (entities.Any())
				FixCategoriesOrders();
		}

		/// <summary>
		/// Within the income, account and expense groups of non-deleted top-level categories, Order
		/// is rewritten as 0..n-1 following the current order. For example orders 3, 7, 7, 10
		/// become 0, 1, 2, 3, and OrderBy keeps tied entries in repository order.
		/// </summary>
		private void FixCategoriesOrders()
		{
			var allCategories = categoryRepository.GetAllExcludeDeleted();
			var allArrayCategoryGroups = new Dictionary<string, Category[]>
			{
				{ "income", allCategories.Where(c => c.IsIncomeType && !c.IsParentExists).OrderBy(c => c.Order).ToArray() },
				{ "account", allCategories.Where(c => c.IsAccountType && !c.IsParentExists).OrderBy(c => c.Order).ToArray() },
				{ "expense", allCategories.Where(c => c.IsExpenseType && !c.IsParentExists).OrderBy(c => c.Order).ToArray() }
			};

			foreach (var cs in allArrayCategoryGroups)
			{
				for (int i = 0; i < cs.Value.Length; i++)
				{
					var c = cs.Value[i];
					c.Order = i;
				}
			}

			// Called once, after every group has been renumbered in memory.
			categoryRepository.UpdateOrders();
		}

	}
}
