/*
 * Wraps Google Play in-app billing for one activity: it connects to the billing service, loads the
 * product catalog, starts purchases and handles what comes back. Connect sets up the connection,
 * and HandleOnConnected wires the billing handler callbacks and fills the shared product list.
 * Purchase, HandleOnActivityResult and OnProductPurchased all read that list. A completed purchase
 * is logged to analytics and AppsFlyer, then sent to the purchase protocol, whose callback closes
 * the progress dialog and shows the result. The three public events let the owning activity react
 * to the catalog loading, to the user confirming a result, and to billing being unavailable.
 */
using System;
using Android.App;
using Android.Content;
using System.Collections.Generic;
using Xamarin.InAppBilling;
using System.Linq;
using System.Threading.Tasks;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Purchases;
using EvdeRen.Logic.Serialization;
using EvdeRen.Purchases;
using Com.Appsflyer;
using Logic.HalloweenSale;
using EvdeRen.Droid.Promo;
using EvdeRen.Droid.Utils;

namespace EvdeRen.Droid
{
    public class BillingController
    {
        private readonly IPromoManager _promoManager;
        private readonly IAnalyticsService _analyticService;
        private readonly ILogger _logger;
        private readonly IJsonSerializer _jsonSerializer;
        private readonly IPurchaseProtocol _purchaseProtocol;
        private readonly IGuidFactory _guidFactory;
        private readonly IAndroidUtils _androidUtils;
        private readonly IEmailsCollectionService _emailCollectionService;
        private readonly IAbTestingService _abTestingService;
        private readonly IHalloweenSaleManager _halloweenSaleManager;
        /// <summary>
        /// Holds the merged in-app and subscription catalog; it stays an empty list until both
        /// inventory queries in GetAvailableProducts finish.
        /// </summary>
        private IList<Product> _products;
        private CustomActivity _context;
        /// <summary>
        /// Assigned inside a UI-thread callback in OnProductPurchased and dismissed in
        /// OnConfirmPurchaseResultReceived, so it is only meaningful between those two calls.
        /// </summary>
        private ProgressDialog _progress;
        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event Action OnAvailableProductsReceived = () => { };
        public event Action SuccessfullPurchase = () => { };
        public event Action BillingUnavailable = () => { };

        private const string _keyValue = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

        /// <summary>
        /// Replaced on every Connect; Purchase and HandleOnActivityResult use it without a null
        /// check, so Connect must have been called first.
        /// </summary>
        private InAppBillingServiceConnection _serviceConnection;
        private const string Tag = "BillingService";
        private ILicenseManager _licenseManager;
        private ISettingsService _settingsService;

        /// <summary>
        /// Keeps the activity for UI-thread dispatch and dialogs, and resolves every service from
        /// the IoC container at construction time.
        /// </summary>
        public BillingController(CustomActivity context)
        {
            _context = context;
            _products = new List<Product>();

            _licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
            _settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            _promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            _analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
            _logger = IoCContainer.Container.Resolve<ILogger>();
            _jsonSerializer = IoCContainer.Container.Resolve<IJsonSerializer>();
            _purchaseProtocol = IoCContainer.Container.Resolve<IPurchaseProtocol>();
            _guidFactory = IoCContainer.Container.Resolve<IGuidFactory>();
            _androidUtils = IoCContainer.Container.Resolve<IAndroidUtils>();
            _emailCollectionService = IoCContainer.Container.Resolve<IEmailsCollectionService>();
            _abTestingService = IoCContainer.Container.Resolve<IAbTestingService>();
            _halloweenSaleManager = IoCContainer.Container.Resolve<IHalloweenSaleManager>();
        }

        public IList<Product> Products 
        {
            get { return _products; }
        }

        /// <summary>
        /// Any existing connection is closed before a new one is built, so repeated calls do not
        /// leave an older connection open.
        /// </summary>
        public void Connect()
        {
            Disconnect();
            _serviceConnection = new InAppBillingServiceConnection(_context, _keyValue);
            // Handlers are attached before Connect so a quick connection callback is not missed.
            _serviceConnection.OnConnected += HandleOnConnected;
            _serviceConnection.OnInAppBillingError += OnInAppBillingError;
            _serviceConnection.Connect();
        }

        public void Disconnect()
        {
            if (_serviceConnection != null && _serviceConnection.Connected)
                _serviceConnection.Disconnect();
        }

