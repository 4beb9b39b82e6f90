/*
 * Computes the average, minimum and maximum for one calendar year over single-value statistics,
 * picking entries by the year of their period start.
 */
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;

namespace EvdeRen.Logic.ColumnStats
{
    public class ExpensesStatistics
    {
        public IList<OneValueStatistics> Values = new List<OneValueStatistics>();

        public decimal GetAverage(int year)
        {
            var yearValues = Values.Where(value => value.PeriodStartDate.Year == year);
            // A year with no entries returns 0 instead of letting Average throw; the filter runs
            // twice, once for Any and once for the aggregate.
            return yearValues.Any() ? yearValues.Average(value => value.Value) : 0;
        }

        public decimal GetMin(int year)
        {
            var yearValues = Values.Where(value => value.PeriodStartDate.Year == year);
            return yearValues.Any() ? yearValues.Min(value => value.Value) : 0;
        }

        public decimal GetMax(int year)
        {
            var yearValues = Values.Where(value => value.PeriodStartDate.Year == year);
            return yearValues.Any() ? yearValues.Max(value => value.Value) : 0;
        }
    }
}
