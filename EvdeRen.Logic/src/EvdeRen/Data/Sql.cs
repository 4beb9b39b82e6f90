using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdeRen.Data
{
    // Pieces of the SQL the repositories share.
    internal static class Sql
    {
        public const string NotDeleted = "[Deleted] = 0";

        // A transaction changes amounts only once it is complete; old rows have no completeness.
        public const string Complete = "([IsComplete] IS NULL OR [IsComplete] = 1)";

        public const string NotVirtual = "[Virtual] = 0";

        // "?, ?, ?" for the values, which are added to the arguments.
        public static string In<T>(IEnumerable<T> values, List<object> args)
        {
            var list = (values ?? Enumerable.Empty<T>()).ToList();
            args.AddRange(list.Cast<object>());
            return "(" + string.Join(", ", list.Select(value => "?")) + ")";
        }

        // The transaction has a tag of one of these names.
        public static string HasTagNamed(IEnumerable<string> tagNames, List<object> args)
        {
            return "EXISTS (SELECT 1 FROM [Tag] WHERE [Tag].[Name] IN " + In(tagNames, args)
                + " AND instr(',' || [Transaction].[TagLine] || ',', ',' || [Tag].[UId] || ',') > 0)";
        }

        // The start of the day after the given one, for an end day that is included.
        public static DateTime DayAfter(DateTime date)
        {
            return date.Date >= DateTime.MaxValue.Date ? DateTime.MaxValue : date.Date.AddDays(1);
        }
    }
}