        /// <summary>
        /// Runs once the service connects; the billing handler only exists at this point, which is
        /// why its callbacks are wired here rather than in Connect.
        /// </summary>
        private async void HandleOnConnected()
        {
            Console.WriteLine(_serviceConnection.Connected);

            _serviceConnection.BillingHandler.OnProductPurchased += OnProductPurchased;
            _serviceConnection.BillingHandler.OnProductPurchasedError += OnProductPurchasedError;
            _serviceConnection.BillingHandler.OnPurchaseConsumed += OnPurchaseConsumed;
            _serviceConnection.BillingHandler.OnPurchaseConsumedError += OnPurchaseConsumedError;
            _serviceConnection.BillingHandler.BuyProductError += BuyProductError;

            // OnAvailableProductsReceived is raised only after both inventory queries finish, so
            // subscribers see the full catalog.
            await GetAvailableProducts();
            OnAvailableProductsReceived();


            #region Consume item for tests
            var purchases = _serviceConnection.BillingHandler.GetPurchases("inapp");

            foreach (var purchase in purchases)
            {
                _serviceConnection.BillingHandler.ConsumePurchase(purchase);
            }
            #endregion
        }

        /// <summary>
        /// Queries one-time products with type "inapp" and subscriptions with type "subs"
        /// separately, because each query takes a single product type.
        /// </summary>
        private async Task GetAvailableProducts()
        {
            _products = await _serviceConnection.BillingHandler.QueryInventoryAsync(new List<string>
            {
                ProductId.iap_video_ad_free.GetName(),
                ProductId.iap_keeper_fun_pack .GetName(),
                ProductId.iap_double_value.GetName (),
                ProductId.iap_pro_premium.GetName(),
                ProductId.iap_video_ad_free_v2.GetName(),
                ProductId.iap_triple_value.GetName(),
                ProductId.iap_keeper_fun_pack_v2.GetName(),
                ProductId.iap_triple_value_v2.GetName(),
                ProductId.iap_triple_value_v3.GetName(),
                ProductId.iap_triple_value_v4.GetName(),
                ProductId.iap_triple_value_v5.GetName(),
                ProductId.iap_triple_value_v6.GetName(),
                ProductId.iap_triple_value_v7.GetName(),
                ProductId.iap_triple_value_v8.GetName(),
                ProductId.iap_unlimited_subscription.GetName()

            }, "inapp");

            var subscriptionProducts = await _serviceConnection.BillingHandler.QueryInventoryAsync(new List<string>
            {
                ProductId.iap_pro_premium_new_locale.GetName(),
                ProductId.iap_triple_value_new_locale.GetName(),
                ProductId.iap_video_ad_free_v2_new_locale.GetName(),
                ProductId.iap_double_value_new_locale.GetName(),
                ProductId.iap_keeper_fun_pack_v2_new_locale.GetName(),
                ProductId.iap_unlimited_subscription_new_locale.GetName(),
	            ProductId.iap_pro_premium_off_fall_sale.GetName()
            }, "subs");

            // Union concatenates the two lists and drops any Product that compares equal to one
            // already included, under Product's own equality.
            _products = _products.Union(subscriptionProducts).ToList();
        }

        /// <summary>
        /// Needs a live connection and a loaded catalog; otherwise the attempt is reported through
        /// the logger and no purchase flow starts.
        /// </summary>
        public void Purchase(ProductId productId)
        {
            if (_serviceConnection.Connected && _products != null && _products.Any())
            {
                _context.RunOnUiThread(() =>
                {
                    // The lookup compares the catalog id string with the enum name, so an id that
                    // was not in either inventory query returns silently without any logging.
                    var product = _products.FirstOrDefault(p => p.ProductId == productId.GetName());
                    if (product == null)
                    {
                        return;
                    }
                    // The timer started here is ended in HandleOnActivityResult, after the
                    // purchase screen returns.
                    _analyticService.StartTimedEvent(AnalyticEventEnum.PURCHASE_TIMING);

                    // Passed to BuyProduct with the product; it is an empty string when no Gmail
                    // account is found.
                    string userGPMail = GetUserGPMail();

                    _serviceConnection.BillingHandler.BuyProduct(product, userGPMail);
                });
            }
            else
            {
                // The message includes the connection flag and the list reference to show which of
                // the two conditions failed.
                _logger.Report(new NullReferenceException(), string.Format("BillingController::Purchase, ServiceConnection.Connected = {0}; products = {1}", _serviceConnection.Connected, _products));
            }
        }

        /// <summary>
        /// Must be forwarded from the activity's OnActivityResult; the billing handler then raises
        /// OnProductPurchased or one of the error callbacks.
        /// </summary>
        public void HandleOnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            _serviceConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
            _analyticService.EndTimedEvent(AnalyticEventEnum.PURCHASE_TIMING);
        }

