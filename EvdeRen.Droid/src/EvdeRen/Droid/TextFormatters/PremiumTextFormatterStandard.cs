/*
 * Builds the price captions for premium purchase buttons by finding a product in the store list by
 * its id name and putting its price into localized templates from Text.Current. IsForConfiguration
 * uses A/B test flags and sale state to decide whether this formatter applies.
 * FormatPremiumBtnInfo builds the period caption and sends sale and wallet ids to
 * GetSaleStrikePrice, which pairs the sale price with the price of a matching regular product.
 * FormatPremiumBtnPrice builds a per-month figure, and FormatPremiumStrikeText styles the struck
 * part of such a caption with text spans.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using EvdeRen.Data;
using EvdeRen.Droid.Classes.Premium.TextFormatters;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Purchases;
using Logic.HalloweenSale;
using Logic.SaleSpace;
using Xamarin.InAppBilling;

namespace EvdeRen.Droid.TextFormatters
{
    /// <summary>
    /// ParsePriceFromGpProduct and GetPriceFromProduct are called here without being defined, so
    /// they come from the base class, which also receives the amount parser, currency service and
    /// Android utils.
    /// </summary>
    public class PremiumTextFormatterStandard : BasePremiumTextFormatter, IPremiumTextFormatter
    {
        private const string Tag = nameof(PremiumTextFormatterStandard);
        private readonly ISaleManager saleManager;

        public PremiumTextFormatterStandard(IAbTestingService abTestingService,
            ICurrencyService currencyService,
            IAmountParser amountParser,
            IHalloweenSaleManager halloweenSaleManager,
                Utils.IAndroidUtils androidUtils, ISaleService saleService, ISaleManager saleManager)
            : base(amountParser, currencyService, androidUtils)
        {
            this.saleManager = saleManager;
            this.saleService = saleService;
            this.halloweenSaleManager = halloweenSaleManager;
            // currencyService is passed to the base and also kept in this class's own field, and
            // the price methods below read that field.
            this.currencyService = currencyService;
            this.abTestingService = abTestingService;
        }

        public bool IsForConfiguration
        {
            get
            {
                // True only when the new premium screen is on and new prices are off, and then
                // only if one of three holds: the wallet promo is enabled, the sale service wants
                // a sale shown, or neither the Halloween sale nor the other sale manager is
                // running. Example: new screen on, new prices off, no promo, no sale to show and
                // the Halloween sale on gives false.
                return abTestingService.ShowNewPremiumScreen() && !abTestingService.ShowNewPrices() &&
                       (IsWalletPromoEnabled() ||
                        saleService.NeedShowSale ||
                        (!halloweenSaleManager.IsSaleEnabled() && !saleManager.IsSaleEnabled()));
            }
        }

        public string FormatPremiumBtnInfo(ICollection<Product> products, Purchases.ProductId productId)
        {
            // An empty string comes back when no product's ProductId equals productId.GetName(),
            // and also for the five-day trial ids and any id not listed.
            var strPeriod = string.Empty;
            var product = products.FirstOrDefault(p => p.ProductId == productId.GetName());
            if (product == null)
            {
                return strPeriod;
            }

            // Regular plans put the parsed store price into the month, year or unlimited template.
            // Sale and wallet ids go to GetSaleStrikePrice, which needs the whole product list to
            // find the regular price to show beside the sale one.
            switch (productId)
            {
                case Purchases.ProductId.Premium1Month:
                case Purchases.ProductId.Premium1MonthRenewable:
                    strPeriod = string.Format(Text.Current.PriceForMonth, ParsePriceFromGpProduct(product));
                    break;
                case Purchases.ProductId.Premium1Year:
                    strPeriod = string.Format(Text.Current.PriceForYear, ParsePriceFromGpProduct(product));
                    break;
                case Purchases.ProductId.PremiumLifetime:
                    strPeriod = string.Format(Text.Current.PriceForUnlim, ParsePriceFromGpProduct(product));
                    break;
                case Purchases.ProductId.PremiumWalletPromo:
                case Purchases.ProductId.PremiumWalletPromo1Year:
                case Purchases.ProductId.PremiumForSale:
                case Purchases.ProductId.PremiumWalletForSale:
                case Purchases.ProductId.PremiumHalloweenMonthWallet:
                case Purchases.ProductId.PremiumHalloweenYearWallet:
                case Purchases.ProductId.PremiumForSaleRenewable:
                    strPeriod = GetSaleStrikePrice(productId, products);
                    break;
                case Purchases.ProductId.Premium1Month5Days:
                case Purchases.ProductId.Premium1Year5Days:
                    strPeriod = string.Empty;
                    break;
                default:
                    strPeriod = string.Empty;
                    break;
            }

            return strPeriod;
        }

        public string FormatPremiumBtnPrice(ICollection<Product> products, Purchases.ProductId productId)
        {
            var strPeriod = string.Empty;
            var product = products.FirstOrDefault(p => p.ProductId == productId.GetName());
            if (product == null)
            {
                return strPeriod;
            }

            switch (productId)
            {
                case Purchases.ProductId.Premium1Month:
                case Purchases.ProductId.PremiumForSale:
                case Purchases.ProductId.Premium1MonthRenewable:
                case Purchases.ProductId.PremiumForSaleRenewable:
                    // Monthly ids show the store price rounded to a whole unit, with halves
                    // rounded away from zero (2.5 becomes 3), followed by the per-month label.
                    var price1Month = System.Math.Round(GetPriceFromProduct(product), System.MidpointRounding.AwayFromZero);
                    strPeriod = $"{currencyService.FormatMoney(price1Month, product.Price_Currency_Code)} {Text.Current.PeriodCatHelpMonth}";
                    break;
                case Purchases.ProductId.Premium1Year:
                case Purchases.ProductId.PremiumWalletForSale:
                    // Yearly ids show the yearly price divided by 12 and then rounded, so 59.99 /
                    // 12 = 4.999 is shown as 5 per month.
                    var price1Year = System.Math.Round(GetPriceFromProduct(product) / 12, System.MidpointRounding.AwayFromZero);
                    strPeriod = $"{currencyService.FormatMoney(price1Year, product.Price_Currency_Code)} {Text.Current.PeriodCatHelpMonth}";
                    break;
                case Purchases.ProductId.PremiumLifetime:
                case Purchases.ProductId.PremiumWalletPromo:
                case Purchases.ProductId.PremiumWalletPromo1Year:
                case Purchases.ProductId.PremiumHalloweenMonthWallet:
                case Purchases.ProductId.PremiumHalloweenYearWallet:
                    // These ids show a zero amount in the product's currency with the per-month
                    // label, whatever the store price is.
                    strPeriod = $"{currencyService.FormatMoney(0, product.Price_Currency_Code)} {Text.Current.PeriodCatHelpMonth}";
                    break;
                case Purchases.ProductId.Premium1Month5Days:
                case Purchases.ProductId.Premium1Year5Days:
                    // Trial ids get the try-for-free text only when purchases are renewable;
                    // otherwise the result stays an empty string.
                    if (abTestingService.IsPurchasesRenewable())
                    {
                        strPeriod = Text.Current.TryForFree;
                    }
                    break;
                default:
                    strPeriod = string.Empty;
                    break;
            }

            return strPeriod;
        }

        public void FormatPremiumStrikeText(Context context, ISpannable spannable, string text, int startStrikeIndex, int endStrikeIndex)
        {
            // Both ends of each span are exclusive, so text inserted at a span's edge does not
            // take its style. The struck range gets the secondary colour at 80% size, and the
            // remainder after endStrikeIndex gets the primary inverse colour.
            var flag = SpanTypes.ExclusiveExclusive;
            spannable.SetSpan(
                new ForegroundColorSpan(context.Resources.GetColor(Resource.Color.text_secondary_opposite)), startStrikeIndex, endStrikeIndex,
                flag);
            spannable.SetSpan(new RelativeSizeSpan(0.8f), startStrikeIndex, endStrikeIndex, flag);
            spannable.SetSpan(
                new ForegroundColorSpan(context.Resources.GetColor(Resource.Color.text_primary_inverse)), endStrikeIndex,
                text.Length - 1, flag);
        }

        private readonly IAbTestingService abTestingService;
        private readonly ICurrencyService currencyService;
        private readonly IHalloweenSaleManager halloweenSaleManager;
        private readonly ISaleService saleService;

        /// <summary>
        /// Maps a sale id to the regular product whose price is shown beside it and to the period
        /// template. The sale id maps to monthly, the wallet sale to yearly, and wallet promo and
        /// Halloween ids to lifetime; any other id, including the renewable sale id, falls back to
        /// monthly.
        /// </summary>
        private string GetSaleStrikePrice(Purchases.ProductId currentProductId, ICollection<Product> products)
        {
            var product =
                products.FirstOrDefault(p => p.ProductId == currentProductId.GetName());
            if (product == null)
            {
                return string.Empty;
            }

            Purchases.ProductId originalProductId;
            string period;
            switch (currentProductId)
            {
                case Purchases.ProductId.PremiumForSale:
                    originalProductId = Purchases.ProductId.Premium1Month;
                    period = Text.Current.PriceForMonth;
                    break;
                case Purchases.ProductId.PremiumWalletForSale:
                    originalProductId = Purchases.ProductId.Premium1Year;
                    period = Text.Current.PriceForYear;
                    break;
                case Purchases.ProductId.PremiumWalletPromo:
                case Purchases.ProductId.PremiumWalletPromo1Year:
                case Purchases.ProductId.PremiumHalloweenMonthWallet:
                case Purchases.ProductId.PremiumHalloweenYearWallet:
                    originalProductId = Purchases.ProductId.PremiumLifetime;
                    period = Text.Current.PriceForUnlim;
                    break;
                default:
                    originalProductId = Purchases.ProductId.Premium1Month;
                    period = Text.Current.PriceForMonth;
                    break;
            }

            var salePrice = ParsePriceFromGpProduct(product);
            var oldPrice = ParsePriceFromGpProduct(products.FirstOrDefault(p => p.ProductId == originalProductId.GetName()));
            // Both prices are joined as "&old&sale", and that string fills the period template's
            // placeholder; with an old price of 10 and a sale price of 5 the argument is "&10&5".
            var templatePriceText = string.Format("&{0}&{1}", oldPrice, salePrice);
            return string.Format(period, templatePriceText);
        }
    }
}
