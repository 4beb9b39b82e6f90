/*
 * Holds a named series of amounts per period and computes its max, min, rounded average and total
 * once, at construction. A series counts as empty when it has no values or its largest amount is
 * zero.
 */
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;

namespace Logic.Statistics
{
    public class Statistic
    {
        public Statistic(string uid, string name, int colorIndex, IEnumerable<StatisticValue> values, decimal? categoryBudget = null, bool exceptFromBalance = false)
        {
            Uid = uid;
            Name = name;
            Values = values;
            ColorIndex = colorIndex;
            CategoryBudget = categoryBudget;
            ExceptFromBalance = exceptFromBalance;
            // The constructor starts from IsEmpty true so that a statistic with no values stays
            // empty. CalculateAdditionalValues only changes this when values exist.
            IsEmpty = true;
            CalculateAdditionalValues();
        }

        public string Uid { get; private set; }
        public string Name { get; private set; }
        public int ColorIndex { get; private set; }
        public bool ExceptFromBalance { get; private set; }
        public IEnumerable<StatisticValue> Values { get; private set; }
        public decimal Max { get; private set; }
        public decimal Min { get; private set; }
        public decimal Avg { get; private set; }
        public decimal Total { get; private set; }
        public decimal? CategoryBudget { get; private set; }
        public bool IsEmpty { get; private set; }

        /// <summary>
        /// With no values, Max, Min, Avg and Total stay at 0. The values sequence is enumerated
        /// once per aggregate.
        /// </summary>
        private void CalculateAdditionalValues()
        {
            if (Values.Any())
            {
                Max = Values.Max(value => value.Amount);
                Min = Values.Min(value => value.Amount);
                // decimal.Round with no mode uses banker's rounding to a whole number. For
                // example, an average of 2.5 becomes 2 and 3.5 becomes 4.
                Avg = decimal.Round(Values.Average(value => value.Amount));
                Total = Values.Sum(value => value.Amount);

                // Emptiness depends only on the maximum. For example, {0, 0} and {-5, 0} count as
                // empty, while {-5} has a max of -5 and does not.
                IsEmpty = (Max == 0);
            }
        }
    }

    public class StatisticValue
    {
        public StatisticValue(string uid, decimal amount, DateInterval period)
        {
            StatisticUid = uid;
            Amount = amount;
            Period = period;
        }

        public string StatisticUid { get; private set; }
        public decimal Amount { get; private set; }
        public DateInterval Period { get; private set; }
    }
}
