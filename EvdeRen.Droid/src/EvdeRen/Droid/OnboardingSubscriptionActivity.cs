/*
 * Runs the signup screen that collects an email for the newsletter. The next button and the check
 * mark follow the email's validity as the user types. Pressing next or Enter logs an analytics
 * event, shows a progress dialog and calls the subscription service with OnSubscribtionCompleted
 * as its callback. Success closes the screen, while failure shows an alert whose positive button
 * retries and whose negative button closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using System;
using Android.Views;
using EvdeRen.Droid;

using EvdeRen.Logic;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    [Activity(
        Name = "com.torrovan.evderen.material.OnboardingSubscriptionActivity",
        Theme = "@style/ThemeLight",
        LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        ParentActivity = typeof(MainScreenActivity)),
        MetaData("android.support.PARENT_ACTIVITY",
        Value = "com.torrovan.evderen.material.MainScreenActivity")]

    public class OnboardingSubscriptionActivity : CustomActivity
    {
        ProgressDialog _progress;
        IEmailsCollectionService _emailsCollectionService;
        EditText _email;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            _emailsCollectionService = IoCContainer.Container.Resolve<IEmailsCollectionService>();

            SetContentView(Resource.Layout.OnboardingSubscriptionView);
            // This event is logged every time the activity is created, so a recreated activity
            // logs it again.
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.OnboardingSubscriptionScreenOffered);
            var textView = FindViewById<TextView>(Resource.Id.Description);
            _email = FindViewById<EditText>(Resource.Id.email);
            var nextBtn = FindViewById<Button>(Resource.Id.nextButton);
            var checkMark = FindViewById<ImageView>(Resource.Id.checkMark);
            checkMark.Visibility = ViewStates.Gone;

            var typeFace = TypeFaces.GetTypeFace(this, "Roboto-Regular.ttf");
            _email.Typeface =typeFace;
            textView.Typeface = typeFace;

            textView.Text = Text.Current.SubscriptionAdvantages;

            var header = FindViewById<TextView>(Resource.Id.Header);
            header.Text = Text.Current.OnboardingSubscriptionHeader;

            _email.Hint = Text.Current.YourEmail;

            // Validity is checked on every text change, so the button is enabled only while the
            // current text passes ResponseValidator.
            _email.TextChanged += delegate {
                if(ResponseValidator.IsValidEmail(_email.Text)) {
                    checkMark.Visibility = ViewStates.Visible;
                    nextBtn.Enabled = true;
                } else {
                    checkMark.Visibility = ViewStates.Gone;
                    nextBtn.Enabled = false;
                }
            };

            nextBtn.Text = Text.Current.NextLbl;

            nextBtn.Click += delegate
            {
                OnNextBtnClick();
            };

            // The button starts disabled until a text change finds a valid email.
            nextBtn.Enabled = false;

            var backBtn = FindViewById<ImageButton>(Resource.Id.homeAsUp);
            backBtn.Click += delegate
            {
                Finish();
            };

        }

        void OnNextBtnClick()
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.OnboardingSubscriptionContinueBtnClick);
            // The dialog is kept so the completion callback can dismiss it. Each submit, retries
            // included, replaces it with a new one.
            _progress = DialogHelper.ShowProgress(this, Text.Current.Waiting, false);
            _emailsCollectionService.Subscribe(_email.Text, OnSubscribtionCompleted);
        }

        /// <summary>
        /// Enter submits through the same path as the next button. It checks validity itself
        /// because it does not pass through the button's enabled state. An invalid email shows an
        /// alert and the key is reported as unhandled.
        /// </summary>
        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {

            if (keyCode == Keycode.Enter)
            {
                if (ResponseValidator.IsValidEmail(_email.Text))
                {
                    OnNextBtnClick();
                    return base.OnKeyUp(keyCode, e);
                }
                DialogHelper.ShowOkAlert(this, Text.Current.EnterValidEmail, string.Empty);
                return false;
            }

            return base.OnKeyUp(keyCode, e);
        }

        void OnSubscribtionCompleted(bool success)
        {
            // RunOnUiThread puts the dialog and activity work on the UI thread, which Android
            // requires for touching views.
            RunOnUiThread(() =>
                {

                    // This event is logged for both outcomes, before the progress dialog is
                    // dismissed.
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.OnboardingSubscriptionFlowCompleted);
                    DialogHelper.DismissProgress(_progress);
                    if (success)
                    {
                        Finish();
                    }
                    else
                    {
                        DialogHelper.ShowAlert(
                            this,
                            Text.Current.ErrorTryLater,
                            Text.Current.Error,
                            Text.Current.RepeatLbl,
                            Text.Current.CancelButton,
                            string.Empty,
                            OnDialogClosed);
                    }
                });
        }

        void OnDialogClosed(ActionButtonEnum action)
        {
            // Positive retries the whole submit, which logs the continue event again and shows a
            // new progress dialog. Negative closes the screen. Any other action does nothing.
            switch (action)
            {
                case ActionButtonEnum.Positive:
                    OnNextBtnClick();
                    break;
                case ActionButtonEnum.Negative:
                    Finish();
                    break;
            }
        }
    }
}
