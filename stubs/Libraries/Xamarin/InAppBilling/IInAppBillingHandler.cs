// Stand-in of Xamarin.InAppBilling's billing handler: the store's products, purchases and their answers.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.InAppBilling
{
    public interface IInAppBillingHandler
    {
        event Action<int, Purchase, string, string> OnProductPurchased;

        event Action<int, string> OnProductPurchasedError;

        event Action<string> OnPurchaseConsumed;

        event Action<int, string> OnPurchaseConsumedError;

        event Action<int, string> BuyProductError;

        Task<IList<Product>> QueryInventoryAsync(List<string> skuList, string itemType);

        IList<Purchase> GetPurchases(string itemType);

        void BuyProduct(Product product, string developerPayload);

        void ConsumePurchase(Purchase purchase);

        void HandleActivityResult(int requestCode, Result resultCode, Intent data);
    }
}
