/*
 * Extracts a decimal amount from SMS text. Parse finds an amount next to a currency with the regex
 * parser's combined pattern and passes the amount group to ParseAmountString. Any failure yields 0
 * rather than an exception.
 */
namespace EvdeRen.Logic.Sms
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class AmountParser : IAmountParser
    {
        private static readonly char[] Separators = { '.', ',' };

        private readonly IRegexParser regexParser;

        public AmountParser(IRegexParser regexParser)
        {
            this.regexParser = regexParser;
        }

        /// <summary>
        /// The amount written next to a currency in the message, or 0.
        /// </summary>
        public decimal Parse(string message)
        {
            Match match = regexParser.ParseWithPattern(message, regexParser.GetAmountCurrencyPattern(), true);
            return match.Success ? ParseAmountString(match.Groups[RegexParser.AmountGroup].Value) : 0m;
        }

        /// <summary>
        /// Reads "1 234,56", "1,234.56", "1'234" or "12.5". The last '.' or ',' separates the fraction unless
        /// exactly <paramref name="n"/> digits follow it, which makes it a thousands separator.
        /// </summary>
        public decimal ParseAmountString(string value, int n = 3)
        {
            // Keeps only digits, '.' and ',' and trims separators from both ends; for example, "1
            // 234,56 RUB" becomes "1234,56".
            string text = new string((value ?? string.Empty).Where(c => char.IsDigit(c) || Separators.Contains(c)).ToArray())
                .Trim(Separators);
            int last = text.LastIndexOfAny(Separators);
            string integerPart = text;
            string fraction = string.Empty;
            // With n = 3: "1234,56" has two digits after the last ',', so the result is 1234.56.
            // "1,234" has exactly three, so the comma is a thousands separator and the result is
            // 1234.
            if (last >= 0 && text.Length - last - 1 != n)
            {
                integerPart = text.Substring(0, last);
                fraction = text.Substring(last + 1);
            }

            // Separators left in the integer part are dropped here; for example, "1.234.567" keeps
            // the whole text as its integer part and gives 1234567.
            string digits = new string(integerPart.Where(char.IsDigit).ToArray());
            if (digits.Length == 0)
            {
                return 0m;
            }

            decimal amount;
            // The fraction is joined with '.', and only a decimal point is allowed, so the
            // invariant-culture parse sees text such as "1234.56".
            return decimal.TryParse(fraction.Length == 0 ? digits : digits + "." + fraction, NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out amount) ? amount : 0m;
        }
    }
}
