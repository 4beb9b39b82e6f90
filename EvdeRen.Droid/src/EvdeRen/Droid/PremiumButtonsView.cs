/*
 * Shows the three premium purchase options (one month, one year, unlimited) with their localized
 * titles, prices and info text. Init inflates the layout, logs that the upgrade screen was shown
 * to both the promo manager and the analytics service, and wires each button to log its own event
 * and start a purchase. The product id for each purchase comes from the promo manager. A
 * BillingController is created and connected on a thread-pool thread. It calls SetPrice when its
 * product list arrives and forwards successful purchases to this view's SuccessfullPurchase event.
 * The promo manager also supplies the images on the year and unlimited buttons.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Linq;
    using System.Threading;

    using Android.Content;
    using Android.Util;
    using Android.Widget;
    using Android.Views;

    using EvdeRen.Data;
    using EvdeRen.Data.Common;
    using EvdeRen.Droid.Promo;
    using EvdeRen.Logic;
    using EvdeRen.Purchases;

    using Xamarin.InAppBilling;

    public class PremiumButtonsView : RelativeLayout
    {
        private LinearLayout _oneMonthBtn;
        private LinearLayout _oneYearBtn;
        private LinearLayout _unlimitedBtn;

        private TextView _oneMonthPrice;
        private TextView _oneYearPrice;
        private TextView _unlimitedPrice;

        private TextView _oneMonthInfo;
        private TextView _oneYearInfo;
        private TextView _unlimitedInfo;

        private ImageView _oneYearBtnImage;
        private ImageView _unlimitedBtnImage;

        private IPromoManager _promoManager;
        private Context _context;

        /// <summary>
        /// Starts with a no-op handler so it can be raised without a null check.
        /// </summary>
        public event Action SuccessfullPurchase = () => { };

        public PremiumButtonsView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public PremiumButtonsView(Context context) : base(context)
        {
            Init(context);
        }

        public PremiumButtonsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// Stays null until the background work in Init has run. Until then, button clicks only log
        /// their events.
        /// </summary>
        public BillingController BillController
        {
            get; private set;
        }

        private void Init (Context context)
        {
            _context = context;
            _promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            _promoManager.LogPromoEvent(context, AnalyticEventEnum.UpgradeScreen);

            var amplitudeService = IoCContainer.Container.Resolve<IAnalyticsService>();
            amplitudeService.LogEvent(AnalyticEventEnum.UpgradeScreen);

            LayoutInflater inflater = (LayoutInflater)this.Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.PremiumButtonsLayout, this);

            _oneMonthBtn = FindViewById<LinearLayout>(Resource.Id.premiumButtonOneMonthContainer);
            _oneYearBtn = FindViewById<LinearLayout>(Resource.Id.premiumButtonOneYearContainer);
            _unlimitedBtn = FindViewById<LinearLayout>(Resource.Id.premiumButtonUnlimitedContainer);

            _oneYearBtnImage = FindViewById<ImageView>(Resource.Id.premiumButtonOneYearHopImage);
            _unlimitedBtnImage = FindViewById<ImageView>(Resource.Id.premiumButtonUnlimitedHotImage);

            TextView oneMonthTitle = FindViewById<TextView>(Resource.Id.premiumButtonOneMonthTitle);
            TextView oneYearTitle = FindViewById<TextView>(Resource.Id.premiumButtonOneYearTitle);
            TextView oneUnlimitedTitle = FindViewById<TextView>(Resource.Id.premiumButtonUnlimitedTitle);

            _oneMonthPrice = FindViewById<TextView>(Resource.Id.premiumButtonOneMonthPrice);
            _oneYearPrice = FindViewById<TextView>(Resource.Id.premiumButtonOneYearPrice);
            _unlimitedPrice = FindViewById<TextView>(Resource.Id.premiumButtonUnlimitedPrice);

            _oneMonthInfo = FindViewById<TextView>(Resource.Id.premiumButtonOneMonthInfo);
            _oneYearInfo = FindViewById<TextView>(Resource.Id.premiumButtonOneYearInfo);
            _unlimitedInfo = FindViewById<TextView>(Resource.Id.premiumButtonUnlimitedInfo);

            var typeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
            // One font is shared by all price, info and title texts.
            _oneMonthPrice.Typeface = _oneYearPrice.Typeface = _unlimitedPrice.Typeface = typeface;
            _oneMonthInfo.Typeface = _oneYearInfo.Typeface = _unlimitedInfo.Typeface = typeface; 

            oneMonthTitle.Typeface = oneYearTitle.Typeface = oneUnlimitedTitle.Typeface = typeface; 

            oneMonthTitle.Text = Text.Current.PremiumMonth;
            oneYearTitle.Text = Text.Current.PremiumYear;
            oneUnlimitedTitle.Text =  Text.Current.PremiumUlimit;

            _oneMonthBtn.Click += (sender, e) =>
                {
                    var service = IoCContainer.Container.Resolve<IAnalyticsService>();
                    service.LogEvent(AnalyticEventEnum.BuyOnMonthButtonPress);
                    _promoManager.LogPromoEvent(_context, AnalyticEventEnum.BuyOnMonthButtonPress);

                    if (BillController != null)
                    {
                        // Each button buys the product id that the promo manager returns for its
                        // ProductId value. SetPrice uses the same lookups, so the shown prices
                        // match what is bought.
                        BillController.Purchase(_promoManager.GetInappProductId(_context, ProductId.OneMonthSubscription));
                    }
                };

            _oneYearBtn.Click += (sender, e) =>
                {
                    var service = IoCContainer.Container.Resolve<IAnalyticsService>();
                    service.LogEvent(AnalyticEventEnum.BuyOneYearButtonPress);
                    _promoManager.LogPromoEvent(_context, AnalyticEventEnum.BuyOneYearButtonPress);

                    if (BillController != null)
                    {
                        BillController.Purchase(_promoManager.GetInappProductId(_context, ProductId.OneYearSubscription));
                    }
                };
            _unlimitedBtn.Click += (sender, e) =>
                {
                    var service = IoCContainer.Container.Resolve<IAnalyticsService>();
                    service.LogEvent(AnalyticEventEnum.UpgradePremiumButtonPress);
                    _promoManager.LogPromoEvent(_context, AnalyticEventEnum.UpgradePremiumButtonPress);

                    if (BillController != null)
                    {
                        BillController.Purchase(_promoManager.GetInappProductId(_context, ProductId.Unlimited));
                    }
                };

            // Creating and connecting the billing controller runs off the calling thread. The
            // handlers are attached after Connect returns.
            ThreadPool.QueueUserWorkItem(
                _ =>
                    {
                        BillController = new BillingController(Context as CustomActivity);
                        BillController.Connect();

                        BillController.OnAvailableProductsReceived += SetPrice;
                        // Combining with the event's delegate adds its invocation list as it is at
                        // this moment. Handlers subscribed to SuccessfullPurchase after this line
                        // runs are not called by the controller through this link.
                        BillController.SuccessfullPurchase += SuccessfullPurchase;
                    });

            SetupBtnsImage();
        }

        private void SetupBtnsImage()
        {
            _oneYearBtnImage.SetImageResource(_promoManager.GetOneYearBtnImage(_context));
            _unlimitedBtnImage.SetImageResource(_promoManager.GetUnlimitedBtnImage(_context));
        }

        private void HandleSucessfullPurchase()
        {
            SuccessfullPurchase.Invoke();
        }
        public void SetPrice ()
        {
            // An empty product list is treated like a missing one. The prices keep their layout
            // text and the case is reported to the logger.
            var products = BillController.Products;
            if (products != null && products.Any())
            {
                var oneMonthId = _promoManager.GetInappProductId(_context, ProductId.OneMonthSubscription);
                var oneYearId = _promoManager.GetInappProductId(_context, ProductId.OneYearSubscription);
                var unlimitedId = _promoManager.GetInappProductId(_context, ProductId.Unlimited);
                
                // Both the info text and the price text for each button are looked up in the
                // received products by that button's product id.
                _promoManager.SetInfoText(_oneMonthInfo, products, oneMonthId);
                _promoManager.SetInfoText(_oneYearInfo, products, oneYearId);
                _promoManager.SetInfoText(_unlimitedInfo, products, unlimitedId);

                _promoManager.SetPriceText(_oneMonthPrice, products, oneMonthId);
                _promoManager.SetPriceText(_oneYearPrice, products, oneYearId);
                _promoManager.SetPriceText(_unlimitedPrice, products, unlimitedId);
            }
            else
            {
                IoCContainer.Container.Resolve<ILogger>().Report(new NullReferenceException(), "PremiumButtonsView::SetPrice, BillingController::Products = null");
            }
        }
    }
}
