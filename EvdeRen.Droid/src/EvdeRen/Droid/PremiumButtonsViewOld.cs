/*
 * Inflates a panel of three subscription buttons (one month, one year, unlimited) and starts a
 * purchase for the tapped product. Init fills the buttons with localized labels, wires the click
 * handlers and creates a BillingController on a thread-pool thread; until that assignment, taps
 * are ignored. When the controller reports its products, SetPrice adds each price under its label,
 * and a completed purchase is forwarded through SuccessfullPurchase.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Android.Content;
    using Android.Graphics;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Xamarin.InAppBilling;
    using Logic;
    using Purchases;

    public class PremiumButtonsViewOld : RelativeLayout
    {
        private Button _oneMonthBtn;
        private Button _oneYearBtn;
        private Button _unlimitedBtn;

        /// <summary>
        /// Used by the Xamarin runtime to wrap an existing Java view; it skips Init, so no buttons
        /// or billing are set up through this path.
        /// </summary>
        public PremiumButtonsViewOld(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public PremiumButtonsViewOld(Context context) : base(context)
        {
            Init();
        }

        public PremiumButtonsViewOld(Context context, IAttributeSet attrs) : base(context, attrs){
            Init();
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event Action SuccessfullPurchase = () => { };

        public BillingController BillController { get; private set; }

        private void Init(){
            // Logged each time the view is built with a context, not when a button is tapped.
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.PremiumFreeTrialPopup);

            var inflater = (LayoutInflater) Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.layout_premium_buttons, this);

            _oneMonthBtn = FindViewById<Button>(Resource.Id.one_month_btn);
            _oneYearBtn = FindViewById<Button>(Resource.Id.one_year_btn);
            _unlimitedBtn = FindViewById<Button>(Resource.Id.premium_unlimited_btn);

            var messageText = FindViewById<TextView>(Resource.Id.dialog_message_text);

            var typeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
            _oneMonthBtn.Typeface = messageText.Typeface = _unlimitedBtn.Typeface = _oneYearBtn.Typeface = typeface;

            // The trailing newline reserves a second line for the price that SetPrice fills in
            // later.
            _oneMonthBtn.Text = (Data.Text.Current.Month + "\n");
            _oneYearBtn.Text = (Data.Text.Current.PremiumYear + "\n");
            _unlimitedBtn.Text = (Data.Text.Current.PremiumUlimit + "\n");

            _oneMonthBtn.Click +=
                (sender, e) =>
                {
                    // A tap flagged by PreventFastDoubleClick is dropped before analytics or
                    // billing, so a quick double tap starts one purchase.
                    if (ClickHelper.PreventFastDoubleClick(sender))
                        return;

                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.BuyOneMonthPremiumSubscription);
                    if (this.BillController != null)
                    {
                        this.BillController.Purchase(ProductId.OneMonthSubscription);
                    }
                };

            _oneYearBtn.Click +=
                (sender, e) =>
                {
                    if (ClickHelper.PreventFastDoubleClick(sender))
                        return;

                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.BuyOneYearPremiumSubscription);
                    if (this.BillController != null)
                    {
                        this.BillController.Purchase(ProductId.OneYearSubscription);
                    }
                };

            _unlimitedBtn.Click +=
                (sender, e) =>
                {
                    if (ClickHelper.PreventFastDoubleClick(sender))
                        return;

                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.BuyUnlimitedPremiumSubscription);
                    if (this.BillController != null)
                    {
                        this.BillController.Purchase(ProductId.UnlimitedSubscription);
                    }
                };

            // Controller creation and connection run off the UI thread; BillController stays null
            // until this work item assigns it.
            ThreadPool.QueueUserWorkItem(
                state =>
                {
                    BillController = new BillingController(Context as CustomActivity);
                    BillController.Connect();
                    BillController.OnAvailableProductsReceived += () => SetPrice(BillController.Products);
                    BillController.SuccessfullPurchase += HandleSuccessfullPurchase;
                });
        }
        
        /// <summary>
        /// Does nothing for a null or empty list. Otherwise First throws if any of the three
        /// product ids is absent, so the list must hold all three. Each button then reads label,
        /// newline, store price.
        /// </summary>
        public void SetPrice(IList<Product> products)
        {
            if (products != null && products.Any())
            {
                var monthSubscription = products.First(p => p.ProductId == ProductId.OneMonthSubscription.GetName());
                var yearSubscription = products.First(p => p.ProductId == ProductId.OneYearSubscription.GetName());
                var unlimitedSubscription = products.First(p => p.ProductId == ProductId.UnlimitedSubscription.GetName());

                _oneMonthBtn.Text = Data.Text.Current.Month + "\n" + monthSubscription.Price;
                _oneYearBtn.Text = Data.Text.Current.PremiumYear + "\n" + yearSubscription.Price;
                _unlimitedBtn.Text = Data.Text.Current.PremiumUlimit + "\n" + unlimitedSubscription.Price;
            }
        }

        private void HandleSuccessfullPurchase()
        {
            SuccessfullPurchase();
        }
    }
}
