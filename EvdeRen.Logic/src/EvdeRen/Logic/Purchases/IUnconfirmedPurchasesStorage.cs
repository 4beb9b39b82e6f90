/*
 * Holds purchase receipts awaiting confirmation. Receipts can be added, fetched one at a time with
 * Find, or removed, and a flag tells whether any remain.
 */
namespace EvdeRen.Logic.Purchases
{
    public interface IUnconfirmedPurchasesStorage
    {
        bool HaveUnconfirmedPurchases { get; }

        void Add(PurchaseReceipt purchase);

        PurchaseReceipt Find();

        void Remove(PurchaseReceipt purchase);
    }
}
