/*
 * Follows VK web login inside VkServiceActivity's web view, keeping the page hidden behind a
 * progress bar until a load finishes. ProcessUrl reads the redirect URL's fragment and calls
 * OnActivityResultPublic with Ok plus token extras, or with Canceled on an error or cancel flag. A
 * load error shows a retry dialog that either restarts LoginWithWebView or finishes the activity.
 * The canShowPage flag links the error callback to the finish callback.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using EvdeRen.Logic;
using System.Collections.Generic;

namespace EvdeRen.Droid.Social.Vk
{
    public class VkWebViewClient : WebViewClient
    {
        private VkServiceActivity _vkServiceActivity;
		private EvdeRen.Data.Common.ILogger _logger;
		IVkUtils _vkUtils;
        /// <summary>
        /// OnReceivedError clears this so a failed page stays hidden; it is set again whenever a
        /// non-redirect URL is allowed to load.
        /// </summary>
        bool canShowPage = true;
        public VkWebViewClient(VkServiceActivity vkServiceActivity, IVkUtils vkUtils)
        {
            _vkServiceActivity = vkServiceActivity;
			_logger = IoCContainer.Container.Resolve<EvdeRen.Data.Common.ILogger>();
			_vkUtils = vkUtils;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Redirects are handled here and never loaded.
            if (ProcessUrl(url))
            {
                return true;
            }

			canShowPage = true;
            return false;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            // Runs the same redirect check when a page starts loading; its return value is ignored
            // here.
            ProcessUrl(url);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            if (canShowPage)
            {
				// The progress bar is hidden and the web view shown only after a page finishes
				// without an error.
				if(_vkServiceActivity._progress != null)
				{
					_vkServiceActivity._progress.Visibility = ViewStates.Gone;
				}

                view.Visibility = ViewStates.Visible;
                view.RequestFocus(FocusSearchDirection.Down);
            }
        }

        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
            canShowPage = false;
            try
            {
				// Retry is the positive button and Cancel the negative one; any exception while
				// showing the dialog is only reported, and the page stays hidden.
				DialogHelper.ShowAlert(view.Context as FragmentActivity, description, Data.Text.Current.Error, Data.Text.Current.RetryButton, Data.Text.Current.CancelButton, string.Empty,
					OnAlertCallback, string.Empty, false, true);
            }
            catch (System.Exception ex)
            {
                _logger.Report(ex, string.Empty);
            }

        }

        /// <summary>
        /// Positive reloads the login page with a fresh client, and Negative finishes the activity.
        /// </summary>
        void OnAlertCallback(ActionButtonEnum action)
        {
            switch (action)
            {
                case ActionButtonEnum.Positive:
                    {
                        _vkServiceActivity.LoginWithWebView();

                        break;
                    }
                case ActionButtonEnum.Negative:
                    {
                        _vkServiceActivity.Finish();
                    }
                    break;
            }
        }

        private bool ProcessUrl(string url)
        {
            if (url.StartsWith(Social.SocialStrings.VkRedirectUrl, System.StringComparison.OrdinalIgnoreCase))
            {
                var resultIntent = new Intent(Social.SocialStrings.VkResultIntentName);
                // The token arrives in the fragment after '#'; with no '#', IndexOf gives -1 and
                // the whole URL is parsed.
                var authResponse = url.Substring(url.IndexOf('#') + 1);
                Dictionary<string, string> postData = _vkUtils.ExplodeQueryString(authResponse);
                // An error or cancel key means access was not granted, so Canceled is sent.
                if (postData != null && (postData.ContainsKey(Social.SocialStrings.VkError) || (postData.ContainsKey(Social.SocialStrings.VkCancel))))
                {
                    _vkServiceActivity.OnActivityResultPublic(10485, Result.Canceled, resultIntent);
                }
                else if (postData.Count >= 3)
                {
					// At least three pairs are expected; the token and its lifetime, parsed as an
					// int, go on the intent. Example: #access_token=abc&expires_in=86400&user_id=5
					// gives Ok with expires_in 86400.
					resultIntent.PutExtra (Social.SocialStrings.VkResponseAccessToken, postData[Social.SocialStrings.VkResponseAccessToken]);
					resultIntent.PutExtra (Social.SocialStrings.VkResponseExpiresIn, int.Parse(postData[Social.SocialStrings.VkResponseExpiresIn]));
                    _vkServiceActivity.OnActivityResultPublic(10485, Result.Ok, resultIntent);
                }
                else
                {
                    // Any other shape is reported to the logger and treated as Canceled.
                    _logger.Report(new System.Exception(), string.Format("VkWebClient, Auth response exception"));
                    _vkServiceActivity.OnActivityResultPublic(10485, Result.Canceled, resultIntent);
                }

                // True for every redirect, so the caller stops loading it.
                return true;
            }

            return false;
        }

    }
}
