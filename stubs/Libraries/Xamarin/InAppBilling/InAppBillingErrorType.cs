// Stand-in of Xamarin.InAppBilling: why the billing service failed.
namespace Xamarin.InAppBilling
{
    public enum InAppBillingErrorType
    {
        BillingNotSupported,
        SubscriptionsNotSupported,
        UnknownError
    }
}
