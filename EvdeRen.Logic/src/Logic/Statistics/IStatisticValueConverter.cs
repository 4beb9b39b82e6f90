/*
 * Contract for turning raw StatisticValueDBWrapper rows into Statistic results: all expenses or
 * all incomes collapse into a single Statistic, while category, tag, cash-flow and net-income
 * conversions yield sequences.
 */
using System.Collections.Generic;
using Data.Statistics;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Statistics
{
    public interface IStatisticValueConverter
    {
        Statistic ConvertToAllExpensesStataistic(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration);

        Statistic ConvertToAllIncomesStataistic(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration);

        IEnumerable<Statistic> ConvertToCategoryStatistics(IEnumerable<StatisticValueDBWrapper> values, DurationOfPeriod periodDuration);

        /// <summary>
        /// Unlike the category conversion, the tag and net-income conversions take no period
        /// duration.
        /// </summary>
        IEnumerable<Statistic> ConvertToTagStatistic(IEnumerable<StatisticValueDBWrapper> values);

        IEnumerable<Statistic> ConvertToCashFlowStatistic(List<StatisticValueDBWrapper> values, DateInterval interval);

        IEnumerable<Statistic> ConvertToNetIncomeStataistics(List<StatisticValueDBWrapper> statisticValues);
    }
}
