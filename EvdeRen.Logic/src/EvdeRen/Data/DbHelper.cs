using System;
using System.Globalization;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public static class DbHelper
    {
        public static long CurrentTimestamp
        {
            get { return DateTime.UtcNow.Ticks; }
        }

        public static string GenerateUid()
        {
            return Guid.NewGuid().ToString();
        }

        // A date as the database stores it, for comparing in SQL.
        public static string ToSqlDateString(DateTime date)
        {
            return date.ToString(DbManager.DateFormat, CultureInfo.InvariantCulture);
        }

        // The row of a "SELECT COUNT(*) AS Count" query.
        public class CountWrapper
        {
            public int Count { get; set; }
        }
    }
}
