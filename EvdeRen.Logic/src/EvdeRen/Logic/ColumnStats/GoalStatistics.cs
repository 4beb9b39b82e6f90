/*
 * Holds two-value statistics for a goal and an optional average monthly savings figure.
 */
using System.Collections.Generic;
using EvdeRen.Data;

namespace EvdeRen.Logic.ColumnStats
{
    public class GoalStatistics
    {
        public IList<TwoValueStatistics> Values;
        public decimal? AverageMonthlySavings;
    }
}
