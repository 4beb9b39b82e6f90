/*
 * Decides whether the standard premium configuration applies, and which store product id to buy
 * for a requested base id. IsForConfiguration combines A/B test flags, a check for an installed
 * package and two sale flags. GetInappProductId swaps some ids for their renewable variants when
 * the A/B service reports renewable purchases. Both read the injected services on every call, so
 * results follow the current state of those services and nothing is cached.
 */
using EvdeRen.Logic.ABTesting;
using EvdeRen.Purchases;
using EvdeRen.Logic;
using EvdeRen.Droid.Utils;
using Logic.HalloweenSale;
using Android.App;
using Logic.SaleSpace;

namespace EvdeRen.Droid.Premium.InAppProviders
{
    public class InAppProviderStandard : IInAppProvider
    {
        private readonly IAbTestingService abTestingService;
        private readonly IAndroidUtils androidUtils;
        private readonly IHalloweenSaleManager halloweenSaleManager;
        private readonly ISaleService saleService;
        private readonly ISaleManager saleManager;

        public InAppProviderStandard(IAbTestingService abTestingService, IAndroidUtils androidUtils,
                                     ISaleService saleService, IHalloweenSaleManager halloweenSaleManager,
                                     ISaleManager saleManager)
        {
            this.saleManager = saleManager;
            this.saleService = saleService;
            this.halloweenSaleManager = halloweenSaleManager;
            this.androidUtils = androidUtils;
            this.abTestingService = abTestingService;
        }

        public bool IsForConfiguration
        {
            get
            {
                // Because && binds tighter than ||, the last two sale checks form one term. The
                // result is true only when the new premium screen is on, new prices are off, and
                // at least one of these holds: the wallet app is installed, a sale must be shown,
                // or neither the Halloween sale nor the general sale is enabled. Example: both
                // sales enabled, no wallet app and NeedShowSale false gives false.
                return abTestingService.ShowNewPremiumScreen()
                    && !abTestingService.ShowNewPrices()
                    && (IsWalletPromoEnabled()
                    || saleService.NeedShowSale
                    || !halloweenSaleManager.IsSaleEnabled ()
                    && !saleManager.IsSaleEnabled());
            }
        }

        public ProductId GetInappProductId(ProductId baseProductId)
        {

            // Annual, Monthly, AnnualDiscount and MonthlyAnnualDiscount become their Renew
            // variants when purchases are renewable. Lifetime and the other discount ids pass
            // through unchanged. Any unlisted id falls back to the non-renewable VouchAnnual,
            // whatever the A/B flag says.
            switch (baseProductId)
            {
                case ProductId.VouchAnnual:
                    return abTestingService.IsPurchasesRenewable() ? ProductId.VouchAnnualRenew : ProductId.VouchAnnual;
                case ProductId.VouchMonthly:
                    return abTestingService.IsPurchasesRenewable() ? ProductId.VouchMonthlyRenew : ProductId.VouchMonthly;
                case ProductId.VouchLifetime:
                    return ProductId.VouchLifetime;
                case ProductId.VouchMonthlyDiscount:
                    return ProductId.VouchMonthlyDiscount;
                case ProductId.VouchMonthlyOldDiscount:
                    return ProductId.VouchMonthlyOldDiscount;
                case ProductId.VouchLifetimeDiscount50:
                    return ProductId.VouchLifetimeDiscount50;
                case ProductId.VouchLifetimeDiscount75:
                    return ProductId.VouchLifetimeDiscount75;
                case ProductId.VouchAnnualDiscount:
                    return abTestingService.IsPurchasesRenewable() ? ProductId.VouchAnnualDiscountRenew : ProductId.VouchAnnualDiscount;
                case ProductId.VouchMonthlyAnnualDiscount:
                    return abTestingService.IsPurchasesRenewable() ? ProductId.VouchMonthlyAnnualDiscountRenew : ProductId.VouchMonthlyAnnualDiscount;
                default:
                    return ProductId.VouchAnnual;
            }
        }

        private bool IsWalletPromoEnabled()
        {
            // Checks whether a fixed package is installed, using the application context so no
            // activity is needed.
            return androidUtils.IsAppInstalled(Application.Context, "ru.cardsmobile.mw3");
        }
    }
}
