namespace EvdeRen.Logic.Transactions.Repeating.WeekCalculator
{
    using System;
    using System.Linq;

    using EvdeRen.Data;

    public static class DayOfWeekHelper
    {
        /// <summary>
        /// The seven days in the order of a week in the app's language.
        /// </summary>
        public static DayOfWeek[] GetDaysInWeek()
        {
            int firstDay = (int)Text.CurrentCultureInfo.DateTimeFormat.FirstDayOfWeek;
            return Enumerable.Range(0, 7).Select(i => (DayOfWeek)((firstDay + i) % 7)).ToArray();
        }

        /// <summary>
        /// The day's short name in the app's language.
        /// </summary>
        public static string ToShortString(DayOfWeek day)
        {
            return Text.CurrentCultureInfo.DateTimeFormat.GetAbbreviatedDayName(day);
        }
    }
}
