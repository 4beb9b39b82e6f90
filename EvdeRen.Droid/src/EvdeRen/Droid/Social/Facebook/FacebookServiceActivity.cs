/*
 * Runs Facebook sign-in as a portrait activity that returns a result to whoever started it.
 * OnCreate first asks IFacebookUtils for an intent to an installed Facebook app and starts it. If
 * none resolves, it loads the OAuth dialog in a web view whose client reports back through
 * PublicOnActivityResult. Both paths end in OnActivityResult, which saves any token, sets Ok or
 * Canceled, and finishes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Social.Facebook
{
    [Activity (Name = "com.torrovan.evderen.material.FacebookServiceActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FacebookServiceActivity : Activity
    {
		IFacebookUtils _facebookUtils;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

			_facebookUtils = IoCContainer.Container.Resolve<IFacebookUtils> ();

			SetContentView (Resource.Layout.fb_login);

			// Asks for no permissions, no e2e value and no re-request, and sets the publish flag,
			// so the intent carries the everyone audience.
			var intent = _facebookUtils.CreateProxyAuthIntent(this, FacebookUtils.AppId, new System.Collections.Generic.List<string>(), string.Empty, false, true, DefaultAudience.Friends);
			if(intent != null)
			{
				StartActivityForResult (intent, 10486);
			}
			else
			{
				LoginWithWebView();
			}
        }

		/// <summary>
		/// The caller gets Ok or Canceled in its own OnActivityResult under request code 10486.
		/// </summary>
		public static void StartLoginActivity(Activity activity)
		{
			Intent intent = new Intent (activity.ApplicationContext, typeof(FacebookServiceActivity));
			activity.StartActivityForResult (intent, 10486);
		}

		/// <summary>
		/// Lets FacebookWebViewClient pass web-login results through the same handling as a reply
		/// from the app.
		/// </summary>
		public void PublicOnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult (requestCode, resultCode, data);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			System.Console.WriteLine ("************ FacebookServiceActivity :: requestCode={0}, resultCode={1}, data={2}", requestCode, resultCode, data);

			// Canceled is set first, so every path that saves no token ends as Canceled; a
			// successful save overwrites it with Ok before Finish.
			SetResult (Android.App.Result.Canceled, data);
			if (_facebookUtils.TryParseAndSaveAuthResult (requestCode, resultCode, data)) 
			{
				SetResult (Android.App.Result.Ok, data);
			}
			Finish ();
		}

		private void LoginWithWebView()
		{
			// Reached only when no Facebook app resolves; the dialog page needs JavaScript, and
			// the custom client catches the redirect.
			var webView = this.FindViewById<WebView>(Resource.Id.fb_webview);

			webView.VerticalScrollBarEnabled = false;
			webView.HorizontalScrollBarEnabled = false;
			webView.SetWebViewClient(new FacebookWebViewClient(this, _facebookUtils));
			webView.Settings.JavaScriptEnabled = true;

			webView.Focusable = true;
			webView.FocusableInTouchMode = true;
			webView.LoadUrl(_facebookUtils.GetAuthUrlForWebViewLogin());
		}
    }
}
