/*
 * Turns rows of statistic values read from storage into Statistic objects: expense and income
 * totals against summed budgets, per-category and per-tag series, cash-flow balance series, and
 * net income with a running capital total. Each method maps or groups the input rows into
 * StatisticValue items that carry the same id as the Statistic they belong to. Category-based
 * methods look up categories through the category service. They get each category's limit for the
 * period from the budget helper and convert it to the default currency. Calls share no state
 * beyond the injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Categories;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Data.Statistics;

namespace Logic.Statistics
{
    public class StatisticValueConverter : IStatisticValueConverter
    {
        private readonly ICurrencyService currencyService;
        private readonly IIdFactory guidFactory;
        private readonly ICategoryService categoryService;
        private readonly ICategoryBudgetHelper categoryBudgetHelper;

        public StatisticValueConverter(ICurrencyService currencyService, IIdFactory guidFactory,
            ICategoryBudgetHelper categoryBudgetHelper, ICategoryService categoryService)
        {
            this.currencyService = currencyService;
            this.categoryService = categoryService;
            this.guidFactory = guidFactory;
            this.categoryBudgetHelper = categoryBudgetHelper;
        }

        /// <summary>
        /// The budget line is the sum over Category and SecretCategory categories whose goal is not
        /// closed, each periodized limit converted to the default currency. For example, limits of
        /// 100 and 50 give a budgetsAmount of 150.
        /// </summary>
        public Statistic ConvertToAllExpensesStataistic(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration)
        {
            // One id per call is shared by every value and the statistic, which is what links
            // them.
            var guid = guidFactory.Create();

            var statisticValues = values
                .Select(value => new StatisticValue(guid, value.Amount, value.Period)).ToList();

            // The budget is taken from the category service's list, not from the categories that
            // appear in the rows.
            var currentlyAvailableCategories = categoryService.GetAll(false, true);

            var budgetsAmount = currentlyAvailableCategories
                .Where(category =>
                    (category.CategoryType == CategoryType.Category ||
                    category.CategoryType == CategoryType.SecretCategory)
                    && !category.GoalClosed)
                .Sum(category => currencyService
                    .ConvertToDefault(categoryBudgetHelper.CalculatePeriodizedLimitAmount(category, periodDuration), category.CurrencyId));

            var statistic = new Statistic(guid, Text.Current.ExpenseLbl, 2, statisticValues, budgetsAmount);
            return statistic;
        }

        /// <summary>
        /// Works like the expense total, but the budget sums only Income categories and applies no
        /// closed-goal filter.
        /// </summary>
        public Statistic ConvertToAllIncomesStataistic(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration)
        {
            var guid = guidFactory.Create();

            var statisticValues = values.Select(value => new StatisticValue(guid, value.Amount, value.Period)).ToList();

            var currentlyAvailableCategories = categoryService.GetAll(false, true);

            var budgetsAmount = currentlyAvailableCategories
                .Where(category => category.CategoryType == CategoryType.Income)
                .Sum(category => currencyService.
                    ConvertToDefault(categoryBudgetHelper.CalculatePeriodizedLimitAmount(category, periodDuration), category.CurrencyId));

            var statistic = new Statistic(guid, Text.Current.Income3, 8, statisticValues, budgetsAmount);
            return statistic;
        }

        /// <summary>
        /// Rows are grouped by category uid, and that uid becomes the statistic id. Groups whose
        /// amounts sum to zero or less are dropped.
        /// </summary>
        public IEnumerable<Statistic> ConvertToCategoryStatistics(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration)
        {
            var statistics = new List<Statistic>();
            var groups = values.GroupBy(value => value.CategoryUid)
                .Where(group => @group.Sum(value => value.Amount) > 0);

            var recordIndex = 0;

            foreach (var group in groups)
            {
                // One category lookup is made per group, and its limit becomes the statistic's
                // budget line.
                var category = categoryService.Get(group.Key);
                var guid = group.Key;

                var statisticValues = @group.Select(value => new StatisticValue(guid, value.Amount, value.Period)).ToList();

                var limitAmount = currencyService.ConvertToDefault(
                    categoryBudgetHelper.CalculatePeriodizedLimitAmount(
                        category, periodDuration), category.CurrencyId);

                var statistic = new Statistic(guid, category.Name, recordIndex, statisticValues, limitAmount);

                statistics.Add(statistic);
                recordIndex++;
            }

            // recordIndex follows grouping order and is set before this sort, so it does not match
            // the final Avg-descending order.
            return statistics.OrderByDescending(statistic => statistic.Avg);
        }

        /// <summary>
        /// Works like the category series but groups by tag name and has no budget line.
        /// </summary>
        public IEnumerable<Statistic> ConvertToTagStatistic(IEnumerable<StatisticValueDBWrapper> values)
        {
            var statistics = new List<Statistic>();
            var groups = values.GroupBy(value => value.TagName)
                .Where(group => group.Sum(value => value.Amount) > 0);
            var recordIndex = 0;

            foreach (var group in groups)
            {
                // The id comes from the tag name's hash code, so rows with the same tag share one
                // id.
                string guid = group.Key.GetHashCode().ToString();
                var statisticValues = group
                    .Select(value => new StatisticValue(guid, value.Amount, value.Period)).ToList();

                var statistic = new Statistic(guid, group.Key, recordIndex, statisticValues);

                statistics.Add(statistic);
                recordIndex++;
            }

            return statistics.OrderByDescending(statistic => statistic.Avg);
        }

        /// <summary>
        /// Rebuilds a balance series per category backwards from its current amount, which is
        /// Amount for transfer categories and PeriodizedLimitAmount otherwise, converted to the
        /// default currency.
        /// </summary>
        public IEnumerable<Statistic> ConvertToCashFlowStatistic(List<StatisticValueDBWrapper> values, DateInterval interval)
        {
            var statistics = new List<Statistic>();
            var groups = values.GroupBy(value => value.CategoryUid);
            var recordIndex = 0;

            foreach (var group in groups)
            {
                if (!group.Any())
                {
                    return statistics;
                }

                var category = categoryService.Get(group.Key);
                var guid = group.Key;
                var statisticValues = new List<StatisticValue>();
                // Rows are ordered newest first, so wrappers[0] is the latest period and gets the
                // current amount.
                var wrappers = group.OrderByDescending(v => v.Period).ToList();
                var limitAmount = category.CategoryType == CategoryType.TransferCategory
                    ? category.Amount
                    : category.PeriodizedLimitAmount;

                var secondAmount = currencyService.ConvertToDefault(limitAmount, category.CurrencyId);
                statisticValues.Add(new StatisticValue(guid, secondAmount, wrappers[0].Period));

                // Each earlier period's value is the front value plus the amount of the next-later
                // row, and it is inserted at the front so the list ends oldest first. With a
                // current amount of 100 and rows P3=10, P2=20, P1=5, the result is P1 130, P2 110,
                // P3 100.
                for (int valueIndex = 1; valueIndex < wrappers.Count; valueIndex++)
                {
                    var firstAmount = statisticValues[0].Amount + wrappers[valueIndex - 1].Amount;
                    statisticValues.Insert(0, new StatisticValue(guid, firstAmount, wrappers[valueIndex].Period));
                }

                // When the interval ended before today, the newest entry, which holds the current
                // amount, is removed. Only the rebuilt values are then kept.
                if (interval.EndDateExclude < DateTime.Now.Date)
                {
                    statisticValues.RemoveAt(statisticValues.Count - 1);
                }

                // A category is kept out of the balance if it is flagged, is a transfer, or is
                // deleted.
                bool exceptFromBalance = category.ExceptFromBalance ||
                    category.CategoryType == CategoryType.TransferCategory ||
                    category.Deleted;

                var statistic = new Statistic(guid, category.Name, recordIndex, statisticValues, exceptFromBalance: exceptFromBalance);

                statistics.Add(statistic);
                recordIndex++;
            }

            // Series whose Max and Min are both zero are dropped. Descending order on the bool
            // puts excluded series first, then higher Avg.
            return statistics.Where(statistic => !(statistic.Max == 0 && statistic.Min == 0))
                .OrderByDescending(statistic => statistic.ExceptFromBalance)
                .ThenByDescending(statistic => statistic.Avg);
        }

        /// <summary>
        /// Sorts the rows by period. Net income copies each amount, and capital is the running sum:
        /// amounts 10, -4, 6 give capital 10, 6, 12.
        /// </summary>
        public IEnumerable<Statistic> ConvertToNetIncomeStataistics(List<StatisticValueDBWrapper> statisticValues)
        {
            var netIncomeGuid = guidFactory.Create();
            var capitalGuid = guidFactory.Create();

            var netIncomeStatisticValues = new List<StatisticValue>();
            var capitalStatisticValues = new List<StatisticValue>();

            foreach (var value in statisticValues.OrderBy(value => value.Period))
            {
                netIncomeStatisticValues.Add(new StatisticValue(netIncomeGuid, value.Amount, value.Period));
                // On the first row there is no previous capital, so LastOrDefault yields null and
                // the sum starts from 0.
                var prevCapitalAmount = capitalStatisticValues.LastOrDefault()?.Amount ?? 0;
                capitalStatisticValues.Add(new StatisticValue(capitalGuid, value.Amount + prevCapitalAmount, value.Period));
            }

            var netIncome = new Statistic(netIncomeGuid, Text.Current.NetIncome, 8, netIncomeStatisticValues);
            var capital = new Statistic(capitalGuid, Text.Current.Capital, 12, capitalStatisticValues);

            // Capital comes first, then net income.
            return new[] { capital, netIncome };
        }
    }
}
