/*
 * Wraps .NET regex matching for SMS parsing and builds the combined amount-and-currency pattern
 * from the general bank's stored patterns. Every match runs with a one-second timeout, and a
 * timeout returns Match.Empty, so callers only check Success. SplitAmountAndCurrency creates an
 * AmountParser and a CurrencyParser around this same instance, and they call back into it.
 */
namespace EvdeRen.Logic.Sms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using EvdeRen.Data.Sms;

    /// <summary>
    /// Applies SMS patterns. The general patterns (the amount and currency patterns of the general bank) say
    /// what an amount and a currency look like; an amount next to a currency, either way round, is what a
    /// bank SMS charges.
    /// </summary>
    public class RegexParser : IRegexParser
    {
        public const string AmountGroup = "amount";
        public const string CurrencyGroup = "currency";

        /// <summary>
        /// Fixed id under which the general amount and currency patterns are stored.
        /// </summary>
        private const string GeneralBankUid = "d097f461-9c51-4ef0-9912-4e722a948692";
        private static readonly TimeSpan MatchTimeout = TimeSpan.FromSeconds(1);

        private readonly IPatternRepository patternRepository;

        public RegexParser(IPatternRepository patternRepository)
        {
            this.patternRepository = patternRepository;
        }

        /// <summary>
        /// Escapes the pattern so it matches as literal text; for example, "1.5" then matches only
        /// a real dot.
        /// </summary>
        public Match ParseWithPatternEscape(string message, string pattern, bool ignoreCase = false)
        {
            return ParseWithPattern(message, Regex.Escape(pattern ?? string.Empty), ignoreCase);
        }

        public Match ParseWithPattern(string message, string pattern, bool ignoreCase = false)
        {
            var options = ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
            // Only a timeout is caught, so an invalid pattern still throws from the Regex
            // constructor. A null message is matched as an empty string.
            try
            {
                return new Regex(pattern, options, MatchTimeout).Match(message ?? string.Empty);
            }
            catch (RegexMatchTimeoutException)
            {
                return Match.Empty;
            }
        }

        public bool ParseWithPatterns(string message, IList<Pattern> patterns)
        {
            return patterns.Any(pattern => ParseWithPattern(message, pattern.Value, true).Success);
        }

        public AmountCurrency SplitAmountAndCurrency(string amountWithCurrency)
        {
            return new AmountCurrency
            {
                Amount = new AmountParser(this).Parse(amountWithCurrency),
                Currency = new CurrencyParser(this).Parse(amountWithCurrency)
            };
        }

        public string GetAmountCurrencyPattern()
        {
            string amount = GetGeneralPattern(PatternPurpose.Amount);
            string currency = GetGeneralPattern(PatternPurpose.Currency);
            // Each named group appears in both alternatives, which .NET allows; the alternative
            // that matches fills them. For example, with amount \d+ and currency RUB, both "100
            // RUB" and "RUB 100" match.
            return string.Format(@"(?<{0}>{2})\s*(?<{1}>{3})|(?<{1}>{3})\s*(?<{0}>{2})",
                AmountGroup, CurrencyGroup, amount, currency);
        }

        private string GetGeneralPattern(PatternPurpose purpose)
        {
            Pattern pattern = patternRepository.SelectByBankWithPurpose(GeneralBankUid, purpose).FirstOrDefault();
            // (?!) can never match, so a missing general pattern makes the combined pattern fail
            // instead of matching everything.
            return pattern == null ? "(?!)" : pattern.Value;
        }
    }
}
