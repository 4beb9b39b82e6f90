/*
 * Holds the chart options for statistics: statistic kind, period, chart kind, extra-series kind
 * and a detailed flag, with listeners for reloading statistics and the feed. Changing the
 * statistic kind resets the chart kind to Column and picks the extra series to match. Changing the
 * chart kind sets the extra series to Summary. Both adjustments happen before the listeners are
 * called, so listeners read consistent values. UpdateByCategory switches the kind to match a
 * category and notifies only once, at the end.
 */
using System;
using Data.Statistics;
using System.Linq;
using Logic.Extensions;

namespace Logic.Statistics
{
    public class StatisticOptionsManager : IStatisticOptionsManager
    {
        private StatisticPeriodType statisticPeriodType;
        private StatisticType statisticType;
        private ChartType chartType;
        private AdditionalStatisticType additionalStatisticType;
        private bool detailed;

        public Action ShouldReloadStatistics { get; set; } = () => {};
        public Action ShouldReloadFeed { get; set; } = () => {};

        public StatisticOptionsManager()
        {
            Reset(true);
        }

        public void Reset(bool silent)
        {
            statisticPeriodType = StatisticPeriodType.None;
            statisticType = StatisticType.IncomesAndExpenses;
            chartType = ChartType.Column;
            additionalStatisticType = AdditionalStatisticType.Budget;
            detailed = false;
            if (!silent)
            {
                ShouldReloadStatistics();
                ShouldReloadFeed();
            }
        }

        /// <summary>
        /// Reads as true for IncomesAndExpenses and NetWorth whatever was set. Setting it reloads
        /// only statistics, not the feed.
        /// </summary>
        public bool Detailed
        {
            get { return detailed || StatisticType == StatisticType.IncomesAndExpenses || StatisticType == StatisticType.NetWorth; }
            set
            {
                detailed = value;
                ShouldReloadStatistics();
            }
        }

        public ChartType ChartType
        {
            get { return chartType; }
            // The field is assigned before the switch runs. An unlisted value therefore throws
            // after chartType already holds it, and the listeners are not called.
            set
            {
                chartType = value;
                UpdateOptionsAfterChartTypeChanged();
                ShouldReloadStatistics();
            }
        }

        public AdditionalStatisticType AdditionalStatisticType
        {
            get { return additionalStatisticType; }
            // Sets the field without notifying either listener.
            set
            {
                additionalStatisticType = value;
            }
        }

        public StatisticPeriodType StatisticPeriodType
        {
            get { return statisticPeriodType; }
            // Notifies the statistics listener only.
            set
            {
                statisticPeriodType = value;
                ShouldReloadStatistics();
            }
        }

        public StatisticType StatisticType
        {
            get { return statisticType; }
            // Dependent options are reset first, then the feed and statistics listeners run, in
            // that order. An unlisted type throws after statisticType is already stored.
            set
            {
                statisticType = value;
                UpdateOptionsAfterStatisticTypeChanged();
                ShouldReloadFeed();
                ShouldReloadStatistics();
            }
        }

        /// <summary>
        /// Pie is offered only for Expenses and Incomes, the same two kinds for which
        /// AvailableChartTypes lists Pie.
        /// </summary>
        public bool PieChartAvalible => statisticType == StatisticType.Expenses || statisticType == StatisticType.Incomes;

        /// <summary>
        /// Every kind gets Column. The extra series is Budget for IncomesAndExpenses, Expenses and
        /// Incomes, and Average for the rest. Fields are written directly, so no listener runs from
        /// here.
        /// </summary>
        private void UpdateOptionsAfterStatisticTypeChanged()
        {
            switch (statisticType)
            {
                case StatisticType.IncomesAndExpenses:
                    additionalStatisticType = AdditionalStatisticType.Budget;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.NetWorth:
                    additionalStatisticType = AdditionalStatisticType.Average;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.Account:
                    additionalStatisticType = AdditionalStatisticType.Average;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.Expenses:
                    additionalStatisticType = AdditionalStatisticType.Budget;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.ExpensesTags:
                    additionalStatisticType = AdditionalStatisticType.Average;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.Incomes:
                    additionalStatisticType = AdditionalStatisticType.Budget;
                    chartType = ChartType.Column;
                    break;
                case StatisticType.IncomesTags:
                    additionalStatisticType = AdditionalStatisticType.Average;
                    chartType = ChartType.Column;
                    break;
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// Both listed chart kinds lead to Summary, so any earlier choice of extra series is
        /// replaced.
        /// </summary>
        private void UpdateOptionsAfterChartTypeChanged()
        {
            switch (chartType)
            {
                case ChartType.Pie:
                    additionalStatisticType = AdditionalStatisticType.Summary;
                    break;
                case ChartType.Column:
                    additionalStatisticType = AdditionalStatisticType.Summary;
                    break;
                default:
                    throw new Exception("Wrong type");
            }
        }

        /// <summary>
        /// Keeps the current chart kind if the statistic kind allows it, otherwise takes the first
        /// allowed one. Per AvailableChartTypes, that first one is Column.
        /// </summary>
        private void SetAvailableChartType()
        {
            var availableType = statisticType.AvailableChartTypes();
            if (!availableType.Contains(chartType))
            {
                chartType = availableType.First();
            }
        }

        /// <summary>
        /// Same rule for the extra series: keep it if allowed, otherwise take the first item
        /// returned by AvailableAdditionalStatistic.
        /// </summary>
        private void SetAvailableAdditionalStatisticType()
        {
            var availableType = statisticType.AvailableAdditionalStatistic();
            if (!availableType.Contains(additionalStatisticType))
            {
                additionalStatisticType = availableType.First();
            }
        }

        /// <summary>
        /// Fields are set directly instead of through the properties, so the listeners fire only
        /// once, at the end, feed before statistics. The IsAccountType check is a separate if, so
        /// it overrides the earlier branches. For example, a category that is both an expense type
        /// and an account type ends as Account. If no check matches, the options stay as they were,
        /// but the listeners still run.
        /// </summary>
        public void UpdateByCategory(EvdeRen.Data.Category category)
        {
            if (category.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.AccountExpense)
            {
                statisticType = StatisticType.Account;
                UpdateOptionsAfterStatisticTypeChanged();
                chartType = ChartType.Column;
            }
            else if(category.IsIncomeType)
            {
                statisticType = StatisticType.Incomes;
                UpdateOptionsAfterStatisticTypeChanged();
                chartType = ChartType.Column;
            }
            else if(category.IsExpenseType)
            {
                statisticType = StatisticType.Expenses;
                UpdateOptionsAfterStatisticTypeChanged();
                chartType = ChartType.Column;
            }
            if (category.IsAccountType)
            {
                statisticType = StatisticType.Account;
                UpdateOptionsAfterStatisticTypeChanged();
                chartType = ChartType.Column;
            }
            ShouldReloadFeed();
            ShouldReloadStatistics();
        }
    }
}
