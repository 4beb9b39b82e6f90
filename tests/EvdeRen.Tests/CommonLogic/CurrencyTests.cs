/*
 * Covers CurrencyFormatService, which turns an amount and currency id into text with the
 * currency's sign and pattern, grouped thousands and k or M shortening. It also covers
 * CurrencyRateService, which converts through stored rates. Formatting uses the built-in
 * CurrencyKeyStorage and the invariant culture unless a test names another, and signs sit next to
 * a U+200E left-to-right mark. Under FakeRates, 1 EUR is 2 USD and 1 USD is 100 RUB.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evderen.Services.CommonLogic.Currencies;
using Xunit;

namespace EvdeRen.Tests.CommonLogic
{
    public class CurrencyFormatServiceTests
    {
        private readonly FakeLogger logger = new FakeLogger();
        private readonly CurrencyFormatService service;

        public CurrencyFormatServiceTests()
        {
            service = new CurrencyFormatService(logger, new CurrencyKeyStorage());
        }

        private string Usd(string amount)
        {
            return service.Format(decimal.Parse(amount, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, "USD");
        }

        [Fact]
        public void FormatsMoneyInTheCurrencysPattern()
        {
            // USD puts its sign before the number and EUR after it; thousands are split by spaces
            // and a fraction gets two decimals.
            Assert.Equal("$\u200E 1 234.50", Usd("1234.5"));
            Assert.Equal(" 1 234.50\u200E €", service.Format(1234.5m, CultureInfo.InvariantCulture, "EUR"));
        }

        /// <summary>
        /// The rows show that below 100 000 a fraction keeps two decimals, and 0.004 shows as 0.
        /// 99999.999 rounds up to 100 000, where decimals go. From 1 234 567 the amount is shown in
        /// rounded thousands with k, higher up in millions with M, and 99 999M+ caps it. A minus
        /// goes before the sign.
        /// </summary>
        [Theory]
        [InlineData("5", "$\u200E 5")]
        [InlineData("5.5", "$\u200E 5.50")]
        [InlineData("0.004", "$\u200E 0")]
        [InlineData("99999.99", "$\u200E 99 999.99")]
        [InlineData("99999.999", "$\u200E 100 000")]
        [InlineData("123456.78", "$\u200E 123 457")]
        [InlineData("999999.4", "$\u200E 999 999")]
        [InlineData("1234567", "$\u200E 1 235k")]
        [InlineData("99999499", "$\u200E 99 999k")]
        // One leading space like every other size; fails while CurrencyFormatService.cs:156 reads " # ##0.#".
        [InlineData("123400000", "$\u200E 123.4M")]
        [InlineData("1234567890", "$\u200E 1 235M")]
        [InlineData("99999500000", "$\u200E 99 999M+")]
        [InlineData("-1234", "-$\u200E 1 234")]
        public void ShortensLargeAmounts(string amount, string text)
        {
            Assert.Equal(text, Usd(amount));
        }

        [Theory]
        [InlineData("EUR", " 5\u200E €")]
        [InlineData("AMD", "Դրամ\u200E\u200E 5")]
        // Unknown currency: no sign, default pattern.
        [InlineData("XYZ", " 5\u200E ")]
        // The sign is found upper-cased, the pattern is not.
        [InlineData("usd", " 5\u200E $")]
        public void SignAndPatternPerCurrency(string currencyId, string text)
        {
            Assert.Equal(text, service.Format(5m, CultureInfo.InvariantCulture, currencyId));
        }

        [Fact]
        public void FormatVariants()
        {
            // Only a positive amount gets a plus; zero gets no sign.
            Assert.Equal("+$\u200E 5", service.FormatMoneyWithSign(5m, CultureInfo.InvariantCulture, "USD"));
            Assert.Equal("$\u200E 0", service.FormatMoneyWithSign(0m, CultureInfo.InvariantCulture, "USD"));
            Assert.Equal("-$\u200E 5", service.FormatMoneyWithSign(-5m, CultureInfo.InvariantCulture, "USD"));
            // Without a currency no decimals are shown: 2.5 gives 2, and -1234.4 gives 1 234 after
            // the minus.
            Assert.Equal(" 2", service.FormatMoneyWithoutCurrency(2.5m, CultureInfo.InvariantCulture));
            Assert.Equal("- 1 234", service.FormatMoneyWithoutCurrency(-1234.4m, CultureInfo.InvariantCulture));
            // A culture name is accepted too, and de-DE puts a comma before the decimals.
            Assert.Equal(" 1 234,50\u200E €", service.Format(1234.5m, "de-DE", "EUR"));
            // An empty currency id throws ArgumentNullException, while GetSign(null) gives an
            // empty string.
            Assert.Throws<ArgumentNullException>(() => service.Format(5m, CultureInfo.InvariantCulture, ""));
            Assert.Equal(string.Empty, service.GetSign(null));
        }

        [Fact]
        public void SignPatchesReachOnlyUpperCaseKeys()
        {
            // GetSign upper-cases the id it is asked for but takes patch keys as given, so the USD
            // patch answers usd while the eur patch never matches EUR.
            service.SetSignPatches(new Dictionary<string, string> { { "USD", "US$" }, { "eur", "e" } });

            Assert.Equal("US$", service.GetSign("usd"));
            Assert.Equal("€", service.GetSign("EUR"));
        }

        [Fact]
        public void BrokenPatternIsLoggedAndShowsZero()
        {
            var broken = new CurrencyFormatService(logger, new BrokenPatternStorage());

            // A pattern that fails to format gives the text 0 and one logged error instead of
            // throwing.
            Assert.Equal("0", broken.Format(5m, CultureInfo.InvariantCulture, "USD"));
            Assert.Single(logger.Errors);
        }

        private class BrokenPatternStorage : ICurrencyKeyStorage
        {
            public Dictionary<string, string> SelectAllSigns() => new Dictionary<string, string> { { "USD", "$" } };
            public Dictionary<string, string> SelectAllFormats() => new Dictionary<string, string> { { "USD", "{2}" } };
            public HashSet<string> SelectAllIds() => new HashSet<string> { "USD" };
        }
    }

    public class CurrencyRateServiceTests
    {
        private readonly CurrencyRateService service = new CurrencyRateService(new FakeRates());

        [Fact]
        public void ConvertsToTheDefaultCurrencyThroughStoredRates()
        {
            Assert.Equal(200m, service.ConvertToDefault(100m, "EUR", "USD"));
        }

        /// <summary>
        /// 100 EUR to RUB goes through dollars: 200 USD, then 20 000 RUB. 100 RUB is 1 USD, so 0.5
        /// EUR.
        /// </summary>
        [Theory]
        [InlineData(100, "EUR", "RUB", "USD", 20000)]
        [InlineData(100, "USD", "EUR", "USD", 50)]
        [InlineData(100, "RUB", "EUR", "RUB", 0.5)]
        [InlineData(100, "EUR", "EUR", "USD", 100)]
        [InlineData(100, "RUB", "RUB", "RUB", 100)]
        // An unknown currency is taken as dollars on either side.
        [InlineData(100, "XYZ", "EUR", "USD", 50)]
        [InlineData(100, "EUR", "XYZ", "USD", 200)]
        public void ConvertsBetweenCurrencies(double amount, string from, string to, string defaultId, double result)
        {
            Assert.Equal((decimal)result, service.ConvertToAnotherCurrency((decimal)amount, from, to, defaultId));
        }

        // The built-in table holds units per dollar; a rupee is worth far less than a dollar.
        [Fact]
        public void TheBuiltInRupeeRateIsRupeesPerDollar()
        {
            var builtIn = new CurrencyRateService(new Evderen.Logic.Services.CurrencyValuesStorage());
            Assert.Equal(6.3m, Math.Round(builtIn.ConvertToDefault(1000m, "PKR", "USD"), 2));
        }

        /// <summary>
        /// When one side is in the default currency its amount is used: 10 from USD, 25 into USD.
        /// When neither is, the 10 EUR source is converted to 20.
        /// </summary>
        [Theory]
        [InlineData("USD", "EUR", 10)]
        [InlineData("EUR", "USD", 25)]
        [InlineData("EUR", "RUB", 20)]
        public void TransactionTakesTheSideInTheDefaultCurrency(string sourceId, string destinationId, double result)
        {
            Assert.Equal((decimal)result, service.DefaultAmountForTransaction(10m, sourceId, 25m, destinationId, "USD"));
        }
    }
}
