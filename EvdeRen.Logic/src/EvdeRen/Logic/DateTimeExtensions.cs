/*
 * Date helpers that use Text.CurrentCultureInfo for the week start and short date text.
 */
namespace EvdeRen.Logic
{
    using System;

    using EvdeRen.Data;

    /// <summary>
    /// Dates in the app's language: weeks start on that culture's first day.
    /// </summary>
    public static class DateTimeExtensions
    {
        public static DateTime StartOfWeek(this DateTime date)
        {
            DayOfWeek firstDay = Text.CurrentCultureInfo.DateTimeFormat.FirstDayOfWeek;
            // Adding 7 avoids a negative remainder: with Monday first, a Sunday gives (7 + 0 - 1)
            // % 7 = 6 days back.
            int daysFromStart = (7 + (date.DayOfWeek - firstDay)) % 7;
            return date.Date.AddDays(-daysFromStart);
        }

        public static DateTime StartOfQuarter(this DateTime date)
        {
            // Month 5 gives (5 - 1) / 3 * 3 + 1 = 4, so month 4, day 1, with no time part.
            return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
        }

        public static string ToShortDateStringCultured(this DateTime date)
        {
            return date.ToString("d", Text.CurrentCultureInfo);
        }
    }
}
