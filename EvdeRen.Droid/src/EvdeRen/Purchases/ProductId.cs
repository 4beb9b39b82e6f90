/*
 * Product ids for purchases, where the enum's integer is the product's identity: the first 39
 * members take the numbers 0 to 38 in order, and every later member reuses one of them. GetName
 * turns a value back into a field name, GetId turns it into its number as text, and
 * ConvertToProductId parses any member name, alias or not.
 */
namespace EvdeRen.Purchases
{
    // The app's products. A value's first name is its Google Play product id; the names joined to it below
    // stand for the same product in the screens, the in-app providers and the price formatters.
    public enum ProductId
    {
        /// <summary>
        /// Numbers are implicit, so inserting or moving a member among these shifts every later
        /// number and with it what GetId sends; for example, iap_pro_premium is 17 and sends "17".
        /// </summary>
        iap_video_ad_free,
        iap_video_ad_free_v2,
        iap_video_ad_free_v2_new_locale,
        iap_keeper_fun_pack,
        iap_keeper_fun_pack_v2,
        iap_keeper_fun_pack_v2_new_locale,
        iap_double_value,
        iap_double_value_new_locale,
        iap_triple_value,
        iap_triple_value_v2,
        iap_triple_value_v3,
        iap_triple_value_v4,
        iap_triple_value_v5,
        iap_triple_value_v6,
        iap_triple_value_v7,
        iap_triple_value_v8,
        iap_triple_value_new_locale,
        /// <summary>
        /// Value 17, shared by the five month names below.
        /// </summary>
        iap_pro_premium,
        iap_pro_premium_new_locale,
        iap_pro_premium_off_fall_sale,
        /// <summary>
        /// Value 20, shared by the five unlimited names below.
        /// </summary>
        iap_unlimited_subscription,
        iap_unlimited_subscription_new_locale,
        /// <summary>
        /// OneWeekSale (22) and UnlimitedSale (23) are products of their own that also serve as
        /// targets of the aliases at the end.
        /// </summary>
        OneWeekSale,
        UnlimitedSale,
        Premium1Month5Days,
        PremiumForSaleRenewable,
        PremiumWalletPromo1Year,
        PremiumHalloweenMonthWallet,
        PremiumHalloweenYearWallet,
        VouchMonthlyOldDiscount,
        VouchMonthlyAnnualDiscount,
        VouchMonthlyAnnualDiscountRenew,
        VouchAnnualDiscountRenew,
        pm50RenewMonthlySale,
        pm500RenewYearlySale,
        pmDiscountedSubscriptionUnlimited99Not1m,
        pmDiscountedSubscriptionUnlimited99Not3m,
        pmDiscountedSubscriptionUnlimited99Not1y,
        pmDiscountedSubscriptionUnlimited99SecondYear,

        // A month.
        OneMonth = iap_pro_premium,
        /// <summary>
        /// An alias is the same value, so OneMonth == VouchMonthly is true, and code cannot tell
        /// which name it was given.
        /// </summary>
        OneMonthSubscription = iap_pro_premium,
        Premium1Month = iap_pro_premium,
        VouchMonthly = iap_pro_premium,
        pmSubscription50 = iap_pro_premium,

        // A month, renewed.
        Premium1MonthRenewable = iap_pro_premium_new_locale,
        VouchMonthlyRenew = iap_pro_premium_new_locale,
        pm50RenewMonthly = iap_pro_premium_new_locale,

        // A month on sale.
        OneMonthSale = iap_video_ad_free_v2,
        PremiumForSale = iap_video_ad_free_v2,
        VouchMonthlyDiscount = iap_video_ad_free_v2,
        pmDiscountedSubscription50Not1m = iap_video_ad_free_v2,

        // A year.
        OneYear = iap_double_value,
        OneYearSubscription = iap_double_value,
        Premium1Year = iap_double_value,
        VouchAnnual = iap_double_value,
        pmSubscription500 = iap_double_value,

        // A year, renewed.
        Premium1Year5Days = iap_double_value_new_locale,
        VouchAnnualRenew = iap_double_value_new_locale,
        pm500RenewYearly = iap_double_value_new_locale,

        // A year on sale.
        OneYearSale = iap_triple_value,
        PremiumWalletForSale = iap_triple_value,
        VouchAnnualDiscount = iap_triple_value,
        pmDiscountedSubscription500Not1m = iap_triple_value,

        // Unlimited.
        Unlimited = iap_unlimited_subscription,
        UnlimitedSubscription = iap_unlimited_subscription,
        PremiumLifetime = iap_unlimited_subscription,
        VouchLifetime = iap_unlimited_subscription,
        pmSubscriptionUnlimited = iap_unlimited_subscription,

        // Unlimited at the wallet promo's discount.
        PremiumWalletPromo = UnlimitedSale,
        VouchLifetimeDiscount50 = UnlimitedSale,

        // Unlimited on sale.
        VouchLifetimeDiscount75 = OneWeekSale
    }
}
