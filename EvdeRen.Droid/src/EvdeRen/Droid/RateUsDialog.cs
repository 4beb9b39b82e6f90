/*
 * A five-star rating dialog fragment. Its texts are passed in through the fragment's Arguments
 * bundle. A rating of one to three stars reveals a feedback box, whose text is sent through
 * IMailSender. Four or five stars open the app's store listing after a short delay. Building the
 * dialog resets the settings' transaction counter. Opening the store or sending feedback sets
 * IsRateUsPopupShown and dismisses the dialog. The Send and Positive buttons report to Callback.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Support.V4.App;
using Android.Widget;
using EvdeRen.Data;
using System;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class RateUsDialog : Android.Support.V4.App.DialogFragment
    {
        /// <summary>
        /// These are the bundle keys under which NewInstance stores the texts and OnCreate reads
        /// them back.
        /// </summary>
        private const string DIALOG_CONTENT_KEY = "dialog_content";
        private const string DIALOG_TITLE_KEY = "dialog_title";
        private const string DIALOG_POSITIVE_BTN_KEY = "dialog_positive_btn";
        private const string DIALOG_SEND_BTN_KEY = "dialog_send_btn";

        private string _titleText;
        private string _contentText;
        private string _positiveBtnText;
        private string _sendBtnText;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action<ActionButtonEnum> Callback = (b) => { };
        // Kept while it waits: on .NET a timer nothing references is collected before it fires.
        private System.Threading.Timer rateTimer;

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor. That is why the
        /// texts travel in Arguments and not as constructor parameters.
        /// </summary>
        public RateUsDialog()
        {
        }

        /// <summary>
        /// A fixed threshold of 15. This class only resets the counter and never compares against
        /// the threshold.
        /// </summary>
        public static int TransactionsTillPrompt
        {
            get { return 15; }
        }

        /// <summary>
        /// Logs the "shown" event as soon as an instance is created, before the fragment is
        /// attached. The Arguments bundle survives recreation of the fragment.
        /// </summary>
        public static RateUsDialog NewInstance(string content, string title, string positiveBtn, string sendBtn)
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.RateUsDialogShown, null);
            var frag = new RateUsDialog();
            var args = new Bundle();
            args.PutString(DIALOG_CONTENT_KEY, content);
            args.PutString(DIALOG_TITLE_KEY, title);
            args.PutString(DIALOG_POSITIVE_BTN_KEY, positiveBtn);
            args.PutString(DIALOG_SEND_BTN_KEY, sendBtn);
            frag.Arguments = args;
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A missing key reads back as null. A null title or positive text then hides that view
            // in OnCreateDialog.
            _titleText = Arguments.GetString(DIALOG_TITLE_KEY);
            _contentText = Arguments.GetString(DIALOG_CONTENT_KEY);
            _positiveBtnText = Arguments.GetString(DIALOG_POSITIVE_BTN_KEY);
            _sendBtnText = Arguments.GetString(DIALOG_SEND_BTN_KEY);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Touching outside cancels the dialog. Dialog already exists here because
            // DialogFragment builds it through OnCreateDialog before OnCreateView.
            Dialog.SetCanceledOnTouchOutside(true);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Every time the dialog is built, the stored transaction count goes back to 0.
            IoCContainer.Container.Resolve<ISettingsService>().TransactionOperationsCount = 0;
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.rate_us_dialog, null);
            var titleTextView = view.FindViewById<TextView>(Resource.Id.TextViewTitle);
            titleTextView.Text = _titleText;
            titleTextView.Visibility = string.IsNullOrEmpty(_titleText) ? ViewStates.Gone : ViewStates.Visible;
            var contentTextView = view.FindViewById<TextView>(Resource.Id.TextViewContent);
            contentTextView.Text = _contentText;
            var describeProblemTextView = view.FindViewById<TextView>(Resource.Id.TextViewDescribeProblem);
            describeProblemTextView.Text = Text.Current.RateUsDescribeProblem;
            var sendLayout = view.FindViewById<LinearLayout>(Resource.Id.SendLinearLayout);
            var sendBtnLayout = view.FindViewById<LinearLayout>(Resource.Id.SendBtnLinearLayout);
            var star1 = view.FindViewById<ImageButton>(Resource.Id.Star1);
            var star2 = view.FindViewById<ImageButton>(Resource.Id.Star2);
            var star3 = view.FindViewById<ImageButton>(Resource.Id.Star3);
            var star4 = view.FindViewById<ImageButton>(Resource.Id.Star4);
            var star5 = view.FindViewById<ImageButton>(Resource.Id.Star5);
            var stars = new[] { star1, star2, star3, star4, star5 };
            for (int i = 0; i < 5; i++)
            {
                // A for loop's variable is shared by all iterations, so a lambda that captured i
                // would see 5 on every click. Tag keeps each star's own index instead.
                stars[i].Tag = i;
                stars[i].Click += (sender, e) =>
                {
                    var pos = (int)(sender as ImageButton).Tag;
                    // Fills the stars up to and including the tapped one and empties the rest. For
                    // example, tapping the third star (pos 2) fills indexes 0 to 2 and empties 3
                    // and 4.
                    for (int j = 0; j <= pos; j++)
                    {
                        stars[j].SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.rateUsFillStar));
                    }
                    for (int k = pos + 1; k < 5; k++)
                    {
                        stars[k].SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.rateUsEmptyStar));
                    }
                    // pos 0 to 2, meaning one to three stars, shows the feedback input and send
                    // button. The "no" event is logged on every such tap.
                    if (pos < 3)
                    {
                        sendLayout.Visibility = ViewStates.Visible;
                        sendBtnLayout.Visibility = ViewStates.Visible;
                        IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.RateUsDialogRateNo, null);
                    }
                    else
                    {
                        // Fires once after 100 ms. A period of int.MaxValue milliseconds means it
                        // would not repeat for about 24.8 days. Timer callbacks run on a pool
                        // thread, so the work is posted to the UI thread. Each four or five star
                        // tap creates a new timer and replaces the field.
                        rateTimer = new System.Threading.Timer((state) =>
                            {
                                Activity.RunOnUiThread(() =>
                                    {
                                        IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.RateUsDialogRateYes, null);
                                        LaunchMarket();
                                        IoCContainer.Container.Resolve<ISettingsService>().IsRateUsPopupShown = true;
                                        this.Dismiss();
                                    });
                            }, null, 100, int.MaxValue);
                    }
                };
            }
            var editText = view.FindViewById<EditText>(Resource.Id.EditText);
            var sendBtn = view.FindViewById<Button>(Resource.Id.SendButton);
            sendBtn.Text = _sendBtnText;
            sendBtn.Click += (sender, e) =>
            {
                // Mails whatever text is in the feedback box to the fixed support address.
                // Callback then receives Send, and the popup is marked as shown.
                IoCContainer.Container.Resolve<IMailSender>().Send(Text.Current.MailSubjectText, editText.Text, string.Empty, "feedback@support.example", Activity);
                Callback(ActionButtonEnum.Send);
                IoCContainer.Container.Resolve<ISettingsService>().IsRateUsPopupShown = true;
                this.Dismiss();
            };
            // The layout's left and negative buttons are always hidden. Only the positive and send
            // buttons can appear.
            view.FindViewById<Button>(Resource.Id.LeftButton).Visibility = ViewStates.Gone;
            view.FindViewById<Button>(Resource.Id.NegativeButton).Visibility = ViewStates.Gone;
            var positiveBtn = view.FindViewById<Button>(Resource.Id.PositiveButton);
            positiveBtn.Text = _positiveBtnText;
            positiveBtn.Visibility = string.IsNullOrEmpty(_positiveBtnText) ? ViewStates.Gone : ViewStates.Visible;
            // The positive button only raises Callback and dismisses the dialog. It does not set
            // IsRateUsPopupShown.
            positiveBtn.Click += (sender, e) =>
                {
                    Callback(ActionButtonEnum.Positive);
                    this.Dismiss();
                };
            var builder = new AlertDialog.Builder(Activity).SetView(view);
            return builder.Create();
        }

        /// <summary>
        /// Tries a market-scheme intent for this app's package first. If no installed app handles
        /// it, Android throws ActivityNotFoundException, and the Play Store web page for the same
        /// package id is opened instead.
        /// </summary>
        void LaunchMarket()
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + Activity.ApplicationContext.PackageName);
            var goToMarket = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
            var goToweb = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + Activity.ApplicationContext.PackageName));
            try
            {
                this.StartActivity(goToMarket);
            }
            catch (Android.Content.ActivityNotFoundException)
            {
                this.StartActivity(goToweb);
            }
        }
    }
}
