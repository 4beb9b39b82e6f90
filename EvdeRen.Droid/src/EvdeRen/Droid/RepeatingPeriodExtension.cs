/*
 * Gives the localized plural unit for a repeating period, read from Text.Current on each call.
 */
using EvdeRen.Data;
using EvdeRen.Data.Transactions.RepeatingTransactions;

namespace EvdeRen.Droid
{
    public static class RepeatingPeriodExtension
    {
        // The unit written after a repeat count, e.g. "3 months".
        public static string ToTitle(this RepeatingPeriod period)
        {
            switch (period)
            {
                case RepeatingPeriod.Week:
                    return Text.Current.Weeks;
                case RepeatingPeriod.Month:
                    return Text.Current.Months;
                case RepeatingPeriod.Year:
                    return Text.Current.Years;
                // Any period other than week, month or year, including an unlisted value, reads as
                // days.
                default:
                    return Text.Current.Days;
            }
        }
    }
}
