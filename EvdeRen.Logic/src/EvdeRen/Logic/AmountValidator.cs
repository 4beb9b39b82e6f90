/*
 * Turns typed amount text into a nullable decimal and, through Validate, into a pair of value and
 * error message, accepting either '.' or ',' as the decimal mark.
 */
using System;
using System.Globalization;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public class AmountValidator : IAmountValidator
    {
        public AmountValidator()
        {
        }

        #region Static helpers
        public static decimal? GetDecimalValue(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            // Both marks are mapped to the current separator: with '.' as separator, "12,50"
            // becomes "12.50" and parses as 12.50, but "1,234.5" becomes "1.234.5" and yields
            // null.
            text = text.Replace(@".", Text.CurrentNumberFormat.NumberDecimalSeparator)
                .Replace(@",", Text.CurrentNumberFormat.NumberDecimalSeparator);
            decimal result;
            // Only a leading sign and a decimal point are allowed, so spaces or group separators
            // make parsing fail and null is returned.
            if (!string.IsNullOrEmpty(text) &&
                decimal.TryParse(text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    Text.CurrentNumberFormat, out result))
                return result;
            return null;
        }
        #endregion

        public decimal? Parse(string amount)
        {
            return GetDecimalValue(amount);
        }

        public Tuple<decimal?, string> Validate(string strAmount, bool allowNegative = true)
        {
            // Empty input counts as a valid zero with no message.
            if (string.IsNullOrEmpty(strAmount))
                return new Tuple<decimal?, string>(0, string.Empty);

            var amount = Parse(strAmount);

            if (amount == null)
                return new Tuple<decimal?, string>(null, Text.Current.WrongAmount);

            // Zero has sign 0, so it passes even when negatives are disallowed.
            if (amount != null && Math.Sign((decimal)amount) == -1 && !allowNegative)
                return new Tuple<decimal?, string>(null, Text.Current.NegativeAmount);

            return new Tuple<decimal?, string>(amount, string.Empty);
        }
    }
}
