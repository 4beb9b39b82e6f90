/*
 * An immutable series point whose amount, period and period name are all set once in the
 * constructor; the chart code reads Amount and Period.
 */
using Evderen.Services.CommonLogic.Common;

namespace EvdeRen.Droid.Statistics.Models
{
    public class LinearChartValue
    {
        public LinearChartValue(decimal amount, DateInterval period, string periodName)
        {
            Amount = amount;
            Period = period;
            PeriodName = periodName;
        }

        public decimal Amount { get; private set; }
        public DateInterval Period { get; private set; }
        public string PeriodName { get; private set; }
    }
}
