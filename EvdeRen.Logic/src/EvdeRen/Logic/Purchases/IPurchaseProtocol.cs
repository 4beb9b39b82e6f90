/*
 * ConfirmPurchase sends the payment method, product, transaction details, meta info and renewable
 * flag, and reports its outcome as a bool through the callback. ReconfirmPurchases returns a bool
 * directly.
 */
namespace EvdeRen.Logic.Purchases
{
    using System;

    public interface IPurchaseProtocol
    {
        void ConfirmPurchase(string paymentMethod, string productId, string transactionDate,
                             string transactionId, string metaInfo, bool renewable, Action<bool> callback);

        bool ReconfirmPurchases();
    }
}
