/*
 * Works out promo and sale state for the premium screen and supplies its texts, images, layout,
 * prices and store product ids. One promo depends only on whether the package in WalletPackageName
 * is installed. The Halloween sale, the regular sale and the NeedShowSale flag from the sale
 * service give the other states. Which state is active decides which tag text, button image,
 * layout and product id are used. Price texts come from store Product objects, parsed with
 * AmountPattern and formatted by the currency service. The constructor picks one in-app provider
 * and one text formatter, and the product id and price text methods depend on that choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid.Premium.InAppProviders;
using EvdeRen.Droid.Referral;
using EvdeRen.Droid.TextFormatters;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Purchases;
using Logic.HalloweenSale;
using Logic.SaleSpace;
using Xamarin.InAppBilling;

namespace EvdeRen.Droid.Promo
{
	public class PromoManager : IPromoManager
	{
		/// <summary>
		/// The package name that is checked for; if it is installed, the wallet promo counts as
		/// active.
		/// </summary>
		private const string WalletPackageName = "ru.cardsmobile.mw3";

        private readonly IInstallReferrer installReferrer;
        private readonly IAnalyticsService analyitcsService;
        private readonly ICurrencyService currencyService;
        private readonly IAndroidUtils androidUtils;
        private readonly ISaleService saleService;
        private readonly IAmountParser amountParser;
        private readonly IAbTestingService abTestingService;
        private readonly IHalloweenSaleManager halloweenSaleManager;
        /// <summary>
        /// Every registered provider and formatter is injected, and ReinitFormatters picks from
        /// these collections.
        /// </summary>
        private readonly IEnumerable<IInAppProvider> inAppProviders;
		private readonly IEnumerable<IPremiumTextFormatter> textFormatters;
        
        /// <summary>
        /// Set by ReinitFormatters and replaced on each later call to it.
        /// </summary>
        private IInAppProvider inAppProvider;
        private IPremiumTextFormatter premiumTextFormmatter;
        private readonly ISaleManager saleManager;

        /// <summary>
        /// ReinitFormatters runs last, after the injected collections are stored, because it reads
        /// them.
        /// </summary>
        public PromoManager(IInstallReferrer installReferrer,IAnalyticsService analyitcsService,ICurrencyService currencyService, IAndroidUtils androidUtils, ISaleService saleService,
            IEnumerable<IInAppProvider> inAppProviders, IEnumerable<IPremiumTextFormatter> textFormatters, IAmountParser amountParser, IAbTestingService abTestingService, IHalloweenSaleManager halloweenSaleManager, ISaleManager saleManager)
        {
            this.saleManager = saleManager;
            this.textFormatters = textFormatters;
            this.inAppProviders = inAppProviders;
            this.halloweenSaleManager = halloweenSaleManager;
            this.abTestingService = abTestingService;
            this.amountParser = amountParser;
            this.saleService = saleService;
            this.androidUtils = androidUtils;
            this.currencyService = currencyService;
            this.analyitcsService = analyitcsService;
            this.installReferrer = installReferrer;
			this.saleService = saleService;
            ReinitFormatters();
        }

        /// <summary>
        /// True only when neither sale manager reports a sale, NeedShowSale is false and the wallet
        /// promo app is not installed.
        /// </summary>
        public bool AnnouncementEnabled => !saleManager.IsSaleEnabled() && !halloweenSaleManager.IsSaleEnabled() && !saleService.NeedShowSale && !IsWalletPromoEnabled();

		public string GetTitle ()
		{
            return saleService.NeedShowSale ? Text.Current.SaleTitle : Text.Current.PremiumVersion;
		}

        public float GetTitleTextSize()
        {
            // The sale title gets 20 and the normal premium title gets 24, presumably to fit the
            // longer text.
            return saleService.NeedShowSale ? 20 : 24;
        }

		/// <summary>
		/// The private overload uses the application context, so AnnouncementEnabled can check for
		/// the app without getting a Context.
		/// </summary>
		private bool IsWalletPromoEnabled ()
		{
			return androidUtils.IsAppInstalled (CKApp.App.ApplicationContext, WalletPackageName);
		}

		public bool IsWalletPromoEnabled (Context context)
		{
			return androidUtils.IsAppInstalled (context, WalletPackageName);
		}

		/// <summary>
		/// The pitch page is returned only for the wallet promo. The A/B test chooses between the
		/// two balance images, and pitchPage is null whenever the method returns false.
		/// </summary>
		public bool TryGetPitchPage (Context context, out PitchPage pitchPage)
		{
			if (IsWalletPromoEnabled (context)) {
				pitchPage = new PitchPage {
					Text = Text.Current.WalletPremiumScreenText,
                    ImageDrawableId = abTestingService.ShowNewPremiumScreen() ? Resource.Drawable.premium_pitch_wallet_balance_1 : Resource.Drawable.premium_pitch_wallet_balance
				};
				return true;
			}
			pitchPage = null;
			return false;
		}

		public bool IsPromoActive (Context context)
		{
			return IsWalletPromoEnabled (context);
		}

		public int GetOneYearBtnImage (Context context)
		{
            return IsWalletPromoEnabled (context)
                ? Resource.Drawable.premium_btn_one_year_wallet
                : Resource.Drawable.premium_btn_one_year;
        }

		/// <summary>
		/// With the wallet promo active, the unlimited button shows the one-year image; otherwise
		/// it shows the unlimited image.
		/// </summary>
		public int GetUnlimitedBtnImage (Context context)
		{
            return IsWalletPromoEnabled (context)
                ? Resource.Drawable.premium_btn_one_year
                : Resource.Drawable.premium_btn_unlimited;
        }

        public string GetSnippet6Message (Context context)
		{
			return IsWalletPromoEnabled (context)
                ? Text.Current.WalletSnippetMessage6
                : Text.Current.SnippetMessage6;
		}

        /// <summary>
        /// Maps a product id to its base product: each sale variant maps to its plain counterpart,
        /// OneWeekSale maps to Unlimited, and any other id maps to OneMonth.
        /// </summary>
        private ProductId GetDefaultProductId(ProductId productId)
        {
            switch (productId)
            {
                case ProductId.OneMonth:
                case ProductId.OneMonthSale:
                    return ProductId.OneMonth;
                case ProductId.OneYear:
                case ProductId.OneYearSale:
                    return ProductId.OneYear;
                case ProductId.Unlimited:
                case ProductId.UnlimitedSale:
                case ProductId.OneWeekSale:
                    return ProductId.Unlimited;
                default:
                    return ProductId.OneMonth;
            }
        }

        public string GetWalletPremiumScreenTextBottom (Context context)
		{
            return IsWalletPromoEnabled (context)
                ? Text.Current.WalletPremiumScreenTextBottom
                : Text.Current.AdvantageOfPremiumV2;
        }

        /// <summary>
        /// The raw store string is used whenever the parsed amount is not above 0.001 in magnitude
        /// (decimal with low bits 1 and scale 3). For example, a parse result of 0 shows
        /// product.Price exactly as the store gives it.
        /// </summary>
        private string ParsePriceFromGpProduct(Product product)
        {
            var price = GetPriceFromProduct(product);
            var formattedPrice = currencyService.FormatMoney(price, product.Price_Currency_Code);
            return Math.Abs(price) > new decimal(1, 0, 0, false, 3) ? formattedPrice : product.Price;  
        }

        /// <summary>
        /// Finds the first numeric run in the store price string and parses it with the maximum
        /// currency accuracy. If nothing matches, an empty string is passed to the parser.
        /// </summary>
        public decimal GetPriceFromProduct(Product product)
        {
            var match = Regex.Match(product.Price, AmountPattern);
            var priceString = match.Success ? match.Value : string.Empty;

            return amountParser.ParseAmountString(priceString, Constants.MaxCurrencyAccuracy);
        }

        /// <summary>
        /// Writes the product's formatted price into the view; if no product matches the id, the
        /// view is left unchanged.
        /// </summary>
        public void SetPriceText(TextView textView, IList<Product> products, ProductId productId)
        {
            var product = products.FirstOrDefault(p => p.ProductId == productId.GetName());
            if (product == null)
            {
                return;
            }

            textView.Text = ParsePriceFromGpProduct(product);
            
            // try set sale strikethrough price
            if (IsWalletPromoEnabled(textView.Context))
            {
                // The default product is the base product from GetDefaultProductId, found in the
                // same list.
                var defaultProduct = products.First(p => p.ProductId == GetDefaultProductId(productId).GetName());
                if (defaultProduct == null)
                {
                    return;
                }
                // The two-line strikethrough layout is used only when the wallet promo is active,
                // the shown product is not the base product, and the base product is Unlimited.
                // Under the wallet promo, for example, UnlimitedSale is shown against Unlimited.
                if (product.ProductId != defaultProduct.ProductId
                    && defaultProduct.ProductId == ProductId.Unlimited.GetName())
                {
                   var oldPrice = ParsePriceFromGpProduct(defaultProduct); 
                   var newPrice = ParsePriceFromGpProduct(product); 
                   // The <br> puts the old price on the first line and the new price on the
                   // second. Because the text starts with oldPrice, the spans below cover exactly
                   // the characters from 0 to oldPrice.Length.
                   var strikeHtml = string.Format("{0}<br>{1}", oldPrice, newPrice);
                   textView.SetText(Html.FromHtml(strikeHtml), TextView.BufferType.Spannable);
                   var spannable = (ISpannable) textView.TextFormatted;
                   // The old price gets three spans: struck through, red and 70% of the size.
                   spannable.SetSpan(new StrikethroughSpan(), 0, oldPrice.Length, SpanTypes.ExclusiveExclusive);
                   spannable.SetSpan(new ForegroundColorSpan(textView.Context.Resources.GetColor(Resource.Color.btn_red)), 0, oldPrice.Length, SpanTypes.ExclusiveExclusive);
                   spannable.SetSpan(new RelativeSizeSpan(0.7f), 0, oldPrice.Length, SpanTypes.ExclusiveExclusive);
                    
                }
            }
        }

        /// <summary>
        /// Writes a per-month price, using the lowercased month word from the localized texts. Ids
        /// outside the listed cases, and products that are not found, leave the text unchanged.
        /// </summary>
        public void SetInfoText (TextView textView, IList<Product> products, ProductId productId)
		{
		    var product = products.FirstOrDefault(p => p.ProductId == productId.GetName());
		    if (product == null)
		    {
                return;
            }

            switch (productId)
            {
                case ProductId.OneMonth:
                case ProductId.OneMonthSale:
                    textView.Text = string.Format("{0} / {1}", ParsePriceFromGpProduct(product), Text.Current.Month.ToLower());
                    break;
                case ProductId.OneYear:
                case ProductId.OneYearSale:
                    // The yearly price is spread over 12 months; for example, 1200 becomes 100 per
                    // month.
                    var price = GetPriceFromProduct(product);
                    var monhtlyPrice = price / 12;
                    textView.Text = string.Format("{0} / {1}", currencyService.FormatMoney(monhtlyPrice, product.Price_Currency_Code), Text.Current.Month.ToLower());
                    break;
                case ProductId.Unlimited:
                case ProductId.UnlimitedSale:
                case ProductId.OneWeekSale:
                    // Lifetime products always show a zero monthly cost in the product's currency.
                    textView.Text = string.Format("{0} / {1}", currencyService.FormatMoney(0, product.Price_Currency_Code), Text.Current.Month.ToLower());
                    break;
            }
		}

        public string GetPriceText(ICollection<Product> products, ProductId productId)
        {
            return premiumTextFormmatter.FormatPremiumBtnPrice(products, productId);
        }

        public string GetInfoText(ICollection<Product> products, ProductId productId)
        {
            return premiumTextFormmatter.FormatPremiumBtnInfo(products, productId);
        }

        /// <summary>
        /// Checked in priority order: wallet promo (the localized wallet word plus "-50%"), then
        /// Halloween sale, then regular sale, then the default "profitably" text.
        /// </summary>
        public string GetUnlimitedTagText(Context context)
        {
            return IsWalletPromoEnabled(context) ? string.Format("{0} {1}", Text.Current.Wallet, "-50%") : IsHalloweenSaleEnabled(context) ? Text.Current.DiscountAndDesign : IsRegularSaleEnabled(context) ? Text.Current.SuperDiscount : Text.Current.Profitably;
        }

        public string GetOneMonthTagText(Context context)
        {
            // During either sale the tag is an empty string instead of the "popular" label.
            return IsHalloweenSaleEnabled(context) || IsRegularSaleEnabled(context) ? string.Empty : Text.Current.Popular;
        }

        /// <summary>
        /// The sale counts only when the sale service's own NeedShowSale is false and the wallet
        /// promo is not active; the two sale checks exclude those states in the same way.
        /// </summary>
        public bool IsHalloweenSaleEnabled(Context context)
        {
            return halloweenSaleManager.IsSaleEnabled() && !saleService.NeedShowSale && !IsWalletPromoEnabled(context);
        }

        public bool IsRegularSaleEnabled(Context context)
        {
            return saleManager.IsSaleEnabled() && !saleService.NeedShowSale && !IsWalletPromoEnabled(context);
        }

        /// <summary>
        /// The Halloween layout takes precedence over the regular sale layout. When neither sale
        /// applies, the plain pitch page is used.
        /// </summary>
        public int GetNewPremiumLayoutId(Context context)
        {
            return IsHalloweenSaleEnabled(context) ? Resource.Layout.premium_new_pitch_page_halloween_sale : IsRegularSaleEnabled(context) ? Resource.Layout.premium_new_pitch_page_sale : Resource.Layout.premium_new_pitch_page;
        }

	    /// <summary>
	    /// Matches one or more runs of digits, each followed by a space, apostrophe, comma or dot,
	    /// and then exactly two digits. In "1 299,00", for example, it matches the whole amount,
	    /// but a price with no two-digit fraction does not match.
	    /// </summary>
	    public static string AmountPattern = "([0-9]+(\\s|\\'|\\,|\\.))+[0-9]{2}";

	    /// <summary>
	    /// Each call picks the first provider and the first formatter whose IsForConfiguration is
	    /// true, and First throws if none qualifies. The constructor calls it, so GetPriceText,
	    /// GetInfoText, FormatPremiumStrikeText and GetInappProductId have a selection from the
	    /// start.
	    /// </summary>
	    public void ReinitFormatters()
	    {
            inAppProvider = ResolveInappProvider();
            premiumTextFormmatter = ResolveTextFormatter();
	    }

        /// <summary>
        /// Maps the logical button product to the one actually bought through the selected
        /// provider. NeedShowSale switches month and year to their sale ids, and Unlimited becomes
        /// OneWeekSale under that flag. The wallet promo overrides this for Unlimited and buys
        /// UnlimitedSale.
        /// </summary>
        public ProductId GetInappProductId(Context context, ProductId productId)
        {
            switch (productId)
            {
                case ProductId.OneMonth:
                    return saleService.NeedShowSale ? inAppProvider.GetInappProductId(ProductId.OneMonthSale) : inAppProvider.GetInappProductId(ProductId.OneMonth);
                case ProductId.OneYear:
                    return saleService.NeedShowSale ? inAppProvider.GetInappProductId(ProductId.OneYearSale) : inAppProvider.GetInappProductId(ProductId.OneYear);
                case ProductId.Unlimited:
                    return IsWalletPromoEnabled(context) ? inAppProvider.GetInappProductId(ProductId.UnlimitedSale) : saleService.NeedShowSale ? inAppProvider.GetInappProductId(ProductId.OneWeekSale) : inAppProvider.GetInappProductId(ProductId.Unlimited);
                case ProductId.UnlimitedSale:
                    return inAppProvider.GetInappProductId(ProductId.UnlimitedSale);
                default:
                    return inAppProvider.GetInappProductId(ProductId.OneMonth);
            }
        }

        /// <summary>
        /// Logs only while the wallet promo is active. The four click events are renamed to their
        /// wallet variants, and any other event is logged under its own value.
        /// </summary>
        public void LogPromoEvent(Context context, AnalyticEventEnum analyticEvent)
        {
            if (IsWalletPromoEnabled(context))
            {
                var appsflyerEvent = analyticEvent;
                switch (analyticEvent)
                {
                        case AnalyticEventEnum.GoProWalletClick:
                        appsflyerEvent = AnalyticEventEnum.GoProEventWalletClick;
                        break;
                        case AnalyticEventEnum.ClickGetOneMonth:
                        appsflyerEvent = AnalyticEventEnum.ClickGetOneMonthWalletEvent;
                        break;
                        case AnalyticEventEnum.ClickGetOneYear:
                        appsflyerEvent = AnalyticEventEnum.ClickGetOneYearWalletEvent;
                        break;
                        case AnalyticEventEnum.ClickGetUnlimited:
                        appsflyerEvent = AnalyticEventEnum.ClickGetUnlimitedWalletEvent;
                        break;
                }
                analyitcsService.LogEvent(appsflyerEvent);
            }
        }

        /// <summary>
        /// Logs purchases only while the wallet promo is active. Only the OneMonth, OneYear and
        /// UnlimitedSale names produce an event; UnlimitedSale is the id that GetInappProductId
        /// returns for Unlimited under the wallet promo.
        /// </summary>
        public void LogPromoEvent(Context context, string productId)
        {
            if (IsWalletPromoEnabled(context))
            {
                if (productId == ProductId.OneMonth.GetName())
                {
                    analyitcsService.LogEvent(AnalyticEventEnum.GoProPurchasedOneMonthWalletEventFirebase);
                }
                else if (productId == ProductId.OneYear.GetName())
                {
                    analyitcsService.LogEvent(AnalyticEventEnum.GoProPurchasedOneYearWalletEventFirebase);
                }
                else if (productId == ProductId.UnlimitedSale.GetName())
                {
                    analyitcsService.LogEvent(AnalyticEventEnum.GoProPurchasedUnlimitedWalletEventFirebase);
                }
            }
        }

        private IInAppProvider ResolveInappProvider()
        {
            return inAppProviders.First(p => p.IsForConfiguration);
        }

	    private IPremiumTextFormatter ResolveTextFormatter()
	    {
            return textFormatters.First(f => f.IsForConfiguration);
	    }

        public void FormatPremiumStrikeText(Context context, ISpannable spannable, string text, int startStrikeIndex, int endStrikeIndex)
        {
            premiumTextFormmatter.FormatPremiumStrikeText(context, spannable, text, startStrikeIndex, endStrikeIndex);
        }
	}
}
