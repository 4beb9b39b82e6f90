// Stand-in of Xamarin.InAppBilling: the response codes of Google Play billing.
namespace Xamarin.InAppBilling
{
    public static class BillingResult
    {
        public const int UserCancelled = 1;
        public const int BillingUnavailable = 3;
        public const int ItemUnavailable = 4;
        public const int DeveloperError = 5;
        public const int Error = 6;
        public const int ItemAlreadyOwned = 7;
        public const int ItemNotOwned = 8;
    }
}
