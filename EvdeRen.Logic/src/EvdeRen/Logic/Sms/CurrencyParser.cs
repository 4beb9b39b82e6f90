namespace EvdeRen.Logic.Sms
{
    using System.Text.RegularExpressions;

    using Evderen.Services.CommonLogic.Currencies;

    public class CurrencyParser : ICurrencyParser
    {
        private readonly IRegexParser regexParser;

        public CurrencyParser(IRegexParser regexParser)
        {
            this.regexParser = regexParser;
        }

        /// <summary>
        /// The code of the currency written next to an amount in the message (or the message itself when it is
        /// only a currency), or an empty string.
        /// </summary>
        public string Parse(string message)
        {
            Match match = regexParser.ParseWithPattern(message, regexParser.GetAmountCurrencyPattern(), true);
            string currency = match.Success ? match.Groups[RegexParser.CurrencyGroup].Value : message;
            return ToCode(currency);
        }

        private static string ToCode(string currency)
        {
            string text = (currency ?? string.Empty).Trim();
            string code;
            if (CurrencyCodes.CurrencyAliases.TryGetValue(text, out code)
                || CurrencyCodes.CurrencyAliases.TryGetValue(text.TrimEnd('.', ','), out code))
            {
                return code;
            }

            return string.Empty;
        }
    }
}
