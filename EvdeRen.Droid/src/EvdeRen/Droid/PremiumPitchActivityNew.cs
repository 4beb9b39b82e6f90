/*
 * Shows the premium pitch screen: a ViewPager of pitch pages that advances on a timer, a title and
 * bottom text from the promo manager, and purchase buttons whose success finishes the activity.
 * OnCreate resolves services and builds the origin-to-page mapping before base.OnCreate. It then
 * reads the from_screen extra, which active sales may override, and uses it to pick the first
 * page. The timer fires off the UI thread, so page changes go through RunOnUiThread, and the first
 * user touch turns auto-scroll off. PremiumViewPagerAdapterNew supplies the pages and puts promo
 * pages at the front.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid.Promo;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using EvdeRen.Premium;
using Java.Lang;
using Exception = System.Exception;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Subclasses can swap the layout, the buttons view and the initial-page logic through the
    /// three virtual hooks.
    /// </summary>
    [Activity(Theme = "@style/ThemeLight", Name = "com.torrovan.evderen.material.PremiumPitchActivityNew", ScreenOrientation = ScreenOrientation.Portrait, Exported = true)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class PremiumPitchActivityNew : CustomActivity, Premium.IPitchPageTouchListener
    {
        /// <summary>
        /// The origin of the screen; it picks the initial page and decides the back-press result
        /// and what happens after a purchase.
        /// </summary>
        protected PremiumFromScreenEnum fromScreen;

        protected ViewPager viewPager;
        protected FrameLayout premiumViewPagerLayout;
        
        private PremiumButtonsViewNew premiumButtonsView;

        private PremiumViewPagerAdapter viewPagerAdapter;
        private CircleIndicator circleIndicator;

        private Timer scrollTimer;
        /// <summary>
        /// Becomes false after the first user touch; the pager handlers check it before restarting
        /// the timer.
        /// </summary>
        private bool scrollTimerEnabled = true;
        private TextView title;
        private TextView freeBotText;

        private IPromoManager promoManager;
        private ISettingsService settingsService;
        private IAnalyticsService analyticService;
        private ILicenseManager licenseManager;

        /// <summary>
        /// Maps each origin screen to a pager index; InitMapping fills it.
        /// </summary>
        Dictionary<PremiumFromScreenEnum, int> mapping;

        protected override void OnCreate(Bundle bundle)
        {
            // Services are resolved first because InitMapping, called next, already uses
            // promoManager.
            promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
            licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
            
            InitMapping();

            base.OnCreate(bundle);

            // System.Timers.Timer raises Elapsed on a thread-pool thread every 3500 ms, which is
            // why OnTimerElapsed posts page changes to the UI thread.
            scrollTimer = new Timer(3500);
            scrollTimer.Enabled = true;
            scrollTimer.Elapsed += OnTimerElapsed;
            scrollTimerEnabled = true;

            // A missing extra yields 0, which is cast to whichever enum member has value 0.
            fromScreen = (PremiumFromScreenEnum)Intent.GetIntExtra("from_screen", 0);
            // Records the first time the Halloween limited offer was opened; the MinValue check
            // keeps later openings from overwriting it. A later override of fromScreen to
            // HalloweenLimitedOffer does not set the date.
            if (fromScreen == PremiumFromScreenEnum.HalloweenLimitedOffer && settingsService.SaleShownDate == DateTime.MinValue)
            {
                settingsService.SaleShownDate = DateTime.Now;
            }
            promoManager.ReinitFormatters();
            // Active sales override the origin passed in, and NeedShowSale takes priority over the
            // Halloween promo.
            if (IoCContainer.Container.Resolve<ISaleService>().NeedShowSale)
            {
                fromScreen = PremiumFromScreenEnum.HalloweenLimitedOffer;
            }
            else if (promoManager.IsHalloweenSaleEnabled(this))
            {
                fromScreen = PremiumFromScreenEnum.HalloweenPromo;
            }

            SetLayout();
            premiumViewPagerLayout = FindViewById<FrameLayout>(Resource.Id.premiumViewPagerLayout);
            title = FindViewById<TextView>(Resource.Id.tvTitle);
            title.Text = promoManager.GetTitle();
            var fontSize = promoManager.GetTitleTextSize();
            title.SetTextSize(ComplexUnitType.Dip, fontSize);
            freeBotText = FindViewById<TextView>(Resource.Id.freeBot);
            freeBotText.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Light.ttf");
            freeBotText.Text = promoManager.GetWalletPremiumScreenTextBottom(this);

            RelativeLayout forbiddenProfileLayout = FindViewById<RelativeLayout>(Resource.Id.forbiddenProfileLayout);

            // Set close btn
            ImageButton closeButton = FindViewById<ImageButton>(Resource.Id.closeButton);
            closeButton.Click += OnCloseBtn;

            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPagerAdapter = new PremiumViewPagerAdapterNew(this, SupportFragmentManager);
            viewPager.Adapter = viewPagerAdapter;

            circleIndicator = FindViewById<CircleIndicator>(Resource.Id.circleIndicator);
            circleIndicator.SetViewPager(viewPager);
            // A drag stops auto-scroll and returning to idle restarts it, so the timer does not
            // move the page during a swipe; this only applies while auto-scroll is still enabled.
            viewPager.PageScrollStateChanged += (sender, e) =>
                {
                    if (scrollTimerEnabled)
                    {
                        if (e.State == ViewPager.ScrollStateDragging)
                        {
                            scrollTimer.Stop();
                        }
                        else if (e.State == ViewPager.ScrollStateIdle)
                        {
                            scrollTimer.Start();
                        }
                    }
                };
            // ScrollContent stops the timer after each automatic move. This handler starts it
            // again once the page is selected, which keeps the auto-advance loop going.
            viewPager.PageSelected += (sender, e) =>
                {
                    if (scrollTimerEnabled)
                    {
                        scrollTimer.Start();
                    }
                };

            // SetPremiumButtonsView, including any override, must assign premiumButtonsView before
            // the event subscription on the next line.
            SetPremiumButtonsView();
            premiumButtonsView.SuccessfullPurchase += HandleSucessfullPurchase;

            premiumViewPagerLayout.Visibility = ViewStates.Visible;
            SetupInitialPage(forbiddenProfileLayout);

            // When a promo is active, the first page is shown instead of the page chosen by
            // SetupInitialPage.
            if (promoManager.IsPromoActive(this))
            {
                viewPager.SetCurrentItem(0, false);
            }
        }

        protected virtual void SetLayout()
        {
            SetContentView(Resource.Layout.PremiumPitchScreen);
        }

        protected virtual void SetPremiumButtonsView()
        {
            premiumButtonsView = FindViewById<PremiumButtonsViewNew>(Resource.Id.premiumButtonsView);
        }

        protected override void OnStart()
        {
            base.OnStart();

            Flurry.Analytics.FlurryAgent.OnStartSession(this);
        }

        protected override void OnStop()
        {
            base.OnStop();

            Flurry.Analytics.FlurryAgent.OnEndSession(this);
        }

        protected override void OnDestroy()
        {
            // The billing controller may be null, so it is disconnected only if it exists.
            if (premiumButtonsView.BillController != null)
            {
                premiumButtonsView.BillController.Disconnect();
            }
            analyticService.LogEvent(AnalyticEventEnum.FlowExitPremium);

            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Every activity result is passed to the billing controller so it can handle the
            // result of its purchase flow.
            premiumButtonsView.BillController.HandleOnActivityResult(requestCode, resultCode, data);
        }

        public override void OnBackPressed()
        {
            // For these two origins, back sets Canceled explicitly before the default handling
            // finishes the activity.
            if (fromScreen == PremiumFromScreenEnum.PortraitMode || fromScreen == PremiumFromScreenEnum.LimitedOffer)
            {
                SetResult(Result.Canceled);
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// Runs on the timer thread. On the last page it wraps to the first with animation;
        /// otherwise it moves one page right through ScrollContent.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (viewPager.CurrentItem == viewPagerAdapter.Count - 1)
            {
                RunOnUiThread(() => viewPager.SetCurrentItem(0, true));
            }
            else
            {
                ScrollContent(Direction.Right);
            }
        }

        /// <summary>
        /// TryGetValue leaves initialItem at 0 when the origin is not mapped, for example
        /// SeasonalMailing or HalloweenLimitedOffer. This implementation does not use the
        /// forbidden-profile layout.
        /// </summary>
        protected virtual void SetupInitialPage(RelativeLayout forbiddenProfileLayout)
        {
            int initialItem;
            mapping.TryGetValue(fromScreen, out initialItem);
            viewPager.SetCurrentItem(initialItem, false);
        }

        private void InitMapping()
        {
            // Indices move up by one when the Halloween sale or wallet promo is enabled, to leave
            // room at the front. Example: PieChart maps to page 4 without a promo and page 5 with
            // one. HalloweenPromo always maps to page 0.
            int shift = (promoManager.IsHalloweenSaleEnabled(this) || promoManager.IsWalletPromoEnabled(this)) ? 1 : 0;

            mapping = new Dictionary<PremiumFromScreenEnum, int>()
            {
                { PremiumFromScreenEnum.BudgetArrow, shift },
                { PremiumFromScreenEnum.DashboardAddButton, shift },
                { PremiumFromScreenEnum.DashboardStar, 1+shift },
                { PremiumFromScreenEnum.PieChart, 4+shift }, 
                { PremiumFromScreenEnum.TargetFund, 2+shift },
                { PremiumFromScreenEnum.BudgetList, 3+shift },
                { PremiumFromScreenEnum.RateUsLowRate, 3+shift },
                { PremiumFromScreenEnum.PortraitMode, 3+shift },
                { PremiumFromScreenEnum.LimitedOffer, 3+shift },
                { PremiumFromScreenEnum.HalloweenPromo, 0 },
            };
        }

        private void OnCloseBtn(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// Clamps the target to the range 0 to Count-1, then stops the timer; the PageSelected
        /// handler restarts it after the move.
        /// </summary>
        private void ScrollContent(Direction direction)
        {
            int nextItem = 0;
            switch (direction)
            {
                case Direction.Left:
                    nextItem = viewPager.CurrentItem - 1;
                    nextItem = nextItem < 0 ? 0 : nextItem;
                    break;
                case Direction.Right:
                    nextItem = viewPager.CurrentItem + 1;
                    nextItem = nextItem >= viewPagerAdapter.Count ? viewPagerAdapter.Count - 1 : nextItem;
                    break;
            }

            RunOnUiThread(() => viewPager.SetCurrentItem(nextItem, true));

            scrollTimer.Stop();
        }

        /// <summary>
        /// A purchase from the seasonal mailing only logs its analytics event. A purchase from any
        /// other origin opens signup with a success popup, but only when no sync email is set and a
        /// license is present. In both cases the result is Ok and the activity finishes.
        /// </summary>
        private void HandleSucessfullPurchase()
        {
            if (fromScreen == PremiumFromScreenEnum.SeasonalMailing)
            {
                analyticService.LogEvent(AnalyticEventEnum.Premium75OffEmailPurchase);
            }
            if (fromScreen != PremiumFromScreenEnum.SeasonalMailing 
                && string.IsNullOrEmpty(settingsService.EmailForSync) 
                && licenseManager.HasLicense)
            {
                var intent = new Intent(this, typeof(SignupActivity));
                intent.PutExtra("ShowSuccessfullPurchasePopup", true);
                StartActivity(intent);
            }
            SetResult(Result.Ok);
            this.Finish();
        }

        #region IPitchPageTouchListener implementation

        /// <summary>
        /// Any touch on a pitch page disables auto-scroll for the rest of this activity; nothing
        /// here turns it back on.
        /// </summary>
        public void OnTouch()
        {
            scrollTimerEnabled = false;
            scrollTimer.Stop();
        }

        #endregion
    }

    /// <summary>
    /// Builds six standard pages with ids 0 to 5, then puts optional promo pages in front of them.
    /// </summary>
    public class PremiumViewPagerAdapterNew : PremiumViewPagerAdapter
    {
        public PremiumViewPagerAdapterNew(Context context, Android.Support.V4.App.FragmentManager fm) : base(context, fm)
        {
        }

        protected override void CreatePitchPages()
        {
            pages = new List<PitchPage>
            {
                new PitchPage(0, true),
                new PitchPage(1, true),
                new PitchPage(2, true),
                new PitchPage(3, true),
                new PitchPage(4, true),
                new PitchPage(5, true)
            };

            PitchPage pitchPage;
            // The promo page goes in first so that the Halloween page, inserted afterwards, ends
            // up at index 0. Example: with both present the order is Halloween page, promo page,
            // then pages 0 to 5, giving a Count of 8.
            if (promoManager.TryGetPitchPage(context, out pitchPage))
            {
                pages.Insert(0, pitchPage);
            }
            if (promoManager.IsHalloweenSaleEnabled(context))
            {
                pages.Insert(0, new PitchPage(6, true));
            }
        }
    }
}
