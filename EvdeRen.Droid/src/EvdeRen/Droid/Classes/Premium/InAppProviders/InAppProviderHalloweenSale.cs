/*
 * Decides whether the Halloween-sale product choice applies and which in-app product to sell under
 * it. IsForConfiguration is true only when the A/B testing service shows the new premium screen, a
 * specific app package is not installed, the sale service does not need its own sale, and the
 * Halloween sale manager reports the sale enabled. GetInappProductId then swaps the plain
 * unlimited subscription for its discounted counterpart.
 */
using EvdeRen.Droid.Premium.InAppProviders;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Purchases;
using Logic;
using Logic.HalloweenSale;

namespace EvdeRen.Droid.Classes.Premium.InAppProviders
{
    public class InAppProviderHalloweenSale : IInAppProvider
	{
		private readonly IAbTestingService abTestingService;
		private readonly ISaleService saleService;
		private readonly IHalloweenSaleManager halloweenSaleManager;
		private readonly IAndroidUtils androidUtils;

		public InAppProviderHalloweenSale(
			IAbTestingService abTestingService,
			ISaleService saleService,
			IHalloweenSaleManager halloweenSaleManager,
			IAndroidUtils androidUtils)
		{
			this.androidUtils = androidUtils;
			this.halloweenSaleManager = halloweenSaleManager;
			this.saleService = saleService;
			this.abTestingService = abTestingService;
		}

		public bool IsForConfiguration
		{
			get
			{
				// The && chain short-circuits, so the installed-package check and the later calls
				// run only after ShowNewPremiumScreen returns true.
				return abTestingService.ShowNewPremiumScreen() &&
					   !IsWalletPromoEnabled()
					   && !saleService.NeedShowSale
					   && halloweenSaleManager.IsSaleEnabled();
			}
		}

		public ProductId GetInappProductId(ProductId baseProductId)
		{
			switch (baseProductId)
			{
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
                // Any id not listed, such as pm500RenewYearly, falls back to pmSubscription50.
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
