/*
 * Builds chart statistics for expenses, incomes, net income, tags and accounts over a filtered
 * date range. Every public method asks GetAllPeriods for the budgeting periods covered by the
 * filter and the matching transactions, runs one repository query per period, and passes the
 * collected raw values to the value converter. Cancellation is checked before each period's query;
 * once it is requested, the method returns an empty list and drops any values already gathered.
 * The four injected services are stored once and shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Evderen.Logic.Transactions.Interfaces;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Common;
using Data.Statistics;

namespace Logic.Statistics
{
	public class StatisticsService : IStatisticsService
	{
		private readonly ITransactionService transactionService;
		private readonly IStatisticsRepository statisticsRepository;
		private readonly IBudgetingPeriodService budgetingPeriodService;
		private readonly IStatisticValueConverter statisticValueConverter;

		public StatisticsService(IStatisticsRepository statisticsRepository, ITransactionService transactionService, IStatisticValueConverter statisticValueConverter, IBudgetingPeriodService budgetingPeriodService)
		{
			this.statisticsRepository = statisticsRepository;
			this.budgetingPeriodService = budgetingPeriodService;
			this.transactionService = transactionService;
			this.statisticValueConverter = statisticValueConverter;
		}
		
		/// <summary>
		/// Gathers one expense sum and one income sum per period, so both lists follow the same
		/// period order, and returns the two converted statistics, or nothing when both are empty.
		/// </summary>
		public IEnumerable<Statistic> GetExpenseAndIncomeSumsStatistics(Filter filter, CancellationToken token)
		{
			var periods = GetAllPeriods(filter);
			var expenseValues = new List<StatisticValueDBWrapper>();
		    var incomeValues = new List<StatisticValueDBWrapper>();

			foreach(var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();
				
				expenseValues.Add(statisticsRepository.GetExpensesSum(filter.ExpenseUIds, filter.AccountUIds, filter.TagNames, period));
				incomeValues.Add(statisticsRepository.GetIncomeSum(filter.IncomeUIds, filter.AccountUIds, filter.TagNames, period));
			}

			var expenses = statisticValueConverter.ConvertToAllExpensesStataistic(expenseValues, filter.PeriodDuration);
			var incomes = statisticValueConverter.ConvertToAllIncomesStataistic(incomeValues, filter.PeriodDuration);

		    return expenses.IsEmpty && incomes.IsEmpty ? new List<Statistic>() : new List<Statistic> {expenses, incomes};
		}

	    public IEnumerable<Statistic> GetNetIncomeStatistics(Filter filter, CancellationToken token)
	    {
            var periods = GetAllPeriods(filter);
            var netIncomeValues = new List<StatisticValueDBWrapper>();

            foreach (var period in periods)
            {
                if (token.IsCancellationRequested)
                    return new List<Statistic>();
                
                netIncomeValues.Add(statisticsRepository.GetNetIncome(filter.IncomeUIds, filter.ExpenseUIds, filter.AccountUIds, filter.TagNames, period));
            }

            var netIncomes = statisticValueConverter.ConvertToNetIncomeStataistics(netIncomeValues);
            // Reuses the result when it is already a List, so the Any check and the return do not
            // enumerate it twice.
            var netIncomesList = netIncomes as List<Statistic> ?? netIncomes.ToList();

            // Returns nothing unless at least one statistic has data; otherwise every statistic is
            // returned, empty ones included.
            return netIncomesList.Any(statistic => !statistic.IsEmpty) ? netIncomesList : new List<Statistic>();
	    }

		/// <summary>
		/// Collects per-category expense values for every period into one flat list and converts
		/// them together, using the period duration.
		/// </summary>
		public IEnumerable<Statistic> GetExpensesStatistics(Filter filter, CancellationToken token)
		{
            var periods = GetAllPeriods(filter);
		    var statisticsValues = new List<StatisticValueDBWrapper>();

			foreach(var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();
					
				var statisticValues = statisticsRepository.GetExpensesForCategories(filter.ExpenseUIds, filter.AccountUIds, filter.TagNames, period);
				statisticsValues.AddRange(statisticValues);
			}

			var statistics = statisticValueConverter.ConvertToCategoryStatistics(statisticsValues, filter.PeriodDuration);
			return statistics;
		}

		public IEnumerable<Statistic> GetIncomesStatistics(Filter filter, CancellationToken token)
		{
			var periods = GetAllPeriods(filter);
			var statisticsValues = new List<StatisticValueDBWrapper>();

			foreach (var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();

				var statisticValues = statisticsRepository.GetIncomesForCagories(filter.IncomeUIds, filter.AccountUIds, filter.TagNames, period);
				statisticsValues.AddRange(statisticValues);
			}

			var statistics = statisticValueConverter.ConvertToCategoryStatistics(statisticsValues, filter.PeriodDuration);
			return statistics;
		}

		/// <summary>
		/// Tag statistics are converted without the period duration, unlike category statistics.
		/// </summary>
		public IEnumerable<Statistic> GetExpenseTagsStatistics(Filter filter, CancellationToken token)
		{
			var periods = GetAllPeriods(filter);
			var statisticsValues = new List<StatisticValueDBWrapper>();

			foreach (var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();

				var statisticValues = statisticsRepository.GetExpensesForTags(filter.ExpenseUIds, filter.AccountUIds, filter.TagNames, period);
				statisticsValues.AddRange(statisticValues);
			}

			var statistics = statisticValueConverter.ConvertToTagStatistic(statisticsValues);
			return statistics;
		}

		public IEnumerable<Statistic> GetIncomeTagsStatistics(Filter filter, CancellationToken token)
		{
			var periods = GetAllPeriods(filter);
			var statisticsValues = new List<StatisticValueDBWrapper>();

			foreach (var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();

				var statisticValues = statisticsRepository.GetIncomesForTags(filter.IncomeUIds, filter.AccountUIds, filter.TagNames, period);
				statisticsValues.AddRange(statisticValues);
			}

			var statistics = statisticValueConverter.ConvertToTagStatistic(statisticsValues);
			return statistics;
		}

		/// <summary>
		/// Account figures are queried with account and goal UIds, and the converter receives the
		/// whole filter interval rather than the period duration.
		/// </summary>
		public IEnumerable<Statistic> GetAccountsStatistic(Filter filter, CancellationToken token)
		{
			var periods = GetAllPeriods(filter);

			// When the filter ends before today, one more interval is appended, running from the
			// filter's exclusive end to today, so transactions after the range are queried too.
			if (filter.Interval.EndDateExclude < DateTime.Now.Date)
				periods.Add(DateInterval.Create(filter.Interval.EndDateExclude, true, DateTime.Now.Date, false));
			
			var statisticsValues = new List<StatisticValueDBWrapper>();

			foreach (var period in periods)
			{
				if (token.IsCancellationRequested)
					return new List<Statistic>();

				var statisticValues = statisticsRepository.GetExpenseAndIncomesForAccounts(filter.AccountUIds, filter.GoalUIds, period);
				statisticsValues.AddRange(statisticValues);
			}

			var statistics = statisticValueConverter.ConvertToCashFlowStatistic(statisticsValues, filter.Interval);
			return statistics;
		}

		/// <summary>
		/// Produces consecutive budgeting periods, starting from the later of the filter start and
		/// the earliest matching transaction and stopping at the first period that reaches the
		/// earlier of the filter's inclusive end and the day after the latest transaction. The list
		/// always holds at least one period, and its first and last periods are cut to the filter
		/// bounds.
		/// </summary>
		private List<DateInterval> GetAllPeriods(Filter filter)
		{
			var periods = new List<DateInterval>();
			// Income, expense, account and goal UIds are merged into one distinct sequence,
			// because the transaction lookups take a single list of ids.
			var accountAndCategoryUIds = filter.IncomeUIds.Union(filter.ExpenseUIds).Union(filter.AccountUIds).Union(filter.GoalUIds);
			var firstTransactionDate = transactionService.GetEarliestTransactionDate(accountAndCategoryUIds, filter.TagNames, filter.Interval);

			var firstDate = (firstTransactionDate > filter.Interval.StartDateInclude) ? firstTransactionDate : filter.Interval.StartDateInclude;

			var lastTransactionDateTime = transactionService.GetLatestTransactionDate(accountAndCategoryUIds, filter.TagNames, filter.Interval);
			// The day after the latest transaction's date is the candidate end; the filter's
			// inclusive end is used instead when it is earlier.
			var lastTransactionDate = lastTransactionDateTime.Date.AddDays(1);

			var lastDate = (lastTransactionDate < filter.Interval.EndDateInclude) ? lastTransactionDate : filter.Interval.EndDateInclude;
			
			var firstPeriodNumber = budgetingPeriodService.GetPeriodNumber(firstDate, filter.PeriodDuration, filter.PeriodStartDate);

			// Creates periods one after another until one ends at or after lastDate; the loop ends
			// only if successive periods advance in time.
			while (true)
			{
				var budgetedDateInterval = budgetingPeriodService.CreateBudgetingDateInterval(firstPeriodNumber, filter.PeriodDuration, filter.PeriodStartDate);
				periods.Add(budgetedDateInterval);
				firstPeriodNumber++;
				
				if (lastDate <= budgetedDateInterval.EndDateInclude)
				{
					if (periods.Count > 0)
					{
						// A first period that starts before the filter is trimmed to the filter's
						// start, so a filter from 15 March with a period beginning 1 March makes
						// that period start on 15 March. Each entry is read, changed and stored
						// back into the list.
						if (filter.Interval.StartDateInclude > periods[0].StartDateInclude)
						{
							var firstPeriod = periods[0];
							firstPeriod.StartDateInclude = filter.Interval.StartDateInclude;
							firstPeriod.StartDateExclude = filter.Interval.StartDateExclude;
							periods[0] = firstPeriod;
						}

						// Likewise, the last period is trimmed so it ends no later than the
						// filter's inclusive and exclusive end.
						if (filter.Interval.EndDateInclude < periods[periods.Count - 1].EndDateInclude)
						{
							var lastPeriod = periods[periods.Count - 1];
							lastPeriod.EndDateInclude = filter.Interval.EndDateInclude;
							lastPeriod.EndDateExclude = filter.Interval.EndDateExclude;
							periods[periods.Count - 1] = lastPeriod;
						}
					}
					break;
				}
			}

			return periods;
		}
	}
}
