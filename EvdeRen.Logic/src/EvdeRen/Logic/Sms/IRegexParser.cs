namespace EvdeRen.Logic.Sms
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using EvdeRen.Data.Sms;

    public interface IRegexParser
    {
        /// <summary>
        /// Perfroms regex check for an individual patern
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="pattern">Pattern</param>
        /// <returns>True if parsed succesful.</returns>
        Match ParseWithPatternEscape(string message, string pattern, bool ignoreCase = false);

        /// <summary>
        /// Perfroms regex check for an individual patern.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="pattern">Patern</param>
        /// <returns>True if parsed succesful.</returns>
        Match ParseWithPattern(string message, string pattern, bool ignoreCase = false);

        /// <summary>
        /// Checks for message bulk for at least one succesfull patern
        /// </summary>
        /// <param name="message">Message text</param>
        /// <param name="patterns">List of patterns to check for. Should be already bank filtered.</param>
        /// <returns>True if at least 1 is parsed succesfully</returns>
        bool ParseWithPatterns(string message, IList<Pattern> patterns);

        AmountCurrency SplitAmountAndCurrency(string amountWithCurrency);

        string GetAmountCurrencyPattern();
    }
}
