/*
 * Runs the account screen: it shows the sync email and the subscription state, lets the user
 * change email and password, offers a premium purchase, and logs out. The email and password
 * fields drive the enabled state of the change button, and submitting sends the lowercased email
 * to the auth controller. The result decides whether the screen closes or which alert is shown.
 * Logout is a chain of callbacks: confirm, synchronize, optionally confirm again if the sync
 * fails, then clear the session and open the login screen. The single progress field is shared by
 * the save and logout flows.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Content.PM;
using EvdeRen.Common;
using EvdeRen.Data;
using Android.Views;
using EvdeRen.Logic;
using EvdeRen.Logic.Authorization;
using EvdeRen.Premium;
using EvdeRen.Droid.Premium;
using Android.Text;
using Logic;
using Android.Content;
using EvdeRen.Logic.License;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Locked to portrait. SingleTop reuses an instance already on top of the stack instead of
    /// stacking a new one. The parent activity, declared both here and in the meta-data, is the
    /// target of the toolbar's up arrow.
    /// </summary>
    [Activity(Name = "com.torrovan.evderen.material.ProfileActivity", ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Theme = "@style/ThemeLight", ParentActivity = typeof(MainScreenActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class ProfileActivity : CustomActivity
    {
        TextView expireLbl;
        EditText emailEditTxt;
        EditText passEditTxt;
        Android.Widget.Button changeBtn;
        Android.Widget.Button buyBtn;
        /// <summary>
        /// Holds whichever progress dialog is showing, for either saving changes or syncing before
        /// logout, so the later callbacks can dismiss it.
        /// </summary>
        ProgressDialog progress;
        ILicenseManager licenceManager;
        IPremiumActivityIntentFactory premiumActivityIntentFactory;

        /// <summary>
        /// The order of lookups matters: buyBtn, expireLbl and changeBtn must be assigned before
        /// the final UpdateChangeBtn and UpdateExpireLbl calls use them.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Profile);

            licenceManager = IoCContainer.Container.Resolve<ILicenseManager>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
            SupportActionBar.Title = Text.Current.Profile;

            TextView emailLbl = FindViewById<TextView>(Resource.Id.EmailTxtView);
            string resultEmail = IoCContainer.Container.Resolve<ISettingsService>().EmailForSync;
            emailLbl.Text = resultEmail;

            var logoutBtn = FindViewById<Android.Widget.Button>(Resource.Id.LogoutButton);
            logoutBtn.Text = Text.Current.LogoutBtn;
            logoutBtn.Click += OnLogoutBtnClicked;

            var subscriptionLbl = FindViewById<TextView>(Resource.Id.LicTypeLbl);
            subscriptionLbl.Text = Text.Current.Subscription;

            var editDataLbl = FindViewById<TextView>(Resource.Id.YourDataLbl);
            editDataLbl.Text = Text.Current.ChangeInfoLbl;

            buyBtn = FindViewById<Android.Widget.Button>(Resource.Id.UpdateBtn);
            buyBtn.Text = Text.Current.PremiumVersion;
            buyBtn.Click += (sender, e) =>
            {
                var intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Settings);
                // The expiry label and buy button are refreshed only when the premium screen
                // reports Result.Ok.
                StartForResult(intent, (result, resultIntent) =>
                {
                    if (result == Result.Ok)
                    {
                        UpdateExpireLbl();
                    }
                });
            };

            expireLbl = FindViewById<TextView>(Resource.Id.LicExpireLbl);

            emailEditTxt = FindViewById<EditText>(Resource.Id.EmailEditTxt);
            // The text is set before TextChanged is subscribed, so this assignment does not call
            // UpdateChangeBtn while changeBtn is still null. The password field follows the same
            // order.
            emailEditTxt.Text = IoCContainer.Container.Resolve<ISettingsService>().EmailForSync;

            emailEditTxt.TextChanged += (sender, e) => { UpdateChangeBtn(); };
            // The keyboard action on the email field moves focus to the password field.
            // passEditTxt is assigned later, but the handler runs only after OnCreate has
            // finished.
            emailEditTxt.EditorAction += (sender, e) => { passEditTxt.RequestFocus(); };

            passEditTxt = FindViewById<EditText>(Resource.Id.PassEditTxt);
            passEditTxt.Text = String.Empty;
            passEditTxt.Hint = Text.Current.ChangePassword;
            passEditTxt.TextChanged += (sender, e) => { UpdateChangeBtn(); };
            // The keyboard action on the password field submits directly. ChangeUserData repeats
            // the field checks itself, so this path does not depend on the button being enabled.
            passEditTxt.EditorAction += (sender, e) => { ChangeUserData(); };

            changeBtn = FindViewById<Android.Widget.Button>(Resource.Id.ChangeUserDataBtn);
            changeBtn.Click += (s, e) =>
            {
                ChangeUserData();
            };
            changeBtn.Text = Text.Current.Edit;

            UpdateChangeBtn();
            UpdateExpireLbl();
        }

        /// <summary>
        /// Refreshes again on return, because the license can change on another screen, such as
        /// after a purchase started elsewhere.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            UpdateChangeBtn();
            UpdateExpireLbl();
        }

        /// <summary>
        /// Validates locally before contacting the server. The two early returns show an alert and
        /// never show the progress dialog.
        /// </summary>
        private void ChangeUserData()
        {
            // This check rejects whitespace-only input, while UpdateChangeBtn only checks for
            // empty text. A password of spaces therefore enables the button but ends here with the
            // fill-all-fields alert.
            if (String.IsNullOrWhiteSpace(emailEditTxt.Text) || String.IsNullOrWhiteSpace(passEditTxt.Text))
            {
                DialogHelper.ShowOkAlert(this, Text.Current.FillAllFields, string.Empty);
                return;
            }

            if (!ResponseValidator.IsValidEmail(emailEditTxt.Text))
            {
                DialogHelper.ShowOkAlert(this, Text.Current.EnterValidEmail, string.Empty);
                return;
            }

            RunOnUiThread(() =>
            {
                progress = DialogHelper.ShowProgress(this, Text.Current.SavingChanges, false);
            });

            var authController = IoCContainer.Container.Resolve<IAuthController>();
            // The email is lowercased and trimmed before sending, so input with capitals or
            // surrounding spaces reaches the server normalized. The password is sent exactly as
            // typed.
            authController.ChangeAccountInfo(emailEditTxt.Text.ToLowerInvariant().Trim(), passEditTxt.Text, (e) =>
            {
                // The callback may arrive off the UI thread, so every UI change inside it is
                // posted with RunOnUiThread.
                this.RunOnUiThread(() =>
                {
                    DialogHelper.DismissProgress(progress);
                });

                // Branches are checked in order: success closes the screen, then email-in-use,
                // then cancellation, which is reported as no internet connection, and anything
                // else is reported as a server error.
                if (ResponseValidator.IsValid(e))
                {
                    Finish();
                }
                else if (e.Result == Proto.Result.EmailExists)
                {
                    RunOnUiThread(() =>
                    {
                        DialogHelper.ShowOkAlert(this, Text.Current.EmailAlreadyInUse, string.Empty);
                    });
                }
                else if (e.Cancelled)
                {
                    RunOnUiThread(() =>
                    {
                        DialogHelper.ShowOkAlert(this, Text.Current.NoInternetConnection, string.Empty);
                    });
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        DialogHelper.ShowOkAlert(this, Text.Current.ServerError, string.Empty);
                    });
                }
            });
        }

        /// <summary>
        /// The button is enabled only when both fields contain at least one character.
        /// </summary>
        private void UpdateChangeBtn()
        {
            if (!String.IsNullOrEmpty(emailEditTxt.Text) && !String.IsNullOrEmpty(passEditTxt.Text))
            {
                changeBtn.Enabled = true;
            }
            else
            {
                changeBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the label from scratch on each call, because it is called from OnCreate,
        /// OnResume and after a purchase.
        /// </summary>
        private void UpdateExpireLbl()
        {
            // Both the styled and the plain text are cleared, so a styled expiry text from an
            // earlier call does not survive a switch to the plain lifetime or expired message.
            expireLbl.TextFormatted = null;
            expireLbl.Text = string.Empty;

            // The buy button is visible by default, and only a lifetime license hides it again.
            buyBtn.Visibility = ViewStates.Visible;

            if (licenceManager.HasLicense)
            {
                if (licenceManager.LicenseType == LicenseType.Life)
                {
                    expireLbl.Text = Text.Current.UnlimitedSubscriptionMessage;
                    buyBtn.Visibility = ViewStates.Gone;
                }
                else
                {
                    // The month part of "dd MMM yyyy" uses the current culture's abbreviated month
                    // names.
                    var text = String.Format("{0}: {1}",
                        Text.Current.DateOfExpireLbl,
                        licenceManager.ExpireDate.ToString("dd MMM yyyy"));

                    var spannableText = new SpannableString(text);
                    // The colour span starts one character after the colon, so it covers the space
                    // and the date. For example, with a seven-character label the ": " is at index
                    // 7, and the span runs from index 8 to the end.
                    var start = text.IndexOf(": ");

                    spannableText.SetSpan(new Android.Text.Style.ForegroundColorSpan(
                        new Android.Graphics.Color(141, 153, 150))
                        , start + 1, spannableText.Length(), default(SpanTypes));

                    expireLbl.TextFormatted = spannableText;
                }
            }
            else
            {
                // Without a license the buy button stays visible, and the label shows the
                // expired-subscription message.
                expireLbl.Text = Text.Current.ExpiredSubscriptionSync;
            }
        }

        /// <summary>
        /// Only asks for confirmation. The result goes to OnLogoutDialogClosed.
        /// </summary>
        private void OnLogoutBtnClicked(object sender, EventArgs e)
        {
            DialogHelper.ShowAlert(
                this,
                Text.Current.LogoutQuestion,
                string.Empty,
                Text.Current.LogoutBtn,
                Text.Current.CancelButton,
                string.Empty,
                OnLogoutDialogClosed,
                string.Empty,
                false,
                true);
        }

        /// <summary>
        /// Cancelling does nothing. Confirming shows a progress dialog and starts a sync, so local
        /// data is sent to the server before the session is cleared.
        /// </summary>
        public void OnLogoutDialogClosed(ActionButtonEnum action)
        {
            if (action == ActionButtonEnum.Positive)
            {
                progress = DialogHelper.ShowProgress(this, Text.Current.SyncInProgress, false);

                var syncService = IoCContainer.Container.Resolve<ISynchronizationService>();
                syncService.Synchronize(OnSyncCompleted);
            }
        }

        /// <summary>
        /// Success needs both an Ok result and a response. Any other outcome asks whether to log
        /// out anyway, and the sync progress dialog stays up behind that question.
        /// </summary>
        private void OnSyncCompleted(Proto.SyncCompletedEventArgs syncEventArgs)
        {
            if (syncEventArgs.Result == Proto.Result.OK && syncEventArgs.HasResponse)
            {
                Logout();
            }
            else
            {
                DialogHelper.ShowAlert(
                    this,
                    Text.Current.SyncLogoutRetry,
                    string.Empty,
                    Text.Current.LogoutContinue,
                    Text.Current.CancelButton,
                    string.Empty,
                    OnSyncAnswerClosed,
                    string.Empty,
                    false,
                    true);
            }
        }

        /// <summary>
        /// Positive logs out without a successful sync. Negative only removes the progress dialog
        /// and leaves the user signed in.
        /// </summary>
        private void OnSyncAnswerClosed(ActionButtonEnum action)
        {
            if (action == ActionButtonEnum.Positive)
            {
                Logout();
            }
            else
            {
                DialogHelper.DismissProgress(progress);
            }
        }

        /// <summary>
        /// The progress dialog is dismissed first, then the session is cleared, and then the login
        /// screen is started before this screen finishes.
        /// </summary>
        private void Logout()
        {
            DialogHelper.DismissProgress(progress);

            var authController = IoCContainer.Container.Resolve<IAuthController>();
            authController.Logout();

            StartActivity(typeof(LoginActivity));

            Finish();
        }
    }
}
