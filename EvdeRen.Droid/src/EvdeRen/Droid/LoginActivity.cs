/*
 * A sign-in screen that authenticates an email and password, checks the license, and brings local
 * data in line with the account before opening the main screen. The login button and the password
 * field's keyboard action share one handler. That handler chains server login, license
 * verification, an optional premium purchase screen and Sync. Sync either deletes local data
 * straight away when the user came from the welcome screen, or asks whether to delete or merge it.
 * Sync progress goes to _progress from the event bus between ShowSyncProgress and
 * HideSyncProgress, and LoadMainScreen ends the flow.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Authorization;
using Logic.EventBus;
using EvdeRen.Droid.Premium;
using EvdeRen.Premium;
using EvdeRen.Logic.License;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Proto;
using EvdeRen.Logic.Synchronization;
using Result = Android.App.Result;

namespace EvdeRen.Droid
{
    [Activity(Theme = "@style/ThemeLight",
              ScreenOrientation = ScreenOrientation.Portrait,
              ParentActivity = typeof(MainScreenActivity),
              LaunchMode = LaunchMode.SingleTop,
              WindowSoftInputMode = SoftInput.AdjustPan, Name = "com.torrovan.evderen.material.LoginActivity")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class LoginActivity : CustomActivity
    {
        /// <summary>
        /// These services are resolved once in ResolveDependencies; other services are resolved
        /// from the container at each use.
        /// </summary>
        ISynchronizationService _syncService;
        ILocalDataEraser localDataEraser;
        IEventBus eventBus;
        IAuthController _authController;
        IPremiumActivityIntentFactory premiumActivityIntentFactory;

        private EditText _emailField;
        private EditText _passField;
        private Button _loginBtn;
        /// <summary>
        /// Holds whichever progress dialog is current: the login spinner, the license spinner or
        /// the determinate sync dialog. Each step dismisses the previous dialog before assigning a
        /// new one.
        /// </summary>
        private ProgressDialog _progress;

		/// <summary>
		/// Set from the fromWelcomeScreen intent extra. When true, Sync deletes local data and
		/// syncs without asking.
		/// </summary>
		private bool _fromWelcomeActivity;


        public LoginActivity () {}

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);

            // Set our view from the "login" layout resource
            SetContentView (Resource.Layout.login);
            // Must run before any handler can fire, because the handlers use the resolved
            // services.
            ResolveDependencies ();

          	Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> (Resource.Id.login_bar);
           	SetSupportActionBar (toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
            SupportActionBar.Title = Text.Current.SignIn;
				
            _emailField = FindViewById<EditText> (Resource.Id.emailField);
            _emailField.Text = string.Empty;
            _emailField.Hint = Text.Current.Email;
            // The keyboard action on the email field moves focus to the password field instead of
            // submitting.
            _emailField.EditorAction += (sender, e) =>
            {
                _passField.RequestFocus();
            };

            _passField = FindViewById<EditText> (Resource.Id.passField);
            _passField.Text = string.Empty;
            _passField.Hint = Text.Current.Password;
            // The keyboard action on the password field submits the same way as the login button.
            _passField.EditorAction += OnLoginBtnClicked;

            _loginBtn = FindViewById<Button> (Resource.Id.btn_login); 
            _loginBtn.Text = Text.Current.LogInTitle;
            _loginBtn.Click += OnLoginBtnClicked;

            TextView signUpTxt = FindViewById<TextView> (Resource.Id.signupTxt);
			var messageWithUnderline = new SpannableString(Text.Current.RegisterAction);
			messageWithUnderline.SetSpan (new UnderlineSpan(), 0, messageWithUnderline.Length (), 0);
			signUpTxt.TextFormatted = messageWithUnderline;
			signUpTxt.Click += OnSignupClicked;

            TextView forgotPasswordTxt = FindViewById<TextView> (Resource.Id.forgot_password);
            forgotPasswordTxt.Text = Text.Current.RetrievePassword;
            forgotPasswordTxt.Click += OnForgotClicked;

            TextView noProfileTxt = FindViewById<TextView> (Resource.Id.no_profile_txt);
            noProfileTxt.Text = Text.Current.NoProfile;
				
			_fromWelcomeActivity = Intent.GetBooleanExtra ("fromWelcomeScreen", false);
			if (_fromWelcomeActivity)
			{
				IoCContainer.Container.Resolve<IAnalyticsService> ().LogEvent (AnalyticEventEnum.FromWelcomeScreenLogin);
			}
        }

        private void ResolveDependencies()
        {
            _syncService = IoCContainer.Container.Resolve<ISynchronizationService>();
            _authController = IoCContainer.Container.Resolve<IAuthController>();
            eventBus = IoCContainer.Container.Resolve<IEventBus>();
            localDataEraser = IoCContainer.Container.Resolve<ILocalDataEraser>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
        }

        private void OnSignupClicked(object sender, EventArgs e)
        {
			// A second tap in quick succession is ignored.
			if (ClickHelper.PreventFastDoubleClick (sender)) {
				return;
			}

			// Without a license, signup first goes through the premium screen. Only Result.Ok from
			// it continues to signup; any other result shows an alert.
			if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
			{
                var intent = new Intent(this, typeof(SignupActivity));
                // ClearTop removes activities above an existing SignupActivity in the task instead
                // of stacking a second one.
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
				StartActivity(intent);
			}
			else 
			{
				var intent = premiumActivityIntentFactory.Create (this, PremiumFromScreenEnum.MainActionBar);
				StartForResult (intent, (result, resultIntent) => 
					{
						if (result == Result.Ok) 
						{
                            var loginIntent = new Intent(this, typeof(SignupActivity));
                            loginIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                            StartActivity(loginIntent);
						}
						else 
						{
							DialogHelper.ShowOkAlert (this, Text.Current.PremiumCreateProfileWithoutSubscription, string.Empty);
						}
					});
			}
        }

        private void OnLoginBtnClicked (object sender, EventArgs e)
        {
			if (ClickHelper.PreventFastDoubleClick (sender)) {
				return;
			}

            // Whitespace-only input counts as empty, so "  " in either field stops here with an
            // alert.
            if (string.IsNullOrWhiteSpace (_emailField.Text) || string.IsNullOrWhiteSpace (_passField.Text)) {
                DialogHelper.ShowOkAlert (this, Text.Current.FillAllFields, string.Empty);
                return;
            }

			IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.LoginNext);

            // Click handlers run on the UI thread, so RunOnUiThread executes at once and _progress
            // is set before the login call starts.
            RunOnUiThread(() => _progress = DialogHelper.ShowProgress (this, Text.Current.LoggingIn, false));
            _authController.LoginAndroid(_emailField.Text.ToLowerInvariant().Trim(), _passField.Text, (LoginAndroidCompletedEventArgs args) =>
            {
                RunOnUiThread(() => {
					// Currency rates are refreshed whether or not login succeeded.
					IoCContainer.Container.Resolve<IMobileCurrencyRateService>().UpdateCurrenciesRates();
                    DialogHelper.DismissProgress(_progress);
                    if(ResponseValidator.IsValid(args))
                    {
						IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.LoginSuccessful);
                    }
                    else
                    {
                        DialogHelper.ShowOkAlert(this, ResponseValidator.GetErrorMessage(args), string.Empty);
                        // A failed login stops here and leaves the user on this screen to retry.
                        return;
                    }
                    _progress = DialogHelper.ShowProgress (this, Text.Current.SyncInProgress, false);
                    // License verification runs only after a valid login. Its callback moves back
                    // to the UI thread before reading HasLicense.
                    IoCContainer.Container.Resolve<ILicenseManager>().VerifyAsync(obj =>
						{
							RunOnUiThread(() => {
								if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
								{
                                    // With a license, the accounts tutorial and first-start flags
                                    // are set before syncing.
                                    IoCContainer.Container.Resolve<ISettingsService> ().AccountsTutorialFinished = true;
                                    IoCContainer.Container.Resolve<ISettingsService> ().NotFirstTimeAppStart = true;
									Sync();
								}
								else 
								{
									var intent = premiumActivityIntentFactory.Create (this, PremiumFromScreenEnum.LogIn);
                                    StartForResult(intent, (result, resultIntent) =>
                                                   {
                                                       // A purchase on the premium screen continues to
                                                       // Sync. Cancelling dismisses the spinner, logs out
                                                       // the account just signed in and shows the
                                                       // expired-subscription alert.
                                                       if (result == Result.Ok) {
                                                           IoCContainer.Container.Resolve<ISettingsService>().AccountsTutorialFinished = true;
                                                           Sync();
                                                       } else {
                                                           RunOnUiThread(() => DialogHelper.DismissProgress(_progress));
                                                           _authController.Logout();
                                                           DialogHelper.ShowOkAlert(this, Text.Current.ExpiredSubscriptionSync);
                                                       }

                                                   });
								}
							});
						});
                });
            });
		}

		private void Sync()
		{
			// Closes the license spinner before either branch opens its own dialog.
			DialogHelper.DismissProgress(_progress);

			if (_fromWelcomeActivity)
			{
				ShowSyncProgress();
				// Coming from the welcome screen, the delete-and-sync call runs without asking,
				// and the data-synced event is logged before the main screen opens.
				_syncService.DeleteLocalDataAndSync(eventArgs =>
						{
							IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SignUpDataSynced);
							LoadMainScreen();
						});
			}
			else
			{
	            // The answer comes back to OnLoginDialogClosed as a positive, negative or neutral
	            // button.
	            DialogHelper.ShowAlert(this, Text.Current.SyncProfileLoginOptions, string.Empty, Text.Current.DeleteLocalData, 
                                       Text.Current.MergeLocalData, Text.Current.CancelButton, OnLoginDialogClosed, string.Empty, true);
			}
		}

        void OnLoginDialogClosed(ActionButtonEnum action)
        {
            switch(action)
            {
                // Deleting needs a second confirmation before the delete-and-sync call runs.
                case ActionButtonEnum.Positive:
                    DialogHelper.ShowAlert(this, Text.Current.SureWantToDeleteData, string.Empty, Text.Current.AlertOK, Text.Current.CancelButton, string.Empty, OnSureWantToDeleteDialogClosed, string.Empty, false);
                break;

                case ActionButtonEnum.Negative:
                    // This branch resets the sync settings and then runs a normal Synchronize,
                    // which ends in LoadMainScreen.
                    ShowSyncProgress();
                    _syncService.ResetSyncSettings();
                    _syncService.Synchronize(eventArgs => LoadMainScreen());
                break;

                case ActionButtonEnum.Neutral:
                    // Cancelling logs out and leaves the user on this screen.
                    _authController.Logout();
                break;
            }
        }
			
        void OnSureWantToDeleteDialogClosed(ActionButtonEnum action)
        {
            switch(action)
            {
                // When confirmed, the delete-and-sync call runs and then opens the main screen;
                // declining logs out.
                case ActionButtonEnum.Positive:
                    ShowSyncProgress();
                    _syncService.DeleteLocalDataAndSync(eventArgs => LoadMainScreen());
                break;

                case ActionButtonEnum.Negative:
                    _authController.Logout();
                break;
            }
        }
			
        private void LoadMainScreen()
        {
            // Unsubscribes from sync progress and closes the sync dialog before leaving.
            HideSyncProgress();

            var intent = new Intent(this, typeof(MainScreenActivity));
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            StartActivity(intent);

			// After every completed login and sync, the budget type is reset to personal and the
			// subscription-expired alert is flagged to show.
			IoCContainer.Container.Resolve<ISettingsService>().BudgetType = BudgetType.Personal;
			IoCContainer.Container.Resolve<ISettingsService>().NotFirstTimeAppStart = true;
            IoCContainer.Container.Resolve<ISettingsService>().NeedShowSubscriptionExpiredAlert = true;
            // Result.Ok tells a caller that started this screen for a result that login finished.
            SetResult(Result.Ok);
            Finish();
        }

        private void OnForgotClicked(object sender, EventArgs e)
        {
            // Only an empty field is rejected here, and the address is lowercased but not trimmed
            // before the restore request.
            if (string.IsNullOrEmpty(_emailField.Text)) {
                DialogHelper.ShowOkAlert(this, Text.Current.EnterValidEmail, string.Empty);
                return;
            }
            // Uses a local progress dialog and leaves _progress untouched.
            var dialog = DialogHelper.ShowProgress (this, Text.Current.RetrievingPassword, false);
            _authController.RestorePassword (_emailField.Text.ToLowerInvariant(), delegate(RestorePasswordCompletedEventArgs args) 
                {
                    RunOnUiThread(() => {
                        DialogHelper.DismissProgress(dialog);
                        if (ResponseValidator.IsValid(args)) 
                        {
                            DialogHelper.ShowOkAlert (this,  @Text.Current.CheckMail, string.Empty);
                        } 
                        else 
                        {
                            DialogHelper.ShowOkAlert (this, ResponseValidator.GetErrorMessage(args), string.Empty);
                        }
                    });
                });
        }

		/// <summary>
		/// Each call subscribes OnSyncProgressChanged. It must be matched by HideSyncProgress,
		/// which LoadMainScreen calls, or the handler stays attached to the bus.
		/// </summary>
		void ShowSyncProgress()
		{
			RunOnUiThread (() => {
				_progress = DialogHelper.ShowProgressDeterminated (this, Text.Current.LoadingPleaseWait);
				eventBus.SyncProgressChanged += OnSyncProgressChanged;
			});
		}

		void OnSyncProgressChanged(float progress)
		{
			// Updates are skipped while no dialog has been assigned yet.
			if (_progress != null) {
				RunOnUiThread (() => {
					// The float progress is truncated, so 42.7 becomes 42.
					_progress.Progress = (int)progress;
				});
			}
		}

		void HideSyncProgress()
		{
			RunOnUiThread (() => {
				eventBus.SyncProgressChanged -= OnSyncProgressChanged;
				DialogHelper.DismissProgress (_progress);
			});
		}
    }
}
