/*
 * Supplies the intro carousel: six fixed snippet pages, each rendered by a SnippetFragment, with
 * the sixth also carrying the onboarding buttons. The adapter builds the page list once in its
 * constructor and hands each page to SnippetFragment.NewIntance, which stores it in the fragment's
 * arguments; the fragment reads it back when it fills its view. On the sixth page the buttons
 * either buy a discounted premium month and then sign up, continue for free straight to the main
 * screen, or log into an existing account. Both the free path and the return from signup end in
 * StartApplicationFirstTime, which marks first launch as done and replaces the host activity with
 * the main screen.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid.Premium;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic;
using EvdeRen.Premium;

namespace EvdeRen.Droid
{
    public class ViewPagerAdapter : FragmentPagerAdapter
    {
        /// <summary>
        /// Built once in the constructor. Count and GetItem index it, so the page set stays fixed
        /// for the adapter's lifetime.
        /// </summary>
        List<SnippetPage> _snippets;
        private IPromoManager _promoManager;
        
        public ViewPagerAdapter(Context context, FragmentManager fm) : base(fm)
        {
            // Resolved before CreateSnippets, which needs it for the sixth page's text.
            _promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            CreateSnippets(context);
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // Makes a new fragment per call. FragmentPagerAdapter asks for an item only when it
            // holds no fragment for that position yet.
            return SnippetFragment.NewIntance(_snippets[position]);
        }

        public override int Count
        {
            get { return _snippets.Count; }
        }

        private void CreateSnippets(Context context)
        {
            // Unlike the other five fixed strings, the sixth page's text comes from the promo
            // manager using the context. Its title is also what SnippetFragment matches to add the
            // buttons.
            _snippets = new List<SnippetPage>() 
            {
                new SnippetPage { Title = Text.Current.SnippetTitle1, Text = Text.Current.SnippetMessage1, ImageDrawableId= Resource.Drawable.snippet_icon0 },
                new SnippetPage { Title = Text.Current.SnippetTitle2, Text = Text.Current.SnippetMessage2, ImageDrawableId= Resource.Drawable.snippet_icon1 },
                new SnippetPage { Title = Text.Current.SnippetTitle3, Text = Text.Current.SnippetMessage3, ImageDrawableId= Resource.Drawable.snippet_icon2 },
                new SnippetPage { Title = Text.Current.SnippetTitle4, Text = Text.Current.SnippetMessage4, ImageDrawableId= Resource.Drawable.snippet_icon3 },
                new SnippetPage { Title = Text.Current.SnippetTitle5, Text = Text.Current.SnippetMessage5, ImageDrawableId= Resource.Drawable.snippet_icon4 },
                new SnippetPage { Title = Text.Current.SnippetTitle6, Text = _promoManager.GetSnippet6Message(context), ImageDrawableId= Resource.Drawable.snippet_icon5},
            };
        }
    }

    /// <summary>
    /// Plain data for one page: heading, body and a drawable resource id.
    /// </summary>
    public class SnippetPage
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public int ImageDrawableId { get; set; }
    }
    
    public class SnippetFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Request codes that let OnActivityResult tell the premium screen's result apart from
        /// signup's.
        /// </summary>
        const int PremiumRequestCode = 9999;
        const int SignupRequestCode = 9998;

        public int PageIndex { get; set; }
        TextView title;
        TextView text;
        ImageView image;
        
        /// <summary>
        /// Values go into the Arguments bundle rather than fields, so they are still there when the
        /// framework recreates the fragment.
        /// </summary>
        public static SnippetFragment NewIntance(SnippetPage page)
        {
            var fragment = new SnippetFragment
            {
                Arguments = new Android.OS.Bundle()
            };
            fragment.Arguments.PutString("snippet_title", page.Title);
            fragment.Arguments.PutString("snippet_text", page.Text);
            fragment.Arguments.PutInt("snippet_drawable_id", page.ImageDrawableId);
            return fragment;
        }

        string Title
        {
            get { return Arguments.GetString("snippet_title"); }
        }

        string SnippetText
        {
            get { return Arguments.GetString("snippet_text"); }
        }

        int DrawableId
        {
            // An absent id reads as 0.
            get { return Arguments.GetInt("snippet_drawable_id", 0); }
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Inflated with no parent. The child views are kept in fields for OnActivityCreated to
            // fill.
            var view = (LinearLayout)inflater.Inflate(Resource.Layout.snippetPage, null);
            title = view.FindViewById<TextView>(Resource.Id.title);
            text = view.FindViewById<TextView>(Resource.Id.text);
            image = view.FindViewById<ImageView>(Resource.Id.image);

            // The sixth page is recognised by its title text, so any page whose title equals
            // SnippetTitle6 gets the buttons.
            if (Title == Text.Current.SnippetTitle6)
            {
                LinearLayout innerLayout = view.FindViewById<LinearLayout>(Resource.Id.innerLayout);
                // Zero heights with weights of 0.7 and 0.3 split the page 70/30 between the inner
                // layout and the bottom layout.
                LinearLayout.LayoutParams innerLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0) { Weight = 0.7f };
                innerLayout.LayoutParameters = innerLayoutParams;

                LinearLayout bottomLayout = view.FindViewById<LinearLayout>(Resource.Id.bottomLayout);
                LinearLayout.LayoutParams bottomLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0) { Weight = 0.3f };
                bottomLayout.LayoutParameters = bottomLayoutParams;
                
                // The first button sits below the bigger top margin; the two after it use the
                // smaller one.
                int higherMargin = (int)Resources.GetDimension(Resource.Dimension.snippet_6_button_bigger_topmargin);
                int lowerMargin = (int)Resources.GetDimension(Resource.Dimension.snippet_6_button_smaller_topmargin);

                Button btn = new Button(this.Activity);
                LinearLayout.LayoutParams lParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                lParams.SetMargins(0, higherMargin, 0, 0);
                btn.LayoutParameters = lParams;
                btn.Text = Text.Current.UseDiscount;
                btn.SetTextColor(Android.Graphics.Color.White);
                btn.SetBackgroundResource(Resource.Drawable.snippet_btn);
                // Logs the purchase event and opens premium with the EvdeRenUserStartDialog
                // origin. On Ok, OnActivityResult goes on to signup.
                btn.Click += (sender, e) => {
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Premium_ScreenShown_From_EvdeRenLogin_FirstMonthBought);
                    var intent = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>().Create(this.Context, PremiumFromScreenEnum.EvdeRenUserStartDialog);
                    StartActivityForResult(intent, PremiumRequestCode);
                };
                innerLayout.AddView(btn);

                Button signupBtn = new Button(this.Activity);
                LinearLayout.LayoutParams lParams2 = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                lParams2.SetMargins(0, lowerMargin, 0, 0);
                signupBtn.LayoutParameters = lParams2;
                signupBtn.Text = Text.Current.ContinueFoFree;
                signupBtn.SetBackgroundResource(Resource.Drawable.snippet_btn_signup);
                signupBtn.SetTextColor(Android.Graphics.Color.White);
                signupBtn.Click += OnFirstTimeBtnClicked;
                innerLayout.AddView(signupBtn);

                Button noAccountButton = new Button(this.Activity);
                LinearLayout.LayoutParams lParams3 = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                lParams3.SetMargins(0, lowerMargin, 0, 0);
                noAccountButton.LayoutParameters = lParams3;
                noAccountButton.Text = Text.Current.IamEvdeRenUser;
                noAccountButton.SetBackgroundResource(Resource.Drawable.snippet_btn_no_account);
                // Opens login through the host's StartForResult callback, and a successful login
                // finishes the host. If the host isn't a CustomActivity, nothing opens.
                noAccountButton.Click += (sender, e) => {
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Snippet_6_IAlreadyKIButtonClick);
                    Intent loginIntent = new Intent(Activity, typeof(LoginActivity));
                    loginIntent.PutExtra("fromWelcomeScreen", true);
                    CustomActivity ca = this.Activity as CustomActivity;
                    if(ca != null)
                    {
                        ca.StartForResult(loginIntent, (result, resultIntent) => {
                            if((int)result == (int)Android.App.Result.Ok)
                            {
                                ca.Finish();
                            }
                        });
                    }
                };
                innerLayout.AddView(noAccountButton);
            }
            return view;
        }

        /// <summary>
        /// Runs after OnCreateView, so the fields it fills are already set. Text and image are read
        /// from Arguments each time.
        /// </summary>
        public override void OnActivityCreated(Android.OS.Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            title.Text = Title;
            text.Text = SnippetText;
            image.SetImageResource(DrawableId);
        }

        void OnFirstTimeBtnClicked(object sender, EventArgs e)
        {
            // When PreventSecondClick returns true, the click is dropped before any logging or
            // setup.
            if(ClickHelper.PreventSecondClick(sender))
            {
                return;
            }
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Snippet_6_SingUpButtonClick);
            StartApplicationFirstTime();
        }

        /// <summary>
        /// Marks first launch as done, suppresses the SMS welcome screen and refreshes currency
        /// rates. On Russian-language devices it also creates the SMS feature notification, then
        /// swaps in the main screen.
        /// </summary>
        void StartApplicationFirstTime()
        {
            IoCContainer.Container.Resolve<IMobileCurrencyRateService>().UpdateCurrenciesRates();
            IoCContainer.Container.Resolve<ISettingsService>().NotFirstTimeAppStart = true;
            IoCContainer.Container.Resolve<ISettingsService>().DontShowSmsWelcomeScreen = true;
            if (this.Resources.Configuration.Locale.Language == "ru")
            {
                SmsFeatureNotificationHelper.CreateSmsFeatureNotification();
            }
            Intent intent = new Intent(this.Activity, typeof(MainScreenActivity));
            intent.PutExtra("main_screen_show_tutorial", true);
            // ClearTop removes any activities above an existing main screen in the task. Finishing
            // the host then drops the welcome flow, leaving the main screen with its tutorial
            // flag.
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            StartActivity(intent);
            Activity.Finish();
        }
        
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an Ok from premium leads to signup, flagged to show the purchase-success popup;
            // any other premium result is ignored.
            if (requestCode == PremiumRequestCode && resultCode == (int)Android.App.Result.Ok)
            {
                Intent signupIntent = new Intent(this.Activity, typeof(SignupActivity));
                signupIntent.PutExtra("premium_pitch_from_screen", true);
                signupIntent.PutExtra("ShowSuccessfullPurchasePopup", true);
                StartActivityForResult(signupIntent, SignupRequestCode);
            }
            else if (requestCode == SignupRequestCode)
            {
                // The signup result code isn't checked, so any return from signup starts the app.
                StartApplicationFirstTime();
            }
        }
    }
}
