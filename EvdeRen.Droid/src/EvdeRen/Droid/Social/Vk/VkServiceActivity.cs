/*
 * Runs VK sign-in as a portrait activity and returns Ok or Canceled to its starter. OnCreate
 * starts the VK app's auth action when CreateAuthIntent finds it, and otherwise loads the web
 * login page through VkWebViewClient. Both paths end in OnActivityResult, which lets IVkUtils save
 * the token and sets the result before finishing. The web view and progress bar are public fields
 * because VkWebViewClient switches them on and off.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Social.Vk
{
    [Activity(Name = "com.torrovan.evderen.material.VkServiceActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VkServiceActivity : FragmentActivity
    {
        /// <summary>
        /// Both are found in OnCreate, so LoginWithWebView and VkWebViewClient depend on OnCreate
        /// having run first.
        /// </summary>
        public WebView _webView;
        public ProgressBar _progress;

		EvdeRen.Data.Common.ILogger _logger;
		IVkUtils _vkUtils;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

			_logger = IoCContainer.Container.Resolve<EvdeRen.Data.Common.ILogger>();
			_vkUtils = IoCContainer.Container.Resolve<IVkUtils>();

            SetContentView (Resource.Layout.vk_login);
            _progress = FindViewById<ProgressBar>(Resource.Id.vk_progressbar);
            _webView = FindViewById<WebView>(Resource.Id.vk_webView);

            var intent = _vkUtils.CreateAuthIntent(ApplicationContext);
            if (intent != null)
            {
                // Uses 10485, the request code VkUtils.TryParseAndSaveAuthResult requires, so the
                // app's reply can be saved.
                StartActivityForResult(intent, 10485);
            }
            else
            {
                LoginWithWebView();
            }
        }

        /// <summary>
        /// The caller receives Ok or Canceled under request code 10485.
        /// </summary>
        public static void StartLoginActivity(Activity activity)
        {
            Intent intent = new Intent(activity.ApplicationContext, typeof(VkServiceActivity));
            activity.StartActivityForResult(intent, 10485);
        }

        /// <summary>
        /// Public so the error dialog's retry can run it again; each call installs a new client,
        /// which starts with canShowPage set.
        /// </summary>
        public void LoginWithWebView()
        {
            try
            {
                string url = _vkUtils.GetAuthUrlForWebViewLogin();

                _webView.SetWebViewClient(new VkWebViewClient(this, _vkUtils));
                _webView.Settings.JavaScriptEnabled = true;

                _webView.SetBackgroundColor(Color.Transparent);

                // Guarded because SetLayerType exists only from API level 11.
                if ((int)Build.VERSION.SdkInt >= 11)
                {
                    _webView.SetLayerType(LayerType.Software, null);
                }

                _webView.VerticalScrollBarEnabled = false;
                // The page stays invisible, with the progress bar shown, until VkWebViewClient's
                // OnPageFinished reveals it.
                _webView.Visibility = ViewStates.Invisible;
                _webView.OverScrollMode = OverScrollMode.Never;
                _progress.Visibility = Android.Views.ViewStates.Visible;

                _webView.LoadUrl(url);
            }
            catch (System.Exception ex)
            {
                // Any setup failure is reported, and the activity ends as Canceled.
                _logger.Report(ex, string.Empty);
                SetResult(Result.Canceled);
                Finish();
            }
        }

        /// <summary>
        /// Lets VkWebViewClient pass web-login results through the same handling as a reply from
        /// the app.
        /// </summary>
        public void OnActivityResultPublic(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Canceled is set first, so only a saved token turns the result into Ok.
            SetResult(Android.App.Result.Canceled, data);

			if(_vkUtils.TryParseAndSaveAuthResult (requestCode, resultCode, data))
			{
				SetResult (Android.App.Result.Ok, data);
			}

            Finish();
        }


    }
}
