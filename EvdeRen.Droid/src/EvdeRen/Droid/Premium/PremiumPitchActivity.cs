/*
 * Presents the premium upsell screen: a self-advancing pager of feature pages, purchase buttons,
 * and an alternate panel for the blocked-profile case. OnCreate resolves its services and starts a
 * 3.5 s timer. It then settles which screen it was opened from, with a pending sale overriding the
 * intent value with FromGift, builds the views and lets SetupInitialPage pick the first page. The
 * timer, the arrow buttons and the pager's own events share one Timer: moving a page stops it, and
 * page selection or a settled drag starts it again. A completed purchase finishes with Result.Ok,
 * while the close button and some back presses finish cancelled. SetLayout, SetPremiumButtonsView
 * and SetupInitialPage are virtual so a subclass can swap the layout, the buttons view and the
 * starting page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid.Premium;
using EvdeRen.Premium;
using EvdeRen.Logic;
using EvdeRen.Data;
using System.Timers;
using EvdeRen.Droid.Promo;
using Android.Support.V4.App;

namespace EvdeRen.Droid.Premium
{
    [Activity ( Exported = true, Name = "com.torrovan.evderen.material.PremiumPitchActivity", Theme = "@style/ThemeLight",
        ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait )]
    [MetaData ( "android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity" )]
	public class PremiumPitchActivity : CustomActivity
	{
        /// <summary>
        /// Where the screen was opened from. It chooses the starting page, the back-press result
        /// and the purchase analytics event.
        /// </summary>
        protected PremiumFromScreenEnum fromScreen;
        protected ViewPager viewPager;
        protected FrameLayout premiumViewPagerLayout;
        PremiumButtonsView premiumButtonsView;
        PremiumViewPagerAdapter viewPagerAdapter;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why every pager
        /// change it triggers is posted with RunOnUiThread.
        /// </summary>
        Timer scrollTimer;
        TextView title;
        TextView freeBotText;
        private IPromoManager promoManager;
        private ISettingsService settingsService;
        private IAnalyticsService analyticService;

        protected override void OnCreate ( Android.OS.Bundle bundle )
        {
            promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
		    base.OnCreate ( bundle );
		    // Ticks every 3500 ms from here on and drives the auto-advance in OnTimerElapsed.
		    scrollTimer = new Timer(3500);
            scrollTimer.Enabled = true;
            scrollTimer.Elapsed += OnTimerElapsed;
            fromScreen = ( PremiumFromScreenEnum ) Intent.GetIntExtra ( "from_screen", ( int )PremiumFromScreenEnum.None );
            // Checks the intent value before the sale override below. SaleShownDate is stamped
            // only on a gift-opened visit while it still holds MinValue, so a stored date is never
            // overwritten.
            if (fromScreen == PremiumFromScreenEnum.FromGift && settingsService.SaleShownDate == System.DateTime.MinValue)
            {
                settingsService.SaleShownDate = System.DateTime.Now;
            }
            promoManager.ReinitFormatters();
            // A due sale forces the gift flow even when the intent named another screen. This also
            // changes the starting page and back behaviour, which both key off fromScreen.
            if (IoCContainer.Container.Resolve<ISaleService>().NeedShowSale)
            {
                fromScreen = PremiumFromScreenEnum.FromGift;
            }
            SetLayout();
            premiumViewPagerLayout = FindViewById<FrameLayout>(Resource.Id.premiumViewPagerLayout);
            title = FindViewById <TextView>(Resource.Id.title);
            // Title text and size both come from the promo manager, so they can vary with its
            // state.
            title.Text = promoManager.GetTitle();
            title.SetTextSize(ComplexUnitType.Dip, promoManager.GetTitleTextSize());
            freeBotText = FindViewById<TextView>(Resource.Id.freeBotText);
            freeBotText.Text = promoManager.GetWalletPremiumScreenTextBottom(this);
            RelativeLayout forbiddenProfileLayout = FindViewById<RelativeLayout>(Resource.Id.forbiddenLayout);
            ImageButton closeBtn = FindViewById<ImageButton>(Resource.Id.closeBtn);
            closeBtn.Click += OnCloseBtn;
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPagerAdapter = new PremiumViewPagerAdapter(this, SupportFragmentManager); 
            viewPager.Adapter = viewPagerAdapter;
            // Dragging pauses auto-advance and settling resumes it, so the timer never pulls the
            // user off a page mid-swipe.
            viewPager.PageScrollStateChanged += (sender, e) => 
            {
                if(e.State == ViewPager.ScrollStateDragging) {
                    scrollTimer.Stop();    
                }
                else if(e.State == ViewPager.ScrollStateIdle) {
                    scrollTimer.Start();    
                }
            };
            // Restarts the timer on each page change. This undoes the Stop in ScrollContent and
            // gives the new page a full interval.
            viewPager.PageSelected += (sender, e) => 
            {
                scrollTimer.Start();    
            };
            ImageButton leftBtn = FindViewById<ImageButton>(Resource.Id.leftBtn);
            leftBtn.Click += (object sender, System.EventArgs e) => 
            {
                ScrollContent(Direction.Left);    
            };
            ImageButton rightBtn = FindViewById<ImageButton>(Resource.Id.rightBtn);
            rightBtn.Click += (object sender, System.EventArgs e) => 
            {
                ScrollContent(Direction.Right);   
            };
            SetPremiumButtonsView();
            // Subscribed after SetPremiumButtonsView, so the view chosen by an override is the one
            // whose purchases finish this screen.
            premiumButtonsView.SuccessfullPurchase += HandleSucessfullPurchase;
            // Made visible before SetupInitialPage so that its CategoryProfileLimit case can hide
            // it again.
            premiumViewPagerLayout.Visibility = ViewStates.Visible;
            SetupInitialPage(forbiddenProfileLayout);
            // Applied after SetupInitialPage, so an active promo opens on the first page whatever
            // page the origin chose.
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
            premiumButtonsView = FindViewById<PremiumButtonsView>(Resource.Id.premiumButtonsView);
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
            // The billing controller may be absent, so it is disconnected only when set; the close
            // event is logged on every destroy.
            if(premiumButtonsView.BillController != null)
            {
                premiumButtonsView.BillController.Disconnect();
            }
            analyticService.LogEvent(AnalyticEventEnum.Premium_Screen_Closed);
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Billing flows report back through this activity, so their results are forwarded to
            // the buttons view's controller.
            premiumButtonsView.BillController.HandleOnActivityResult(requestCode, resultCode, data);
        }

        public override void OnBackPressed()
        {
            // These two origins get an explicit Canceled so their callers can tell the user left
            // without buying.
            if(fromScreen == PremiumFromScreenEnum.ThePaymentCycleIsNotCompleted || fromScreen == PremiumFromScreenEnum.CategoryProfileLimit)
            {
                SetResult(Result.Canceled);
            }
            base.OnBackPressed();
        }

        void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // On the last page the tick wraps to page 0 instead of clamping. On any other page it
            // advances one page through ScrollContent.
            if(viewPager.CurrentItem == viewPagerAdapter.Count - 1)
            {
                RunOnUiThread(() => 
                {  
                    viewPager.SetCurrentItem(0, true);
                });
            }
            else
            {
                ScrollContent(Direction.Right);
            }
        }

        protected virtual void SetupInitialPage(RelativeLayout forbiddenProfileLayout)
        {
            // Hidden by default; only the CategoryProfileLimit case shows it, in place of the
            // pager.
            forbiddenProfileLayout.Visibility = ViewStates.Gone;
            // RemoveAds, AutomatedBackup and any unlisted origin start on page 0. CustomCategory
            // and the unfinished-payment origin share page 4, and the latter also logs an
            // analytics event.
            switch(fromScreen)
            {
            case PremiumFromScreenEnum.RemoveAds:
                viewPager.SetCurrentItem(0, false);
                break;
            case PremiumFromScreenEnum.AutomatedBackup:
                viewPager.SetCurrentItem(0, false);
                break;
            case PremiumFromScreenEnum.Graphs:
                viewPager.SetCurrentItem(1, false);
                break;
            case PremiumFromScreenEnum.Export:
                viewPager.SetCurrentItem(2, false);
                break;
            case PremiumFromScreenEnum.PremiumFeatures:
                viewPager.SetCurrentItem(3, false);
                break;
            case PremiumFromScreenEnum.CustomCategory:
                viewPager.SetCurrentItem(4, false);
                break;
            case PremiumFromScreenEnum.ThePaymentCycleIsNotCompleted:
                viewPager.SetCurrentItem(4, false);
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Premium_ScreenShown_From_EvdeRenLogin);
                break;
            case PremiumFromScreenEnum.CategoryProfileLimit:
                premiumViewPagerLayout.Visibility = ViewStates.Gone;
                forbiddenProfileLayout.Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.forbiddenLayoutTitle).Text = Text.Current.PremiumCreateProfileWithoutSubscription;
                break;
            default:
                viewPager.SetCurrentItem(0, false);
                break;
            }
        }

        void OnCloseBtn(object sender, System.EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// Clamps rather than wraps. With the pager on page 0, Left gives -1 and stays at 0; if
        /// Count were 5 and the pager were on page 4, Right would give 5 and stay at 4.
        /// </summary>
        void ScrollContent(Direction direction)
        {
            int nextItem = 0;
            switch(direction)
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

            // Posted to the UI thread because this also runs from the timer's thread-pool tick.
            RunOnUiThread(() => {
                viewPager.SetCurrentItem(nextItem, true);
            });
            // Stops auto-advance after each move; PageSelected restarts it when the page actually
            // changes.
            scrollTimer.Stop();  
        }

        void HandleSucessfullPurchase ()
        {
            // The snippet page's discount button logs this same event when it asks for a premium
            // intent with this origin.
            if(fromScreen == PremiumFromScreenEnum.EvdeRenUserStartDialog)
            {
                analyticService.LogEvent(AnalyticEventEnum.Premium_ScreenShown_From_EvdeRenLogin_FirstMonthBought);
            }
            // Within this screen, Ok is set only here after a completed purchase; the close button
            // and back presses leave a cancelled or unset result.
            SetResult(Result.Ok);
            Finish();
        }
	}
}
