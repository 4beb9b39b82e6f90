using System.Globalization;

namespace EvdeRen.Data
{
    public static class StringHelper
    {
        // Doubles the quotes of a value written between quotes in CSV.
        public static string EscapeDoubleQuotes(string value)
        {
            return value.Replace("\"", "\"\"");
        }

        // Zero when the text is not a number.
        public static long GetLongValue(string value)
        {
            long result;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