        /// <summary>
        /// Denomination parameters are attached only while a regular sale is on; otherwise the
        /// event is logged with null parameters.
        /// </summary>
        void LogPaymentBilledEvent(Product product)
        {
            Dictionary<string, string> eventParams = null;

            if (_promoManager.IsRegularSaleEnabled(_context))
            {
                eventParams = new Dictionary<string, string>{
                    {"sale", "true"},
                    {"price", product.Price},
                    {"productId", product.ProductId}
                };
            }

            _analyticService.LogEvent(AnalyticEventEnum.PAYMENT_DENOMINATION, eventParams);

            var purchaseId = product.ProductId;

            // Only the listed locale products get an extra category event; any other product id
            // logs the denomination event alone.
            if (purchaseId.Equals(ProductId.iap_pro_premium_new_locale.GetName()) || purchaseId.Equals(ProductId.iap_video_ad_free_v2_new_locale.GetName()))
            {
                _analyticService.LogEvent(AnalyticEventEnum.PAYMENT_REGULAR_ADS_PACK, null);
            }
            else if (purchaseId.Equals(ProductId.iap_triple_value_new_locale.GetName()) || purchaseId.Equals(ProductId.iap_double_value_new_locale.GetName()))
            {
                _analyticService.LogEvent(AnalyticEventEnum.PAYMENT_DOUBLE_VALUE_PACK, null);
            }
        }

        void LogPaymentCompletedEvent()
        {
        }

        /// <summary>
        /// If the purchased id is not in the catalog, product is null and the first member access
        /// throws; the catch then reports the error and runs the failure path of
        /// OnConfirmPurchaseResultReceived.
        /// </summary>
        void OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
        {
            Console.WriteLine(string.Format("BillingController:: response = {0}, purchaseData = {1}, purchaseSignature = {2}", response, purchase, purchaseData));
            
            try
            {
                // The progress dialog is shown before the server confirmation starts and stays
                // until the confirmation callback dismisses it.
                _context
                    .RunOnUiThread(() => _progress = DialogHelper.ShowProgress(_context, Text.Current.ProgressServerData, false));

                var product = _products.FirstOrDefault(p => p.ProductId == purchase.ProductId);

                LogPaymentBilledEvent(product);

                // The price comes from the promo manager rather than product.Price and feeds both
                // revenue logs, while the metadata keeps the store's price string.
                var price = _promoManager.GetPriceFromProduct(product);

                var info = new PurchaseMetaInfo
                {
                    Email = _settingsService.EmailForSync,
                    ProductId = product.ProductId,
                    Description = product.Description,
                    Title = product.Title,
                    Price = product.Price,
                    CurrencyCode = product.Price_Currency_Code,
                    Signature = purchaseSignature,
                    Purchase = purchase.ToString(),
                    PurchaseData = purchaseData,
                };

                LogRevenueByAppsFlyer(product.ProductId, price, product.Price_Currency_Code);
                _analyticService.LogRevenue(Convert.ToDouble(price), product.Price_Currency_Code, purchase.ProductId);

                // The flag is true for any product type other than "inapp"; "inapp" purchases are
                // consumed immediately, and the flag is passed on to ConfirmPurchase.
                var isConsumable = !product.Type.Equals("inapp");

                if (!isConsumable)
                {
                    _serviceConnection.BillingHandler.ConsumePurchase(purchase);
                }

                _promoManager.LogPromoEvent(_context, product.ProductId);

                // The store name, numeric product id, confirmation date, a new GUID and the
                // serialized metadata go to the server; OnConfirmPurchaseResultReceived is called
                // with the outcome.
                _purchaseProtocol.ConfirmPurchase("GOOGLE",
                            product.ProductId.ConvertToProductId().GetId(),
                            DateTimeHelper.DateToConfirmTransaction(), _guidFactory.Create().ToString(),
                            _jsonSerializer.SerializeObject(info), isConsumable ,OnConfirmPurchaseResultReceived);

                // True only when the Halloween sale is on and the unlimited subscription was
                // bought; any other purchase sets it to false.
                _halloweenSaleManager.InterfaceAvailable = _halloweenSaleManager.IsSaleEnabled() && product.ProductId == ProductId.iap_unlimited_subscription.GetName();
            }
            catch (Exception ex)
            {
                // Reporting first and then calling the failure path makes any exception in this
                // flow close the progress dialog and show an error alert.
                _logger.Report(ex, " BillingController :: OnProductPurchased ");
                OnConfirmPurchaseResultReceived(false);
            }
        }

