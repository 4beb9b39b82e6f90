/*
 * Applies a transaction's amounts to its source and destination categories and saves them. A child
 * destination is swapped for its parent, so totals build up on top-level categories. With no
 * source only the destination grows; otherwise the private overload applies type and
 * budgeting-period rules. Both categories then recompute their periodised limits. Saved top-level
 * categories are queued in the updated-category pool for the next main-screen refresh.
 */
namespace Logic.Categories
{
	using System;
	using System.Collections.Generic;

	using EvdeRen.Data;
	using EvdeRen.Logic;

	using global::Logic.CashFlow;

	using Evderen.Services.CommonLogic.Budgeting;
	using Evderen.Services.CommonLogic.Categories;
	using Evderen.Services.CommonLogic.Common;
	using Evderen.Services.CommonLogic.Enums;

	public class CategoryAmountManager : ICategoryAmountManager
	{
		private readonly ICashFlowService cashFlowService;

		private readonly IBudgetingPeriodService budgetingPeriodsService;

		private readonly ISettingsService settingsService;

		private readonly ICategoryRepository categoryRepository;

		private readonly IUpdatedCategoryPool updatedCategoryPool;

		private readonly ITransactionRepository transactionRepository;

		public CategoryAmountManager(
			ICashFlowService cashFlowService,
			IBudgetingPeriodService budgetingPeriodsService,
			ISettingsService settingsService,
			ICategoryRepository categoryRepository,
			ITransactionRepository transactionRepository,
			IUpdatedCategoryPool updatedCategoryPool)
		{
			this.transactionRepository = transactionRepository;
			this.updatedCategoryPool = updatedCategoryPool;
			this.categoryRepository = categoryRepository;
			this.settingsService = settingsService;
			this.budgetingPeriodsService = budgetingPeriodsService;
			this.cashFlowService = cashFlowService;
		}

		public void UpdateCategoriesForTransaction(string sourceUid, string destinationUid, decimal srcAmount, decimal dstAmount, DateTime date)
		{
			var currentPeriod = budgetingPeriodsService.GetCurrentPeriod(settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);
			// A null, empty or whitespace source uid means no source category.
			var source = string.IsNullOrWhiteSpace(sourceUid) ? null : categoryRepository.Get(sourceUid);
			var destination = categoryRepository.Get(destinationUid);
			if (!string.IsNullOrEmpty(destination.ParentUid))
			{
				destination = categoryRepository.Get(destination.ParentUid);
			}

			if (source == null)
			{
				destination.Amount += dstAmount;
			}
			else
			{
				UpdateCategoriesForTransaction(source, destination, srcAmount, dstAmount, date, currentPeriod);
				source.UpdatePeriodizedLimitAmount(settingsService.DurationOfPeriod);
			}

			destination.UpdatePeriodizedLimitAmount(settingsService.DurationOfPeriod);
			// A null source is skipped in UpdateCategories.
			UpdateCategories(new[] { source, destination });
		}

		private void UpdateCategoriesForTransaction(Category source, Category destination, decimal srcAmount, decimal dstAmount, DateTime date, DateInterval currentPeriod)
		{
			cashFlowService.Remove(date);

			// Compares the date part against a period that includes its start and excludes its
			// end.
			var transactionIsInCurrentPeriod = date.Date >= currentPeriod.StartDateInclude && date.Date < currentPeriod.EndDateExclude;
			// A target destination raises the source's LimitAmount, not its Amount, and raises the
			// target's Amount.
			if (destination.CategoryType == CategoryType.TARGET)
			{
				source.LimitAmount += srcAmount;
				destination.Amount += dstAmount;
			}
			else
			{
				// Accounts always change. Other categories change only when the transaction falls
				// in the current period.
				if (source.IsAccountType || transactionIsInCurrentPeriod)
				{
					// Income sources grow and other sources shrink. Example: an account holding
					// 100 with srcAmount 30 becomes 70, and an income category at 100 becomes 130.
					source.Amount += source.IsIncomeType ? srcAmount : -srcAmount;
				}

				if (destination.IsAccountType || transactionIsInCurrentPeriod)
				{
					destination.Amount += dstAmount;
				}
			}
		}

		public void UpdateDeletedCategories(Category deletedCategory, IList<Transaction> transactionsToDelete)
		{
			foreach (var transaction in transactionsToDelete)
			{
				// IsComplete is read with .Value, so it must be set; incomplete transactions are
				// skipped.
				if (transaction.IsComplete.Value)
				{
					if (transaction.SourceUid == deletedCategory.Uid)
					{
						// Negated amounts undo the original effect. Example: a 30 transfer is
						// replayed as -30, so the account loses the 30 it earlier gained.
						UpdateCategoriesForTransaction(deletedCategory.Uid, transaction.DestinationUidVer2, -transaction.SourceAmount, -transaction.DestinationAmount, transaction.Date);
					}
					else
					{
						UpdateCategoriesForTransaction(transaction.SourceUid, deletedCategory.Uid, -transaction.SourceAmount, -transaction.DestinationAmount, transaction.Date);
					}
				}
			}
		}

		private void UpdateCategories(IEnumerable<Category> categories)
		{
			foreach (var cat in categories)
			{
				if (cat == null)
				{
					continue;
				}

				categoryRepository.Update(cat);

				// Child categories are saved but not queued for refresh.
				if (string.IsNullOrEmpty(cat.ParentUid))
				{
					updatedCategoryPool.Add(cat.Uid);
				}
			}
		}
	}
}
