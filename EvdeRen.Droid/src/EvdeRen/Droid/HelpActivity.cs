/*
 * Shows a help page in a WebView under a toolbar with an up button. The intent's title and url
 * extras override the default help title and address. The activity passes itself to its web client
 * as the callback, so page loads drive OnLoadingStarted and OnLoadingFinished. These two methods
 * share _progress, which keeps a single progress dialog at a time. The Back key steps back through
 * the page history before it closes the screen.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;

using EvdeRen.Data;

namespace EvdeRen.Droid
{
    [Activity(Theme = "@style/ThemeLight", Name = APP.PACKAGE + ".HelpActivity", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = APP.PACKAGE + ".MainScreenActivity")]
    public class HelpActivity : CustomActivity, IWebClientCallback
    {
        private ProgressDialog _progress;
        private WebView _webHelp;

        public HelpActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			// A missing or empty extra falls back to the localized default, so the screen also
			// works when opened with no extras.
			var title = Intent.GetStringExtra("title");
			if (String.IsNullOrEmpty(title))
			{
				title = Text.Current.Help;
			}

			var url = Intent.GetStringExtra("url");
			if (String.IsNullOrEmpty(url))
			{
				url = Text.Current.HelpUrl;
			}

            SetContentView(Resource.Layout.WebHelpLayout);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.Title = title;

            _webHelp = FindViewById<WebView>(Resource.Id.webHelp);
            // The web client holds this activity as its IWebClientCallback, which pairs page loads
            // with the progress methods below.
            _webHelp.SetWebViewClient(new WebClientWithCallback(this));
            _webHelp.Settings.JavaScriptEnabled = true;
            // Overview mode together with a wide viewport fits the page's width to the screen.
            _webHelp.Settings.LoadWithOverviewMode = true;
            _webHelp.Settings.UseWideViewPort = true;

			_webHelp.LoadUrl(url);
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Only the Back key on its down event is consumed here; every other key or action goes
            // to the base handler.
            if (_webHelp != null && e.Action == KeyEventActions.Down)
            {
                switch (keyCode)
                {
                    case Keycode.Back:
                        if (this._webHelp.CanGoBack())
                        {
                            this._webHelp.GoBack();
                        }
                        else
                        {
                            Finish();
                        }

                        // Returns true in both cases, marking the key as handled whether the page
                        // went back or the screen finished.
                        return true;
                }
            }
            return base.OnKeyDown(keyCode, e);
        }

        public void OnLoadingFinished()
        {
            DialogHelper.DismissProgress(_progress);
            // Clearing the field lets the next page load open a new dialog.
            _progress = null;
        }

        public void OnLoadingStarted()
        {
            // A second start before a finish reuses the open dialog instead of stacking another.
            if (_progress != null)
            {
                return;
            }

            _progress = DialogHelper.ShowProgress(this, Text.Current.Loading, true);
        }
    }
}
