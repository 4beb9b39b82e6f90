// Stand-in of Xamarin.InAppBilling's purchase: an item the user owns.
namespace Xamarin.InAppBilling
{
    public class Purchase
    {
        public string ProductId { get; set; }

        public string PurchaseToken { get; set; }

        public override string ToString()
        {
            return "{\"productId\":\"" + ProductId + "\",\"purchaseToken\":\"" + PurchaseToken + "\"}";
        }
    }
}