        /// <summary>
        /// The default of true lets the purchase protocol call this with or without a result, while
        /// the exception path passes false explicitly.
        /// </summary>
        void OnConfirmPurchaseResultReceived(bool success = true)
        {
            // Dismissal is posted to the UI thread, matching how the dialog was created in
            // OnProductPurchased.
            _context.RunOnUiThread(()=> DialogHelper.DismissProgress(_progress));

            // On failure only an error alert is shown; the license-purchased event is not logged.
            if (!success)
            {
                DialogHelper.ShowAlert(_context, Text.Current.Error, string.Empty, Text.Current.AlertOK, string.Empty, string.Empty, OnInfoDialogOkBtnClick, string.Empty, false, true);
                return;
            }

            _analyticService.LogEvent(AnalyticEventEnum.LICENSE_WAS_PURCHASED, null);
            LogPaymentCompletedEvent();

            _context.RunOnUiThread(() =>
            {
                // Subscription licenses show a fixed message; any other license type shows its
                // expiry date formatted for the current culture.
                var productActivation = _licenseManager.LicenseType == LicenseType.Subscription
                    ? Text.Current.UnlimitedSubscriptionMessage
                    : string.Format(Text.Current.LicenseValidThru, _licenseManager.ExpireDate.Date.ToShortFullMonthDateStringCultured());

                DialogHelper.ShowAlert(_context, productActivation, string.Empty, Text.Current.AlertOK, string.Empty, string.Empty, OnInfoDialogOkBtnClick, string.Empty, false, true);
            });
        }

        void OnInAppBillingError(InAppBillingErrorType error, string message)
        {
            Console.WriteLine();
        }

        /// <summary>
        /// Both the error alert and the success alert use this handler, so SuccessfullPurchase is
        /// raised whichever one the user closes.
        /// </summary>
        void OnInfoDialogOkBtnClick(ActionButtonEnum action)
        {
            SuccessfullPurchase.Invoke();
        }

        void OnProductPurchasedError(int response, string sku)
        {
            
        }

        void OnPurchaseConsumed(string token)
        {
            
        }

        void OnPurchaseConsumedError(int responseCode, string token)
        {
            
        }

        /// <summary>
        /// Does nothing when the A/B test marks purchases as renewable; otherwise each of the five
        /// listed response codes maps to its own exception type for reporting.
        /// </summary>
        void BuyProductError(int responseCode, string sku)
        {
            if (_abTestingService.IsPurchasesRenewable())
            {
                return;
            }
            Exception returnedException = new Exception();
            switch (responseCode)
            {
                case BillingResult.BillingUnavailable:
                    returnedException = new BillingBuyProductBillingUnavailableException();
                    break;
                case BillingResult.ItemUnavailable:
                    returnedException = new BillingBuyProductItemUnavailableException();
                    break;
                case BillingResult.DeveloperError:
                    returnedException = new BillingBuyProductDeveloperErrorException();
                    break;
                case BillingResult.Error:
                    returnedException = new BillingBuyProductErrorException();
                    break;
                case BillingResult.ItemAlreadyOwned:
                    returnedException = new BillingBuyProductItemAlreadyOwnedException();
                    break;
            }
            // Repeats the same five codes as the switch, so any other code leaves the plain
            // Exception unreported.
            var isBillingExeption = responseCode == BillingResult.BillingUnavailable || responseCode == BillingResult.ItemUnavailable
                                    || responseCode == BillingResult.DeveloperError
                                    || responseCode == BillingResult.Error ||
                                    responseCode == BillingResult.ItemAlreadyOwned;
            if (isBillingExeption)
            {
                _logger.Report(returnedException, string.Format("BillingController :: BuyProductError responseCode = {0}, sku = {1}", responseCode, sku));
                // The alternative-payment email is attempted only until one send succeeds; the
                // flag is set only when success is reported.
                if (!_settingsService.BillingErrorEmailSended)
                {
                    var account = _androidUtils.GetUserGmailAccount(_context);
                    // Without a Gmail account nothing is sent and BillingUnavailable is not
                    // raised.
                    if (!string.IsNullOrEmpty(account))
                        _emailCollectionService.SendAlternativePaymentInstruction(account, (success) =>
                         {
                             if (success)
                             {
                                 _settingsService.BillingErrorEmailSended = true;
                             }
                             // Raised after every send attempt, whether or not it succeeded.
                             BillingUnavailable();
                         });
                }
            }
        }

        /// <summary>
        /// Converts a null account to string.Empty, so callers always get a non-null string.
        /// </summary>
        private string GetUserGPMail()
        {
            string gPMail = _androidUtils.GetUserGmailAccount(_context);

            if (string.IsNullOrEmpty(gPMail))
            {
                return string.Empty;
            }

            return gPMail;
        }

        /// <summary>
        /// Sends the purchase to AppsFlyer with currency, product id and revenue under the "af_"
        /// keys.
        /// </summary>
        private void LogRevenueByAppsFlyer(string productId, decimal amount, string currencyCode)
        {
            var dataMap = new Dictionary<string, Java.Lang.Object>();
            dataMap.Add("af_currency", currencyCode);
            dataMap.Add("af_content_id", productId);
            // decimal.ToString uses the current culture, so the revenue string follows the
            // device's number format; for example, 4.99 may be written as "4,99".
            dataMap.Add("af_revenue", amount.ToString());

            AppsFlyerLib.TrackEvent(CKApp.App.ApplicationContext, "af_purchase", dataMap);
        }
    }
}
