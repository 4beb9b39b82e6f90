/*
 * Contract for statistics: pie and category breakdowns, expense and income totals, net income and
 * net worth with forecasts, history items, and daily reports and bills.
 */
using System;
using System.Collections.Generic;
using Data.Statistics;
using EvdeRen.Data;
using EvdeRen.Logic.ColumnStats;
using Evderen.Services.CommonLogic.Common;

namespace EvdeRen.Logic
{
    public interface IOldStatisticsService
    {
        void CreateDailyReport();
        /// <summary>
        /// Expenses and income each have their own interval list.
        /// </summary>
        IEnumerable<DateInterval> GetAvailableIntervalsForExpenses();
        IEnumerable<DateInterval> GetAvailableIntervalsForIncome();
        /// <summary>
        /// A null dateInterval is allowed here, unlike GetSpendingsAmount and
        /// GetPeriodNameForPieStatistics, which take a plain DateInterval.
        /// </summary>
        IList<CategoryPeriodStatistics> GetPieStatistic(DateInterval? dateInterval, StatisticType type);
        ExpensesStatistics GetCategoryStatistics(string categoryUid, StatisticType type);
        ExpensesStatistics GetAllExpensesStatistics();
        ExpensesStatistics GetAllIncomesStatistics();
        decimal GetSpendingsAmount(DateInterval interval, StatisticType type);
        List<ForecastLength> GetAvailableForecastLengths();
        List<ForecastLength> GetAvailableForecastBasis();
        ExpensesStatistics GetNetIncomeStatistics(ForecastLength forecastBasis, ForecastLength forecastLength);
        ExpensesStatistics GetNetWorthStatistics(ForecastLength forecastBasis, ForecastLength forecastLength);
        IList<HistoryStatisticItem> CategoriesToDisplayInHistoryStatistic(StatisticType type);
        string GetPeriodNameForPieStatistics(DateInterval interval);
        DayStatistics GetDayStatistics(DateTime date);
        IList<DateTime> GetAvailableDatesForDailyBills();
    }
}
