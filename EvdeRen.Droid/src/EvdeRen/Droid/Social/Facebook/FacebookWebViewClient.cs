/*
 * Watches the Facebook login web view and turns its redirects into activity results.
 * ShouldOverrideUrlLoading parses the success redirect into an intent and reports Ok only when it
 * holds no error fields. The cancel URL and any redirect carrying an error report Canceled. Dialog
 * pages stay in the web view, other links open in an external viewer, and all results go through
 * FacebookServiceActivity.PublicOnActivityResult.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Webkit;
using System;

namespace EvdeRen.Droid.Social.Facebook
{
    public class FacebookWebViewClient : WebViewClient
    {
		private IFacebookUtils _facebookUtils;
		private FacebookServiceActivity _fbServiceActivity;
		/// <summary>
		/// Means that no numeric error_code was found or parsed.
		/// </summary>
		private readonly int InvalidErrorCode = -1;

        public FacebookWebViewClient(FacebookServiceActivity fbServiceActivity, IFacebookUtils facebookUtils)
        {
			_facebookUtils = facebookUtils;
			_fbServiceActivity = fbServiceActivity;
        }

		public override bool ShouldOverrideUrlLoading (WebView view, string url)
		{
			if (url.StartsWith (SocialStrings.FbRedirectUrl, StringComparison.OrdinalIgnoreCase)) 
			{
				// Every query and fragment parameter, including access_token and expires_in as
				// strings, is copied into the intent so TryParseAndSaveAuthResult can read it.
				Bundle bundle = _facebookUtils.ParseResponseUri (url);

				Intent intent = new Intent ();
				intent.PutExtras (bundle);

				// Error responses use different key names, so each slot checks its alternatives in
				// turn.
				string error = bundle.GetString ("error");
				if (error == null) 
				{
					error = bundle.GetString ("error_type");
				}

				string errorMsg = bundle.GetString ("error_msg");
				if (errorMsg == null) 
				{
					errorMsg = bundle.GetString ("error_message");
				}
				if (errorMsg == null) 
				{
					errorMsg = bundle.GetString ("error_description");		
				}

				var errorCodeStr = bundle.GetString ("error_code");
				int errorCode = InvalidErrorCode;
				// A non-numeric error_code counts as absent.
				if (!string.IsNullOrEmpty(errorCodeStr)) 
				{
					try
					{
						errorCode = int.Parse(errorCodeStr);
					}
					catch(Exception ex)
					{
						errorCode = InvalidErrorCode;
					}
				}

				// Success needs all three error slots empty; if any one is set, Canceled is sent
				// with no data, whatever the value.
				if ( string.IsNullOrEmpty (error) && string.IsNullOrEmpty (errorMsg) && errorCode == InvalidErrorCode ) 
				{
					_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Ok, intent);
				} 
				else 
				{
					if(error != null)
					{
						if (error.Equals ("access_denied") || error.Equals ("OAuthAccessDeniedException")) 
						{
							_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Canceled, null);
						}
						else
						{
							_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Canceled, null);
						}
					}
					else if (errorCode == 4201)
					{
						_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Canceled, null);
					} 
					else 
					{
						_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Canceled, null);
					}
				}

				return true;
			} 
			else if (url.StartsWith (Social.SocialStrings.FbCancelUri, StringComparison.OrdinalIgnoreCase)) 
			{
				_fbServiceActivity.PublicOnActivityResult (10486, Android.App.Result.Canceled, null);
				return true;
			} 
			else if (url.Contains (Social.SocialStrings.FbDisplayTouch)) 
			{
				// URLs containing touch belong to the dialog itself and keep loading in the web
				// view.
				return false;
			}

			// launch non-dialog URLs in a full browser
			try
			{
	            // Other URLs go to an external viewer; if no activity can handle them, the web
	            // view loads the URL itself.
	            view.Context.StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse (url)));
	            return true;
			} 
			catch (ActivityNotFoundException activityNotFoundEx)
			{
				return false;
			}
		}
    }
}
