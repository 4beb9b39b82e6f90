/*
 * Sends purchase receipts to the purchase server and keeps each receipt in the
 * unconfirmed-purchase storage until a request for it reaches the server. A new purchase is stored
 * first and then sent. The completion handler removes it, verifies the license when the server
 * confirms, and then calls ReconfirmPurchases to send the next stored receipt, so leftover
 * receipts go out one per round trip. When the call itself fails, the receipt stays stored, a
 * local license is created, and a retry starts five seconds later on a new thread. The constructor
 * starts this chain for receipts left from earlier runs.
 */
using System;
using System.Threading;
using EvdeRen.Logic.License;
using Proto;

namespace EvdeRen.Logic.Purchases
{
    public class PurchaseProtocol : IPurchaseProtocol
    {
        private PurchaseServiceClient _purchaseClient;
        private ISettingsService _settingsService;
        /// <summary>
        /// Guards building and sending a request, which can be entered from the caller's thread,
        /// from the completion handler and from the retry thread.
        /// </summary>
        private object _lockObject = new object();
        private ILicenseManager _licenseManager;
        private readonly IUnconfirmedPurchasesStorage unconfirmedPurchases;

        public PurchaseProtocol(ISettingsService settingsService, 
            ILicenseManager licenseManager, IUnconfirmedPurchasesStorage unconfirmedPurchases)
        {
            this.unconfirmedPurchases = unconfirmedPurchases;
            _licenseManager = licenseManager;
            _settingsService = settingsService;
            _purchaseClient = new PurchaseServiceClient();
            _purchaseClient.ConfirmPurchaseCompleted += ConfirmPurchaseCompleted;
            ReconfirmPurchases();
        }

        public void ConfirmPurchase(
            string paymentMethod,
            string productId,
            string transactionDate,
            string transactionId,
            string metaInfo, bool renewable,
            Action<bool> callback)
        {
            var purchase = new PurchaseReceipt
                {
                    MetaInfo = metaInfo,
                    PaymentDate = transactionDate,
                    ProductId = productId,
                    TransactionId = transactionId,
                    DeviceId = _settingsService.DeviceUid,
                    Email = _settingsService.EmailForSync,
                    Renewable = renewable,
                    PaymentMethod = paymentMethod
                };
            // Because the receipt is stored before it is sent, a receipt whose request never
            // completes is still resent later by ReconfirmPurchases.
            unconfirmedPurchases.Add(purchase);
            ConfirmPurchase(purchase, callback);
        }

        private void ConfirmPurchase(PurchaseReceipt payment, Action<bool> callback)
        {
            lock (_lockObject)
            {
                ConfirmPurchaseRequest.Builder requestBuilder = ConfirmPurchaseRequest.CreateBuilder();
                requestBuilder.SetMetaInfo(payment.MetaInfo);
                requestBuilder.SetPaymentDate(payment.PaymentDate);
                requestBuilder.SetPaymentMethod(payment.PaymentMethod);
                requestBuilder.SetProductId(payment.ProductId);
                requestBuilder.SetTransactionId(payment.TransactionId);
                requestBuilder.SetDeviceId(payment.DeviceId);
                requestBuilder.SetEmail(payment.Email);
                requestBuilder.SetRenewable(payment.Renewable);
                // The state object travels with the call and comes back as UserState, which is how
                // the handler knows which receipt and callback belong to the answer.
                _purchaseClient.ConfirmPurchaseAsync(requestBuilder.BuildPartial(),
                                                 new ConfirmStateObject{Callback = callback, Purchase = payment});
            }
        }

        private void ConfirmPurchaseCompleted(object sender, ConfirmPurchaseCompletedEventArgs e)
        {
            // An answer without a ConfirmStateObject is ignored, so nothing is removed from
            // storage and no callback runs.
            var state = e.UserState as ConfirmStateObject;
            if (state == null)
            {
                return;
            }
            var callback = state.Callback;
            if (e.Error == null)
            { 
                //No exceptions on passing the request to the server.
                unconfirmedPurchases.Remove(state.Purchase);
                if (e.Response.IsConfirmed && e.Result == Result.OK)
                {
                    //Purchase is confirmed on the server, syncing the local license.
                    _licenseManager.VerifyAsync(obj =>
                        {
                            callback.SafeRaise(true);
                        });
                }
                else
                {
                    callback.SafeRaise(false);
                }
                // Sends the next stored receipt, if there is one, so the storage drains one
                // purchase per completed request.
                ReconfirmPurchases();
                return;
            }
            //Exception - server doesn't work for some reason
            _licenseManager.CreateLicense(state.Purchase.ProductId);
            callback.SafeRaise(true);
            // The retry sleeps 5000 ms off the completion thread. If the server keeps failing,
            // each failure schedules another attempt five seconds later and creates the license
            // again.
            var thread = new Thread(() =>
            {
                Thread.Sleep(5000);
                ReconfirmPurchases();
            });
            thread.Start();
        }

        /// <summary>
        /// Returns true when the storage reports pending receipts, even if Find then yields null
        /// and nothing is sent. Resends pass a null callback.
        /// </summary>
        public bool ReconfirmPurchases()
        {
            if (unconfirmedPurchases.HaveUnconfirmedPurchases)
            {
                var purchase = unconfirmedPurchases.Find();
                if (purchase != null)
                {
                    ConfirmPurchase(purchase,null);
                }
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Carries the receipt and its callback through the asynchronous call.
    /// </summary>
    internal class ConfirmStateObject
    {
         public PurchaseReceipt Purchase { get; set; }
         public System.Action<bool> Callback { get; set; }
    }

    public class PurchaseReceipt
    {
        public string PaymentMethod { get; set; }
        public string MetaInfo { get; set; }
        public string PaymentDate { get; set; }
        public string ProductId { get; set; }
        public string TransactionId { get; set; }
        public string DeviceId { get; set; }
        public string Email { get; set; }
        public bool Renewable { get; set; }
    }
}
