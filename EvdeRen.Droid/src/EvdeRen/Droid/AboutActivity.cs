/*
 * Shows the about screen with localized title, version and description text, plus two bottom
 * panels, social links and privacy policy, that slide up from below the visible area. Each panel's
 * open state is kept in a bool field. ChangePanelVisibility reads that flag as "currently open"
 * and animates the panel's y either off screen or up against the bottom edge. A shadow view
 * appears when a panel is opened, and tapping it slides any open panel away and hides itself. The
 * social buttons close their panel quickly and then start an intent built by SocialHelper.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using Android.Animation;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.AboutActivity", ParentActivity = typeof(SettingsActivity), Theme = "@style/ThemeLight", LaunchMode = LaunchMode.SingleTop)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.SettingsActivity")]
    public class AboutActivity : CustomActivity
    {
        private Toolbar _toolbar;
        private LinearLayout _socialNetworksPanel;
        private LinearLayout _privacyPolicyPanel;
        private View _shadowView;
        /// <summary>
        /// True while the matching panel is slid up. ChangePanelVisibility takes it as the current
        /// state, so it closes the panel when the flag is true and opens it when it is false.
        /// </summary>
        private bool _socialPanelOpen;
        private bool _privacyPolicyPanelOpen;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.activity_about);

            _toolbar = FindViewById<Toolbar>(Resource.Id.Toolbar);
            SetSupportActionBar(_toolbar);
            // Shows the up arrow, whose target is SettingsActivity as named by the ParentActivity
            // and meta-data attributes on the class.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Data.Text.Current.About;
            var titleTextView = FindViewById<TextView>(Resource.Id.textViewTitle);
            var versionTextView = FindViewById<TextView>(Resource.Id.textViewVersion);
            var contentTextView = FindViewById<TextView>(Resource.Id.textViewContent);
            titleTextView.Text = Data.Text.Current.SnippetTitle1;
            versionTextView.Text = string.Format("Версия {0}", AppVersion.GetVersionName());
            contentTextView.Text = Data.Text.Current.AboutCkContent;
            var socialNetworksTextView = FindViewById<TextView>(Resource.Id.SocialNetworksTextView);
            var privacyPolicyTextView = FindViewById<TextView>(Resource.Id.PrivacyPolicyTextView);
            socialNetworksTextView.Text = Data.Text.Current.SocialNetworks;
            privacyPolicyTextView.Text = Data.Text.Current.PrivacyPolicy;
            // These handlers use _shadowView and the panel fields, which are assigned further
            // down. That works because the handlers only run on a click, after OnCreate has
            // returned.
            socialNetworksTextView.Click += (sender, e) =>
                {
                    Console.WriteLine(" ****** AboutActivity :: Social Networks");
                    // The flag is read before it is set, so a closed panel (false) is animated up
                    // into view here.
                    ChangePanelVisibility(_socialNetworksPanel, _socialPanelOpen, duration: 500);
                    _shadowView.Visibility = ViewStates.Visible;
                    _socialPanelOpen = true;
                };
            privacyPolicyTextView.Click += (sender, e) =>
                {
                    Console.WriteLine(" ****** AboutActivity :: Privacy Btn");
                    ChangePanelVisibility(_privacyPolicyPanel, _privacyPolicyPanelOpen, duration: 500);
                    _shadowView.Visibility = ViewStates.Visible;
                    _privacyPolicyPanelOpen = true;
                };

            _shadowView = this.FindViewById(Resource.Id.ShadowView);
            _shadowView.Visibility = ViewStates.Gone;
            _shadowView.Click += (sender, e) =>
                {
                    // Closes whichever panels are open with a shorter 150 ms animation and clears
                    // their flags. The shadow is Visible at this point, so the toggle below hides
                    // it.
                    if (_socialPanelOpen)
                    {
                        ChangePanelVisibility(_socialNetworksPanel, _socialPanelOpen, 150);
                        _socialPanelOpen = false;
                    }
                    if (_privacyPolicyPanelOpen)
                    {
                        ChangePanelVisibility(_privacyPolicyPanel, _privacyPolicyPanelOpen, 150);
                        _privacyPolicyPanelOpen = false;
                    }
                    _shadowView.Visibility = _shadowView.Visibility == ViewStates.Gone ? ViewStates.Visible : ViewStates.Gone;
                };
            _socialNetworksPanel = FindViewById<LinearLayout>(Resource.Id.SocialNetworksContainer);
            _privacyPolicyPanel = FindViewById<LinearLayout>(Resource.Id.PrivacyPolicyContainer);
            // Both panels start with their top edge at the available screen height, just below
            // what is visible. The first open then animates up from off screen.
            _socialNetworksPanel.SetY(MultipleScreens.AvailableScreenHeight);
            _privacyPolicyPanel.SetY(MultipleScreens.AvailableScreenHeight);
            FindViewById<TextView>(Resource.Id.FacebookTextView).Text = Data.Text.Current.Facebook;
            FindViewById<TextView>(Resource.Id.TwitterTextView).Text = Data.Text.Current.Twitter;
            FindViewById<TextView>(Resource.Id.BlogTextView).Text = Data.Text.Current.BlogTitle;
            var blogBtn = FindViewById<ImageButton>(Resource.Id.BlogImageButton);
            var twitterBtn = FindViewById<ImageButton>(Resource.Id.TwitterImageButton);
            var facebookBtn = FindViewById<ImageButton>(Resource.Id.FacebookImageButton);
            // Each social button slides the panel away in 20 ms and clears its flag before opening
            // the external target.
            facebookBtn.Click += (sender, e) =>
                {
                    ChangePanelVisibility(_socialNetworksPanel, _socialPanelOpen, 20);
                    _socialPanelOpen = false;
                    StartActivity(SocialHelper.GetOpenFacebookIntent(this));
                };
            twitterBtn.Click += (sender, e) =>
                {
                    ChangePanelVisibility(_socialNetworksPanel, _socialPanelOpen, 20);
                    _socialPanelOpen = false;
                    StartActivity(SocialHelper.GetOpenTwitterIntent(this));
                };
            blogBtn.Click += (sender, e) =>
                {
                    ChangePanelVisibility(_socialNetworksPanel, _socialPanelOpen, 20);
                    _socialPanelOpen = false;
                    StartActivity(SocialHelper.GetOpenCKBlogInent(this));
                };
        }

        /// <summary>
        /// The open argument is the panel's current state. If it is true, y goes to
        /// AvailableScreenHeight, which moves the panel off screen. If it is false, y goes to
        /// AvailableScreenHeight minus MeasuredHeight, so the panel's bottom meets the bottom of
        /// the available area. For example, a height of 1800 and a panel of 600 give y 1200.
        /// MeasuredHeight is 0 until the panel has been measured.
        /// </summary>
        private void ChangePanelVisibility(View panel, bool open, int duration = 500)
        {
            ObjectAnimator anim;
            if (open)
                anim = ObjectAnimator.OfFloat(panel, "y", MultipleScreens.AvailableScreenHeight);
            else
                anim = ObjectAnimator.OfFloat(panel, "y", MultipleScreens.AvailableScreenHeight - panel.MeasuredHeight);
            anim.SetDuration(duration);
            anim.Start();
        }
    }
}
