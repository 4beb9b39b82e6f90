/*
 * Shows the onboarding pitch pages in a ViewPager with a circle indicator and a Skip button. On
 * the last page the Skip button is hidden and the indicator gets a bottom margin; on any other
 * page the button comes back and the margin is zero. Tapping Skip jumps to the end and logs an
 * analytics event. A Flurry session runs from OnStart to OnStop.
 */
using Android.App;
using Android.Content;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic;
using Android.OS;
using Android.Widget;
using Android.Support.V4.View;
using Flurry.Analytics;
using Android.Views;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.SnippetActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public class SnippetActivity : CustomActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.snippet_view);

            var skipBtn = FindViewById<Button>(Resource.Id.skipBtn);
            skipBtn.Text = Text.Current.Skip.ToUpper();
            var viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPager.Adapter = new ViewPagerAdapter(this, SupportFragmentManager);
            var pageIndicator = FindViewById<CircleIndicator>(Resource.Id.indicator);
            pageIndicator.SetViewPager(viewPager);
            // Example: with four pages, selecting position 3 hides Skip and applies the margin,
            // while selecting 0 to 2 shows Skip with no margin.
            viewPager.PageSelected += (sender, e) =>
                {
                    skipBtn.Visibility = (e.Position == viewPager.Adapter.Count - 1) ? ViewStates.Gone : ViewStates.Visible;
                    if (e.Position == viewPager.Adapter.Count - 1)
                    {
                        skipBtn.Visibility = ViewStates.Gone;
                        SetIndicatorBotMargin(pageIndicator, (int) Resources.GetDimension(Resource.Dimension.magnify_val_item_height));
                    }
                    else
                    {
                        skipBtn.Visibility = ViewStates.Visible;
                        SetIndicatorBotMargin(pageIndicator, 0);
                    }
                };
            skipBtn.Click += (sender, e) =>
                {
                    // Count is one past the last index; ViewPager clamps it to the last page, and
                    // the PageSelected handler above then hides the button.
                    viewPager.SetCurrentItem(viewPager.Adapter.Count, true);
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.OnboardingPitchSkipTap);
                };
        }

        void SetIndicatorBotMargin(CircleIndicator pageIndicator, int margin)
        {
            // Replaces the indicator's layout params outright with a fixed 10dp height;
            // LinearLayout params assume the indicator sits directly in a LinearLayout.
            var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, MultipleScreens.DpToPx(10));
            layoutParams.SetMargins(0, 0, 0, margin);
            pageIndicator.LayoutParameters = layoutParams;
        }

        #region Lifecycle

        protected override void OnStart()
        {
            base.OnStart();
            // Paired with OnEndSession in OnStop, so each period in which the activity is visible
            // counts as one session.
            FlurryAgent.OnStartSession(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            FlurryAgent.OnEndSession(this);
        }

        #endregion

        public static void Start(Context c)
        {
            c.StartActivity(typeof(SnippetActivity));
        }
    }
}
