// Stand-in of Android (Mono.Android): java.util.Currency of a locale's country.
using System.Globalization;

namespace Java.Util
{
    public sealed class Currency : Java.Lang.Object
    {
        private Currency(string currencyCode)
        {
            CurrencyCode = currencyCode;
        }

        public string CurrencyCode { get; }

        public static Currency GetInstance(Locale locale)
        {
            return new Currency(new RegionInfo(locale.Culture.Name).ISOCurrencySymbol);
        }
    }
}
