using System;
using System.Globalization;

namespace EvdeRen.Droid
{
    public static class DateTimeHelper
    {
        // The payment date sent with a purchase confirmation: now, in UTC.
        public static string DateToConfirmTransaction()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // A Java time (milliseconds since 1970 UTC, as the SMS store keeps dates) as local time.
        public static DateTime JavaDateMillisecondToDateTime(long ms)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime;
        }
    }
}
