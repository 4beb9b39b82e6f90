using System;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    // How the screens write dates, in the app's language.
    public static class DateTimeFormatExtensions
    {
        // The day with its month's full name, e.g. "5 March 2024".
        public static string ToShortFullMonthDateStringCultured(this DateTime date)
        {
            return date.ToString("d MMMM yyyy", Text.CurrentCultureInfo);
        }

        // When the last synchronization happened: date and time.
        public static string ToSyncDate(this DateTime date)
        {
            return date.ToString("g", Text.CurrentCultureInfo);
        }

        // The heading of a day in the feed: today, yesterday, or the day, its month and weekday.
        public static string ToFeedHeaderDate(this DateTime date)
        {
            if (date.Date == DateTime.Today)
            {
                return Text.Current.Today;
            }
            if (date.Date == DateTime.Today.AddDays(-1))
            {
                return Text.Current.Yesterday;
            }
            return date.ToString("d MMMM, dddd", Text.CurrentCultureInfo);
        }
    }
}
