/*
 * Builds and reads Facebook sign-in data for FacebookServiceActivity and FacebookWebViewClient.
 * CreateProxyAuthIntent tries an explicit intent for each known Facebook package and returns the
 * first one the system can resolve. When none resolves, GetAuthUrlForWebViewLogin gives the dialog
 * URL instead. ParseResponseUri turns the web redirect into a Bundle of parameters, and
 * TryParseAndSaveAuthResult stores the token and its lifetime in ISocialAccountsStorage. The
 * audience and login-behaviour mappers convert between enums and protocol names.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Logic.Socials;
using Java.Net;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvdeRen.Droid.Social.Facebook
{
    public interface IFacebookUtils
    {
		LoginBehavior GetFbLoginBehaviorByName(string name);
		DefaultAudience GetFbAudienceByNativeProtocolName (string name);
        string GetFbNativeProtocolAudienceName (DefaultAudience defaultAudience);
		Bundle ParseResponseUri (string urlString);
		bool TryParseAndSaveAuthResult (int requestCode, Android.App.Result resultCode, Intent data);

		string GetAuthUrlForWebViewLogin();

		Intent CreateProxyAuthIntent(Context context, string applicationId, List<string> permissions, string e2e, bool isRerequest, bool isForPublish, DefaultAudience defaultAudience);
    }

    public class FacebookUtils : IFacebookUtils
    {
		private readonly ISocialAccountsStorage socialAccountsStorage;
		/// <summary>
		/// Holds only the first three FacebookApps entries, in that order, which is the order
		/// CreateProxyAuthIntent tries them.
		/// </summary>
		private readonly List<string> AppPackageNames;

		public static string UTF8 = "UTF-8";
		/// <summary>
		/// Public static values shared by every instance; FacebookServiceActivity and the web URL
		/// builder read them directly.
		/// </summary>
		public static string AppId = "YOUR_FACEBOOK_APP_ID";
		public static string AppSecret = "YOUR_FACEBOOK_APP_SECRET";
		public static string Scope = "publish_actions";
		public static string ResponseType = "token,signed_request";

		public FacebookUtils(ISocialAccountsStorage socialAccountStorage)
		{
			AppPackageNames = new List<string>() { SocialStrings.FacebookApps [0], SocialStrings.FacebookApps [1], SocialStrings.FacebookApps [2] };
			socialAccountsStorage = socialAccountStorage;
		}

        /// <summary>
        /// None maps to null, and so does any value outside the four cases, because result starts
        /// as null.
        /// </summary>
        public string GetFbNativeProtocolAudienceName (DefaultAudience defaultAudience)
        {
            string result = null;
            switch (defaultAudience) {
            case DefaultAudience.Everyone:
                result = SocialStrings.FbAudienceEveryone;
                break;
            case DefaultAudience.Friends:
                result = SocialStrings.FbAudienceFriends;
                break;
            case DefaultAudience.None:
                result = null;
                break;
            case DefaultAudience.OnlyMe:
                result = SocialStrings.FbAudienceMe;
                break;
            }
            return result;
        }

		/// <summary>
		/// Does the reverse of GetFbNativeProtocolAudienceName; null and unrecognised names both
		/// give None.
		/// </summary>
		public DefaultAudience GetFbAudienceByNativeProtocolName(string name)
		{
			DefaultAudience result = DefaultAudience.None;
			switch (name) {
			case SocialStrings.FbAudienceEveryone:
				result = DefaultAudience.Everyone;
				break;
			case SocialStrings.FbAudienceFriends:
				result = DefaultAudience.Friends;
				break;
			case null:
				result = DefaultAudience.None;
				break;
			case SocialStrings.FbAudienceMe:
				result = DefaultAudience.OnlyMe;
				break;
			}
			return result;
		}

		/// <summary>
		/// A null or unknown name matches no case and keeps the starting NATIVE_ONLY.
		/// </summary>
		public LoginBehavior GetFbLoginBehaviorByName(string name)
		{
			LoginBehavior result = LoginBehavior.NATIVE_ONLY;
			switch (name) {
			case "NATIVE_WITH_FALLBACK":
				result = LoginBehavior.NATIVE_WITH_FALLBACK;
				break;
			case "NATIVE_ONLY":
				result = LoginBehavior.NATIVE_ONLY;
				break;
			case "WEB_ONLY":
				result = LoginBehavior.WEB_ONLY;
				break;
			}
			return result;
		}

        public Bundle ParseResponseUri (string urlString)
        {
			Android.Net.Uri u = Android.Net.Uri.Parse (urlString);
			Bundle b = ParseUrlQueryString (u.Query);
			b.PutAll (ParseUrlQueryString (u.Fragment));
			return b;
        }

		private Bundle ParseUrlQueryString(string queryString)
		{
			var b = new Bundle ();
			// Null or empty input gives an empty Bundle.
			if(!string.IsNullOrEmpty(queryString)) 
			{
				var parts = queryString.Split ('&');
				foreach (var part in parts) 
				{
					// A part with one '=' becomes a decoded key and value, and a part with no '='
					// becomes a key with an empty value. Parts with several '=' are skipped, and a
					// decoding failure drops only that part.
					var pieces = part.Split ('=');
					try
					{
						if(pieces.Length == 2)
						{
							b.PutString (URLDecoder.Decode (pieces[0], UTF8), URLDecoder.Decode (pieces[1], UTF8));
						}
						else if (pieces.Length == 1)
						{
							b.PutString (URLDecoder.Decode (pieces[0], UTF8), string.Empty);
						}
					}
					catch( Exception ex)
					{
					}
				}
			}

			return b;
		}

		public bool TryParseAndSaveAuthResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			// The request code is not checked here; the token and expires_in must both be present
			// as non-empty strings.
			if (resultCode == Android.App.Result.Ok && data != null && data.Extras != null) 
			{
				var tokenExtra = data.Extras.GetString (SocialStrings.FbAccessTokenKey);
				var expiresInValue = data.Extras.GetString (SocialStrings.FbExpiresInKey);
				if(!string.IsNullOrEmpty(tokenExtra) && !string.IsNullOrEmpty(expiresInValue))
				{
					// expires_in is parsed as a long, so a non-numeric value throws here instead
					// of returning false.
					socialAccountsStorage.Save(SocialServiceType.Facebook, tokenExtra, long.Parse(expiresInValue));
					return true;
				}

			}
			return false;
		}

		public string GetAuthUrlForWebViewLogin()
		{
			return string.Format (
				"{0}?client_id={1}&redirect_uri={2}&scope={3}&response_type={4}&return_scopes=true",
				SocialStrings.FbPrefixUrl,
				FacebookUtils.AppId,
				Social.SocialStrings.FbRedirectUrl,
				FacebookUtils.Scope,
				FacebookUtils.ResponseType);
		}

		/// <summary>
		/// Builds one explicit intent per package and returns the first that resolves. Null means
		/// no app handles it, and the activity then falls back to the web view. Permissions are
		/// joined with commas, and e2e and auth_type are added only when given.
		/// </summary>
		public Intent CreateProxyAuthIntent(Context context, string applicationId, List<string> permissions, string e2e, bool isRerequest, bool isForPublish, DefaultAudience defaultAudience)
		{
			foreach (var packageName in AppPackageNames) 
			{
				Intent intent = new Intent();
				intent.SetClassName(packageName, SocialStrings.FbProxyAuthActivity);
				intent.PutExtra(SocialStrings.FbProxyAuthAppIdKey, applicationId);

				if(permissions != null && permissions.Any())
				{
					intent.PutExtra(SocialStrings.FbProxyAuthPermissionKey, string.Join(",", permissions));
				}

				if(!string.IsNullOrEmpty(e2e))
				{
					intent.PutExtra(SocialStrings.FbProxyAuthE2EKey, e2e);
				}

				intent.PutExtra(SocialStrings.FbDialogParamResponseType, SocialStrings.FbDialogResponseTypeTokenAndSignedRequest);
				intent.PutExtra(SocialStrings.FbDialogParamReturnScopes, SocialStrings.FbDialogReturnScopesTrue);
				if (isForPublish) {
					intent.PutExtra (SocialStrings.FbDialogParamDefaultAudience, GetFbNativeProtocolAudienceName (DefaultAudience.Everyone));
				}
				intent.PutExtra (SocialStrings.FbDialogParamLegacyOverride, SocialStrings.FbDialogGraphApiVersion);

				if (isRerequest) {
					intent.PutExtra (SocialStrings.FbDialogParamAuthType, SocialStrings.FbDialogRerequestAuthType);
				}
				// Null comes back when PackageManager cannot resolve the target activity, for
				// example when that package is not installed, and the loop then moves on to the
				// next package.
				intent = ValidateActivityIntent (context, intent);

				if(intent != null)
				{
					return intent;
				}
			}

			return null;
		}

		private Intent ValidateActivityIntent(Context context, Intent intent)
		{
			if (intent == null) {
				return null;
			}

			ResolveInfo resolveInfo = context.PackageManager.ResolveActivity (intent, 0);
			if (resolveInfo == null)
			{
				return null;
			}

			return intent;
		}
    }
}
