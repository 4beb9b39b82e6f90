namespace EvdeRen.Logic.Sms
{
    using System.Text.RegularExpressions;

    using EvdeRen.Data;

    public class TypeParser : ITypeParser
    {
        private readonly IRegexParser regexParser;

        public TypeParser(IRegexParser regexParser)
        {
            this.regexParser = regexParser;
        }

        /// <summary>
        /// An amount written with a plus sign is an income, any other amount next to a currency an expense.
        /// </summary>
        public SmsType Parse(string message, string bankUid)
        {
            Match match = regexParser.ParseWithPattern(message, regexParser.GetAmountCurrencyPattern(), true);
            if (!match.Success)
            {
                return SmsType.Unknown;
            }

            return message.Substring(0, match.Index).TrimEnd().EndsWith("+") ? SmsType.Income : SmsType.Expense;
        }
    }
}
