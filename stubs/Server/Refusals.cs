// Stands for the backend's licence, purchase and gift calls: licences are refused, purchases answer unpaid, gifts are refused.
using System;
using Proto;

namespace EvdeRen.Backend
{
    public static class Refusals
    {
        public static LicenseResult NoLicense()
        {
            return LicenseResult.CreateBuilder().SetResult(Result.LicenseNotFound).SetServerTimestamp(DateTime.UtcNow.Ticks).BuildPartial();
        }

        public static LicenseInfoResult NoLicenseInfo()
        {
            return LicenseInfoResult.CreateBuilder().SetResult(Result.LicenseNotFound).BuildPartial();
        }

        public static ConfirmPurchaseResult UnpaidPurchase(string transactionId)
        {
            return ConfirmPurchaseResult.CreateBuilder().SetTransactionId(transactionId).SetIsConfirmed(false).BuildPartial();
        }

        public static ConfirmResult Unpaid(string transactionId)
        {
            return ConfirmResult.CreateBuilder().SetTransactionId(transactionId).SetIsConfirmed(false).BuildPartial();
        }

        public static GetAvailablePurchaseOffersResult NoOffers()
        {
            return GetAvailablePurchaseOffersResult.CreateBuilder().SetResult(Result.OK).BuildPartial();
        }

        public static ApplyGiftResult NoGift()
        {
            return ApplyGiftResult.CreateBuilder().SetResult(Result.Error).BuildPartial();
        }
    }
}
