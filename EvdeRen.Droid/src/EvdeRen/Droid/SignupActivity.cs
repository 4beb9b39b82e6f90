/*
 * A registration screen that checks the entered email and passwords, requires a license unless the
 * user arrived by invite, and then registers the account. After a valid registration the license
 * is verified again. The screen then either returns Result.Ok to a caller from the snippets
 * purchase flow, or starts a sync and opens the main screen. Intent extras read in OnCreate choose
 * these branches and decide whether a welcome popup is shown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Authorization;
using EvdeRen.Logic.License;
using EvdeRen.Premium;
using EvdeRen.Droid.Premium;
using Android.Text;
using Android.Text.Style;
using Android.Graphics;
using Color = Android.Graphics.Color;

namespace EvdeRen.Droid
{
    [Activity(Theme = "@style/ThemeLight",
              ScreenOrientation = ScreenOrientation.Portrait,
              ParentActivity = typeof(MainScreenActivity),
              LaunchMode = LaunchMode.SingleTop,
              WindowSoftInputMode = SoftInput.AdjustPan, Name = "com.torrovan.evderen.material.SignupActivity")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class SignupActivity : CustomActivity
    {
        private EditText _email;
        private EditText _pass;
        private EditText _rpass;
        private TextView _loginTxt;

		/// <summary>
		/// Read from the FromInvite extra. It lets registration skip the license check, and it
		/// makes a back press return Result.Canceled.
		/// </summary>
		private bool _fromInvite;
		/// <summary>
		/// Read from the premium_pitch_from_screen extra. When true, a successful registration
		/// finishes with Result.Ok instead of opening the main screen.
		/// </summary>
		private bool _fromSnippetsPurchase;
		/// <summary>
		/// When set, the welcome popup is shown at the end of OnCreate, after the view is built.
		/// </summary>
		private bool _showSuccesfullPurchasePopup;

        public SignupActivity () {}

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);

            // Set our view from the "signup" layout resource
            SetContentView (Resource.Layout.signup);

          	Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> (Resource.Id.signup_bar);
            SetSupportActionBar (toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
            SupportActionBar.Title = Text.Current.SignUp;

			_fromSnippetsPurchase = Intent.GetBooleanExtra ("premium_pitch_from_screen", false);
			_showSuccesfullPurchasePopup = Intent.GetBooleanExtra ("ShowSuccessfullPurchasePopup", false);

			_email = FindViewById<EditText> (Resource.Id.email);
			_pass = FindViewById<EditText> (Resource.Id.pass);
            _rpass = FindViewById<EditText> (Resource.Id.r_pass);
			_loginTxt = FindViewById<TextView> (Resource.Id.login_txt); 

			_email.Text = _pass.Text = _rpass.Text = string.Empty;
			_email.Hint = Text.Current.Email;
			_pass.Hint = Text.Current.Password;
			_rpass.Hint = Text.Current.ConfirmPasscode;

			var messageWithUnderline = new SpannableString(Text.Current.LoginAction);
			messageWithUnderline.SetSpan (new UnderlineSpan(), 0, messageWithUnderline.Length (), 0);
			_loginTxt.TextFormatted = messageWithUnderline;
			_loginTxt.Click += OnLoginClicked;
				
            TextView alreadyHaveProfile = FindViewById<TextView>(Resource.Id.already_have_profile_txt);
            alreadyHaveProfile.Text = Text.Current.HaveProfile;

            Button registerBtn = FindViewById<Button> (Resource.Id.btn_register);
            registerBtn.Text = Text.Current.NextLbl;
            registerBtn.Click += OnRegisterBtnClick;

			_fromInvite = Intent.GetBooleanExtra ("FromInvite", false);

			if (_showSuccesfullPurchasePopup) {
				DialogHelper.ShowOkAlert (this, Text.Current.SignUpWelcomePopupMessage, Text.Current.SignUpWelcomePopupTitle);
			}
        }

        /// <summary>
        /// Opens the login screen on top of this one without finishing it.
        /// </summary>
        private void OnLoginClicked(object sender, EventArgs e)
        {
            StartActivity (typeof (LoginActivity));
        }

        private void OnRegisterBtnClick(object sender, EventArgs e)
        {
            // Checks run in order: blank email or password, then email format, then matching
            // confirmation. The first failure shows one alert and stops, so a blank confirmation
            // with a filled password fails at the match step.
            if (string.IsNullOrWhiteSpace (_email.Text) || string.IsNullOrWhiteSpace (_pass.Text)) {
                DialogHelper.ShowOkAlert (this, Text.Current.FillAllFields, string.Empty);
                return;
            }
            if (!ResponseValidator.IsValidEmail(_email.Text)) {
                DialogHelper.ShowOkAlert(this, Text.Current.EnterValidEmail, string.Empty);
                return;
            }           
            if (_pass.Text != _rpass.Text) {
                DialogHelper.ShowOkAlert (this, Text.Current.PasscodeConfirmationDiffers, string.Empty);
                return;
            }

			// Invited users register without a license; everyone else must first get Result.Ok
			// from the premium screen.
			if (IoCContainer.Container.Resolve<ILicenseManager> ().HasLicense || _fromInvite) 
			{
				TrySignUp ();
				// SignUpNext is logged once registration has started, not when it succeeds.
				IoCContainer.Container.Resolve<IAnalyticsService> ().LogEvent (AnalyticEventEnum.SignUpNext);
			} 
			else 
			{
				var intent = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory> ().Create (this, PremiumFromScreenEnum.MainActionBar);
				StartForResult (intent, (result, resultIntent) => {
					if (result == Result.Ok) {
						TrySignUp ();
						IoCContainer.Container.Resolve<IAnalyticsService> ().LogEvent (AnalyticEventEnum.SignUpNext);
					} else 
					{
						DialogHelper.ShowOkAlert (this, Text.Current.PremiumCreateProfileWithoutSubscription, string.Empty);
					}
				});
			}
        }

		private void TrySignUp()
		{
			var dialog = DialogHelper.ShowProgress(this, Text.Current.LoggingIn, false);
			// The email is lowercased and trimmed before registering, the same as LoginActivity
			// sends at login.
			IoCContainer.Container.Resolve<IAuthController>().RegisterAndroid(_email.Text.ToLowerInvariant().Trim(), _pass.Text, delegate(Proto.RegisterAndroidCompletedEventArgs e) 
				{
					// Rates are refreshed and the spinner is dismissed whatever the registration
					// outcome.
					IoCContainer.Container.Resolve<IMobileCurrencyRateService>().UpdateCurrenciesRates();
					RunOnUiThread(() => DialogHelper.DismissProgress(dialog));

					if (ResponseValidator.IsValid(e)) 
					{
						IoCContainer.Container.Resolve<IAnalyticsService> ().LogEvent (AnalyticEventEnum.SignUpRegistered);

						// License verification runs only after a valid registration.
						IoCContainer.Container.Resolve<ILicenseManager>().VerifyAsync(obj =>
							{
								RunOnUiThread(() => {
									if (_fromSnippetsPurchase)
									{
										// Result.Ok lets the caller in the snippets purchase flow
										// continue.
										SetResult(Result.Ok);

										Finish();
									}
									else
									{
										// Synchronize gets no callback, so the main screen opens
										// without waiting for the sync to finish.
										IoCContainer.Container.Resolve<ISynchronizationService>().Synchronize(null);
										var intent = new Intent(this, typeof(MainScreenActivity));
										intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
										StartActivity(intent);
									}
								})	;
							});
					} 
					else 
					{
						// The error message comes from ResponseValidator, and the user stays on
						// the form.
						RunOnUiThread(() => DialogHelper.ShowOkAlert(this, ResponseValidator.GetErrorMessage(e), string.Empty));
					}
				});
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed ();

			// For invited users the caller gets Result.Canceled, which marks the registration as
			// abandoned.
			if (_fromInvite) {

				SetResult (Result.Canceled);

				Finish ();
			}
		}
    }
}
