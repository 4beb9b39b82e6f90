// Stand-in of Xamarin.InAppBilling's billing handler over Google Play: the store lists what it is asked
// for at its prices, the user cancels every purchase, and nothing is owned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Util;

namespace Xamarin.InAppBilling
{
    public class InAppBillingHandler : IInAppBillingHandler
    {
        // The store's price of an item by its type: one-time ("inapp") or subscription ("subs").
        private static readonly Dictionary<string, string> prices = new Dictionary<string, string>
        {
            { "inapp", "$29.99" },
            { "subs", "$2.99" }
        };

        // The store never reports a purchase as paid.
        public event Action<int, Purchase, string, string> OnProductPurchased
        {
            add { }
            remove { }
        }

        public event Action<int, string> OnProductPurchasedError;

        // Nothing is owned, so nothing is consumed.
        public event Action<string> OnPurchaseConsumed
        {
            add { }
            remove { }
        }

        public event Action<int, string> OnPurchaseConsumedError;

        // The store always opens its purchase flow; the user then cancels.
        public event Action<int, string> BuyProductError
        {
            add { }
            remove { }
        }

        public Task<IList<Product>> QueryInventoryAsync(List<string> skuList, string itemType)
        {
            IList<Product> products = skuList.Select(sku => new Product
            {
                ProductId = sku,
                Type = itemType,
                Title = sku,
                Description = sku,
                Price = prices[itemType],
                Price_Currency_Code = "USD"
            }).ToList();
            return Task.FromResult(products);
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            return new List<Purchase>();
        }

        public void BuyProduct(Product product, string developerPayload)
        {
            Log.Info("InAppBilling", "purchase of " + product.ProductId + " cancelled by the user");
            OnProductPurchasedError?.Invoke(BillingResult.UserCancelled, product.ProductId);
        }

        public void ConsumePurchase(Purchase purchase)
        {
            OnPurchaseConsumedError?.Invoke(BillingResult.ItemNotOwned, purchase.PurchaseToken);
        }

        // The store opens no purchase screen here, so no activity result is one of its answers.
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}
