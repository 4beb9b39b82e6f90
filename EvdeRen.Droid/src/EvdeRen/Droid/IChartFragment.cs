/*
 * Contract for a chart view that redraws, takes expense and income statistics, and switches
 * statistic type.
 */
using EvdeRen.Logic.ColumnStats;
using Data.Statistics;

namespace EvdeRen.Droid
{
    public interface IChartFragment
    {
        void UpdateChart();
        void UpdateStatistics(ExpensesStatistics expensesStatistics, ExpensesStatistics incomeStatistics);
        void SwitchStatisticType(StatisticType type);
    }
}
