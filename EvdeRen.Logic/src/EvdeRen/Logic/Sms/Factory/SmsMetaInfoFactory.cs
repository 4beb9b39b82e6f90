/*
 * Builds an SmsMetaInfo for an SMS tied to a card linking. The amount and currency text are first
 * sought with the bank's own patterns and then passed to the amount and currency parsers. The
 * merchant and type are parsed from the message directly. A new id, the current time, and the
 * linking's category and card number fill the rest.
 */
namespace EvdeRen.Logic.Sms.Factory
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    using EvdeRen.Data;
    using EvdeRen.Data.Sms;

    /// <summary>
    /// Reads the amount and currency of a bank SMS with the patterns of the linking's bank (a pattern's
    /// "amount" or "currency" group, or else its whole match), or with the general patterns when the bank has
    /// none that match.
    /// </summary>
    public class SmsMetaInfoFactory : ISmsMetaInfoFactory
    {
        private readonly IPatternService patternService;
        private readonly IRegexParser regexParser;
        private readonly IAmountParser amountParser;
        private readonly ICurrencyParser currencyParser;
        private readonly IMerchantParser merchantParser;
        private readonly ITypeParser typeParser;
        private readonly IIdFactory idFactory;

        public SmsMetaInfoFactory(IPatternService patternService, IRegexParser regexParser, IAmountParser amountParser,
            ICurrencyParser currencyParser, IMerchantParser merchantParser, ITypeParser typeParser, IIdFactory idFactory)
        {
            this.patternService = patternService;
            this.regexParser = regexParser;
            this.amountParser = amountParser;
            this.currencyParser = currencyParser;
            this.merchantParser = merchantParser;
            this.typeParser = typeParser;
            this.idFactory = idFactory;
        }

        public SmsMetaInfo Create(string message, Linking linking)
        {
            // Null means no bank pattern matched. In that case the parsers below read the whole
            // message with the general amount-and-currency pattern.
            string amount = FindWithBankPatterns(message, linking.BankUid, PatternPurpose.Amount, RegexParser.AmountGroup);
            string currency = FindWithBankPatterns(message, linking.BankUid, PatternPurpose.Currency, RegexParser.CurrencyGroup);

            // Date is the local time of creation, not a date read from the SMS. Amount text found
            // by a bank pattern goes straight to ParseAmountString, so it need not sit next to a
            // currency.
            return new SmsMetaInfo
            {
                Uid = idFactory.Create(),
                Message = message,
                Date = DateTime.Now,
                CategoryUid = linking.CategoryUid,
                CardNumber = linking.Number,
                Amount = amount == null ? amountParser.Parse(message) : amountParser.ParseAmountString(amount),
                Currency = currencyParser.Parse(currency ?? message),
                Merchant = merchantParser.Parse(message, linking.BankUid),
                Type = typeParser.Parse(message, linking.BankUid)
            };
        }

        private string FindWithBankPatterns(string message, string bankUid, PatternPurpose purpose, string group)
        {
            // Patterns are tried lazily in the order the service returns them. FirstOrDefault
            // stops at the first successful match, so later patterns are not run.
            Match match = patternService.SelectByBankWithPurpose(bankUid, purpose)
                .Select(pattern => regexParser.ParseWithPattern(message, pattern.Value, true))
                .FirstOrDefault(m => m.Success);
            if (match == null)
            {
                return null;
            }

            // A pattern without the named group still counts. The unknown group reports no
            // success, so the whole match is used; for example, a currency pattern "RUB" yields
            // "RUB".
            return match.Groups[group].Success ? match.Groups[group].Value : match.Value;
        }
    }
}
