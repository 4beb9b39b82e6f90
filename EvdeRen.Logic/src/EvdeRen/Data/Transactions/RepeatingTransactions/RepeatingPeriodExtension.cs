/*
 * Maps a repeating period to its localized plural title from Text.Current.
 */
using System;

namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    public static class RepeatingPeriodExtension
    {
        public static string ToTitle(this RepeatingPeriod period)
        {
            switch (period)
            {
                case RepeatingPeriod.Day:
                    return Text.Current.Days;
                case RepeatingPeriod.Week:
                    return Text.Current.Weeks;
                case RepeatingPeriod.Month:
                    return Text.Current.Months;
                case RepeatingPeriod.Year:
                    return Text.Current.Years;
                // Aliases such as Weekly or Months share a base value and land in the cases above;
                // only a number outside 0 to 3 reaches here.
                default:
                    throw new ArgumentOutOfRangeException("period");
            }
        }
    }
}
