/*
 * Maps a requested product id to the in-app product id to buy, and exposes an IsForConfiguration
 * flag.
 */
namespace EvdeRen.Droid.Premium.InAppProviders
{
    public interface IInAppProvider
    {
        bool IsForConfiguration { get; }
        global::EvdeRen.Purchases.ProductId GetInappProductId(global::EvdeRen.Purchases.ProductId productId);
    }
}
