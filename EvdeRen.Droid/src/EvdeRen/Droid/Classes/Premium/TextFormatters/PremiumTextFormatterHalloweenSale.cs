/*
 * Builds premium button price texts and their styling for the Halloween sale, behind the same
 * four-part gate as the Halloween in-app provider. FormatPremiumBtnPrice finds the store product
 * named by the id and gives one formatted price for full-price ids. For discounted ids it
 * delegates to GetSaleStrikePrice, which joins the original and discounted prices with '&'
 * markers. FormatPremiumStrikeText colors and shrinks the range a caller marks between two
 * indices.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using EvdeRen.Data;
using EvdeRen.Droid.TextFormatters;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Purchases;
using Logic.HalloweenSale;
using Xamarin.InAppBilling;

namespace EvdeRen.Droid.Classes.Premium.TextFormatters
{
    public class PremiumTextFormatterHalloweenSale : BasePremiumTextFormatter, IPremiumTextFormatter
    {
	    private readonly IHalloweenSaleManager halloweenSaleManager;
	    private readonly ICurrencyService currencyService;
		private readonly IAbTestingService abTestingService;
		private readonly ISaleService saleService;

		public PremiumTextFormatterHalloweenSale(
			IAbTestingService abTestingService,
		    ICurrencyService currencyService,
		    IAmountParser amountParser,
		    IHalloweenSaleManager halloweenSaleManager,
			ISaleService saleService,
			IAndroidUtils androidUtils) : base(amountParser, currencyService, androidUtils)
        {
			this.saleService = saleService;
			this.abTestingService = abTestingService;
			this.currencyService = currencyService;
			this.halloweenSaleManager = halloweenSaleManager;
        }

        public bool IsForConfiguration
        {
            get
            {
                // Every condition must hold; evaluation stops at the first false one.
                return abTestingService.ShowNewPremiumScreen() &&
                       !IsWalletPromoEnabled()
                       && !saleService.NeedShowSale
                       && halloweenSaleManager.IsSaleEnabled();
            }
        }

        public string FormatPremiumBtnInfo(ICollection<Product> products, ProductId productId)
        {
            // Returns an empty string for every product.
            return string.Empty;
        }

        public string FormatPremiumBtnPrice(ICollection<Product> products, ProductId productId)
        {
			var text = string.Empty;
			var product = products.FirstOrDefault(p => p.ProductId == productId.GetName());
			// A product missing from the store list yields an empty string before any formatting.
			if (product == null)
			{
				return text;
			}

            switch (productId)
            {
	            // pm50RenewMonthlySale gets a plain monthly price here, while the regular-sale
	            // formatter sends it down the strike-price path.
	            case ProductId.pm50RenewMonthly:
	            case ProductId.pm50RenewMonthlySale:
	            case ProductId.pmSubscription50:
		            text = string.Format(Text.Current.PriceForMonth, ParsePriceFromGpProduct(product));
		            break;
	            case ProductId.pmDiscountedSubscription50Not1m:
		            text = GetSaleStrikePrice(productId, products);
		            break;
	            case ProductId.pm500RenewYearly:
	            case ProductId.pm500RenewYearlySale:
	            case ProductId.pmSubscription500:
		            text = string.Format(Text.Current.PriceForYear, ParsePriceFromGpProduct(product));
		            break;
	            case ProductId.pmDiscountedSubscription500Not1m:
		            text = GetSaleStrikePrice(productId, products);
		            break;
	            case ProductId.pmSubscriptionUnlimited:
		            text = string.Format(Text.Current.PriceForUnlim, ParsePriceFromGpProduct(product));
		            break;
	            case ProductId.pmDiscountedSubscriptionUnlimited99Not1m:
	            case ProductId.pmDiscountedSubscriptionUnlimited99SecondYear:
			    case ProductId.pmDiscountedSubscriptionUnlimited99Not3m:
	            case ProductId.pmDiscountedSubscriptionUnlimited99Not1y:
		            text = GetSaleStrikePrice(productId, products);
		            break;
			}

            // Ids matched by no case return the empty string set at the start.
            return text;
        }

	    private string GetSaleStrikePrice(ProductId currentProductId, ICollection<Product> products)
	    {
		    ProductId originalProductId;
		    string priceFormat;
		    // Repeats the caller's lookup and returns empty if the discounted product is absent.
		    var product = products.FirstOrDefault(p => p.ProductId == currentProductId.GetName());
		    if (product == null)
		    {
			    return string.Empty;
		    }

		    // Maps each discounted id to the full-price product it is shown against and to the
		    // format for its billing period; all four unlimited variants compare with
		    // pmSubscriptionUnlimited.
		    switch (currentProductId)
		    {
			    case ProductId.pmDiscountedSubscription50Not1m:
					originalProductId = ProductId.pmSubscription50;
				    priceFormat = Text.Current.PriceForMonth;
				    break;
				case ProductId.pmDiscountedSubscription500Not1m:
					originalProductId = ProductId.pmSubscription500;
				    priceFormat = Text.Current.PriceForYear;
				    break;
				case ProductId.pmDiscountedSubscriptionUnlimited99SecondYear:
				case ProductId.pmDiscountedSubscriptionUnlimited99Not3m:
				case ProductId.pmDiscountedSubscriptionUnlimited99Not1y:
				case ProductId.pmDiscountedSubscriptionUnlimited99Not1m:
					originalProductId = ProductId.pmSubscriptionUnlimited;
					priceFormat = Text.Current.PriceForUnlim;
					break;
			    // Any other id is paired with pmSubscription50 and the monthly format.
			    default:
				    originalProductId = ProductId.pmSubscription50;
				    priceFormat = Text.Current.PriceForMonth;
				    break;
		    }

		    var currentPrice = ParsePriceFromGpProduct(product);
		    // The original product's price goes through the same rounding and currency formatting
		    // as the discounted one.
		    var originalPrice =
			    ParsePriceFromGpProduct(products.FirstOrDefault(p => p.ProductId == originalProductId.GetName()));

		    // With originalPrice "299" and currentPrice "99", pricesString is "&299&99", which
		    // then fills {0} of the period format.
		    var pricesString = string.Format("&{0}&{1}", originalPrice, currentPrice);

			return string.Format(priceFormat, pricesString);
		}

	    public void FormatPremiumStrikeText(Context context, ISpannable spannable, string text, int startStrikeIndex, int endStrikeIndex)
        {
            // Text from startStrikeIndex up to endStrikeIndex gets the gray-purple color;
            // ExclusiveExclusive keeps the span from growing when text is inserted at its edges.
            spannable.SetSpan(new ForegroundColorSpan(context.Resources.GetColor(Resource.Color.hallowen_gray_purple)),
                              startStrikeIndex, endStrikeIndex,
                              SpanTypes.ExclusiveExclusive);
            // The same range is drawn at 80% of the surrounding text size.
            spannable.SetSpan(new RelativeSizeSpan(0.8f),
							  startStrikeIndex, endStrikeIndex,
							  SpanTypes.ExclusiveExclusive);
            // The remainder runs from endStrikeIndex to text.Length - 1, so the final character is
            // outside the white-red span.
            spannable.SetSpan(new ForegroundColorSpan(context.Resources.GetColor(Resource.Color.hallowen_white_red)),
							  endStrikeIndex, text.Length - 1,
							  SpanTypes.ExclusiveExclusive);
		}
    }
}
