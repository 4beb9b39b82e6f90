/*
 * Keeps the default currency code in settings, converts amounts through the rate service and
 * formats them through the format service. The constructor first hands over sign replacements,
 * then picks a default code if settings hold none: the system ISO code when the format service
 * knows a sign for it, otherwise USD. Every conversion passes the current default code along, and
 * formatting falls back to it when no currency is given. AmountDescription picks which category
 * amounts to show and whether a limit is shown at all.
 */
using System.Collections.Generic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Currencies;
using Android.OS;

namespace EvdeRen.Logic.Services
{
    public class CurrencyService : ICurrencyService
    {
        /// <summary>
        /// Used when the system currency is missing or has no known sign.
        /// </summary>
        private const string defaultCurrencyCodeForNotAvailable = "USD";

        private readonly ISettingsService settingsService;
        /// <summary>
        /// Replacement signs passed to the format service; KRW and KZT use a fallback character
        /// when Build.VERSION.SdkInt is below the threshold shown.
        /// </summary>
        readonly Dictionary<string, string> patches = new Dictionary<string, string>
        {
            {"RUB", "₽"},
            {"KRW", (int)Build.VERSION.SdkInt < 9 ? "W" : "₩"},
            {"KZT", (int)Build.VERSION.SdkInt < 15 ? "〒": "₸"}
        };

        readonly ICurrencyFormatService currencyFormatService;
        readonly ICurrencyRateService currencyRateService;

        public CurrencyService(
            ISettingsService settingsService,
            ICurrencyFormatService currencyFormatService,
            ICurrencyRateService currencyRateService)
        {
            this.settingsService = settingsService;
            this.currencyFormatService = currencyFormatService;
            this.currencyRateService = currencyRateService;
            // Registered before the GetSign check below, so that check runs with the patches in
            // place.
            this.currencyFormatService.SetSignPatches(patches);

            // Only runs when settings hold no code, so an existing choice is kept.
            if (DefaultCurrencyCode == null)
            {
                var systemIsoCode = settingsService.SystemCurrencyIsoCode;
                if (!string.IsNullOrEmpty(systemIsoCode) && !string.IsNullOrEmpty(currencyFormatService.GetSign(systemIsoCode)))
                {
                    DefaultCurrencyCode = systemIsoCode;
                }
                else
                {
                    DefaultCurrencyCode = defaultCurrencyCodeForNotAvailable;
                }
            }
        }

        #region public
        /// <summary>
        /// Not cached: each read and write goes straight to settings, so other services see a
        /// change at once.
        /// </summary>
        public string DefaultCurrencyCode
        {
            get
            {
                return settingsService.CurrencyId;
            }
            set
            {
                settingsService.CurrencyId = value;
            }
        }

        public string AmountDescription(Category category, AmountDescriptionMode displayMode)
        {
            // For account-type categories with a non-zero limit the two amounts swap roles: the
            // periodized limit is shown as the amount and Amount as the limit.
            var realAmount = category.IsAccountType && category.LimitAmount != 0 ? category.PeriodizedLimitAmount : category.Amount;
            var limitAmount = category.IsAccountType && category.LimitAmount != 0 ? category.Amount : category.PeriodizedLimitAmount;

            // && binds tighter than ||, so the limit is hidden when LimitAmount is 0, or when the
            // category is not an account and budgeting values are turned off for the main screen.
            // For example, a non-account category with limit 100 shows nothing while the setting
            // is off.
            bool limitAmountNullOrNotNeeded = (category.LimitAmount == 0 || !settingsService.ShowBudgettingValuesInMainScreen) && !category.IsAccountType || category.LimitAmount == 0;
            switch (displayMode)
            {
                case AmountDescriptionMode.AmountOnly:
                    return FormatMoney(realAmount, category.CurrencyId);
                case AmountDescriptionMode.LimitAmountOnly:
                    return limitAmountNullOrNotNeeded ? string.Empty : FormatMoneyWithoutCurrency(limitAmount);
            }
            // Modes other than the two handled ones throw.
            throw new System.NotImplementedException();
        }

        public string GetSymbol(string currencyCode)
        {
            return currencyFormatService.GetSign(currencyCode);
        }

        public decimal ConvertToDefault(decimal amount, string currencyId)
        {
            return currencyRateService.ConvertToDefault(amount, currencyId, DefaultCurrencyCode);
        }

        public decimal ConvertToAnotherCurrency(decimal amount, string sourceCurrencyId, string destinationCurrencyId)
        {
            return currencyRateService.ConvertToAnotherCurrency(amount, sourceCurrencyId, destinationCurrencyId, DefaultCurrencyCode);
        }

        public decimal DefaultAmountForTransaction(decimal srcAmount, string srcCurrencyId, decimal dstAmount, string dstCurrencyId)
        {
            return currencyRateService.DefaultAmountForTransaction(srcAmount, srcCurrencyId, dstAmount, dstCurrencyId, DefaultCurrencyCode);
        }

        public string FormatMoney(decimal amount, string currencyId = null)
        {
            // Always formats with the "en-US" culture, while the two methods below use the current
            // number format.
            return currencyFormatService.Format(amount, "en-US", currencyId ?? this.DefaultCurrencyCode);
        }

        public string FormatMoneyWithSign(decimal amount, string currencyId = null)
        {
            return currencyFormatService.FormatMoneyWithSign(amount, Text.CurrentNumberFormat, currencyId ?? this.DefaultCurrencyCode);
        }

        public string FormatMoneyWithoutCurrency(decimal amount)
        {
            return currencyFormatService.FormatMoneyWithoutCurrency(amount, Text.CurrentNumberFormat);
        }
        #endregion
    }
}
