/*
 * Decides whether the regular-sale product choice applies and maps base products to what is sold.
 * It follows the same rules as the Halloween provider but is gated on ISaleManager.
 * IsForConfiguration needs all four conditions: the new premium screen from the A/B testing
 * service, a specific app package absent, no sale required by the sale service, and the sale
 * manager reporting the sale enabled.
 */
using EvdeRen.Droid.Premium.InAppProviders;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Purchases;
using Logic;
using Logic.SaleSpace;

namespace EvdeRen.Droid.Classes.Premium.InAppProviders
{
    public class InAppProviderRegularSale : IInAppProvider
	{
		private readonly IAbTestingService abTestingService;
		private readonly ISaleService saleService;
		private readonly ISaleManager saleManager;
		private readonly IAndroidUtils androidUtils;

		public InAppProviderRegularSale(
			IAbTestingService abTestingService, 
			ISaleService saleService, 
			ISaleManager saleManager,
			IAndroidUtils androidUtils)
		{
			this.androidUtils = androidUtils;
			this.saleManager = saleManager;
			this.saleService = saleService;
			this.abTestingService = abTestingService;
		}

		public bool IsForConfiguration
		{
			get
			{
				return abTestingService.ShowNewPremiumScreen() &&
					   !IsWalletPromoEnabled()
					   && !saleService.NeedShowSale
					   && saleManager.IsSaleEnabled();
			}
		}

		public ProductId GetInappProductId(ProductId baseProductId)
		{
			switch (baseProductId)
			{
			    // Only the plain unlimited subscription is remapped, to the discounted unlimited
			    // product; the listed ids come back unchanged.
			    case ProductId.pmSubscriptionUnlimited:
				    return ProductId.pmDiscountedSubscriptionUnlimited99Not1m;
                case ProductId.pmSubscription50:
			    case ProductId.pmSubscription500:
			    case ProductId.pmDiscountedSubscriptionUnlimited99Not3m:
			    case ProductId.pmDiscountedSubscriptionUnlimited99Not1y:
			    case ProductId.pmDiscountedSubscriptionUnlimited99SecondYear:
			    case ProductId.pmDiscountedSubscriptionUnlimited99Not1m:
			    case ProductId.pmDiscountedSubscription50Not1m:
			    case ProductId.pmDiscountedSubscription500Not1m:
				    return baseProductId;
                // Unknown ids, for example pm500RenewYearly, resolve to pmSubscription50.
                default:
				    return ProductId.pmSubscription50;
			}
		}

		private bool IsWalletPromoEnabled()
		{
			return androidUtils.IsAppInstalled(Android.App.Application.Context, "ru.cardsmobile.mw3");
		}
	}
}
