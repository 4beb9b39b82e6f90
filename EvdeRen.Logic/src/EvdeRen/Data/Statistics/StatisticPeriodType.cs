/*
 * Period kinds: None, plain lengths from a day up to a year, and the current 7 days, week, month,
 * quarter or year.
 */
namespace Data.Statistics
{
    public enum StatisticPeriodType
    {
        None,
        Day,
        Week,
        Month,
        Quartal,
        Year,
        This7Days,
        ThisWeek,
        ThisMonth,
        ThisQuarter,
        ThisYear
    }
}
