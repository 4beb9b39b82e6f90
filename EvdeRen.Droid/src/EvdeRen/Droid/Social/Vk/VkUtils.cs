/*
 * Supplies the VK sign-in pieces used by VkServiceActivity and VkWebViewClient. CreateAuthIntent
 * returns an intent for the VK app's auth action only when that app is installed and handles the
 * action; otherwise it returns null. GetAuthUrlForWebViewLogin builds the web login URL from the
 * same static settings. TryParseAndSaveAuthResult stores the token and lifetime from a result
 * intent, and ExplodeQueryString splits a fragment into key and value pairs.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using Logic.Socials;
using System.Collections.Generic;

namespace EvdeRen.Droid.Social.Vk
{
    public interface IVkUtils
    {
        Intent CreateAuthIntent(Context appCtx);

        string GetAuthUrlForWebViewLogin();

        bool TryParseAndSaveAuthResult(int requestCode, Result resultCode, Intent data);

        Dictionary<string, string> ExplodeQueryString(string queryString);
    }

	public class VkUtils : IVkUtils
    {
		private readonly ISocialAccountsStorage socialAccountStorage;
		private readonly IAndroidUtils androidUtils;

		/// <summary>
		/// Placeholders in order: client id, scope, redirect URL, API version and revoke flag.
		/// </summary>
		public static string AuthUrl = "https://oauth.vk.com/authorize?client_id={0}&scope={1}&redirect_uri={2}&display=mobile&v={3}&response_type=token&revoke={4}";
		public static string VkApiVersion = "5.40";
		public static int VkClientId = 0;
		public static string VkScope = "wall,photos";

		public VkUtils (ISocialAccountsStorage socialAccountStorage, IAndroidUtils androidUtils)
		{
			this.androidUtils = androidUtils;
			this.socialAccountStorage = socialAccountStorage;
		}

		public Intent CreateAuthIntent(Context appCtx)
		{
			Android.OS.Bundle authBundle = new Android.OS.Bundle();
			authBundle.PutString (Social.SocialStrings.VkExtraApiVersion, VkApiVersion);
			authBundle.PutInt (Social.SocialStrings.VkExtraClientId, VkClientId);
			// The app path always asks for revoke, and the web path passes 1 for the same
			// parameter.
			authBundle.PutBoolean (Social.SocialStrings.VkExtraRevoke, true);
			authBundle.PutString (Social.SocialStrings.VkExtraScrope, VkScope);

			// Both checks must pass: the package must exist, and some activity must handle the
			// auth action.
			if (androidUtils.IsAppInstalled(appCtx, Social.SocialStrings.VkAppPackageName) 
				&& androidUtils.IsIntentAvailable(appCtx, Social.SocialStrings.VkAppAuthAction)) {

				// An implicit intent chosen by action alone, with the bundle attached as extras.
				var intent = new Intent (Social.SocialStrings.VkAppAuthAction, (Android.Net.Uri)null);
				intent.PutExtras (authBundle);
				return intent;
			}

			return null;
		}

		public string GetAuthUrlForWebViewLogin()
		{
            return string.Format(AuthUrl, VkClientId,
                        VkScope, Social.SocialStrings.VkRedirectUrl, VkApiVersion,
                        1);
		}

		public bool TryParseAndSaveAuthResult(int requestCode, Result resultCode, Intent data)
		{
			// Needs request code 10485, Ok and extras. expires_in is read as an int, so a missing
			// key or a zero lifetime means nothing is saved.
			if (requestCode == 10485 && resultCode == Android.App.Result.Ok && data != null && data.Extras != null) 
			{
				var tokenExtra = data.Extras.GetString (Social.SocialStrings.VkResponseAccessToken);
				var expiresInValue = data.Extras.GetInt (Social.SocialStrings.VkResponseExpiresIn);
				if(!string.IsNullOrEmpty(tokenExtra) && expiresInValue != 0)
				{
					System.Console.WriteLine (" *************  expiresIn = {0} ", expiresInValue);
					socialAccountStorage.Save (SocialServiceType.Vk, tokenExtra, expiresInValue);
					return true;
				}

			}
			return false;
		}

		public Dictionary<string, string> ExplodeQueryString(string queryString)
		{
			if (queryString == null)
			{
				return null;
			}

			// Each pair is split on '=', and keys and values are kept exactly as they appear, with
			// no URL decoding.
			string[] queryStringArray = queryString.Split('&');
			var postData = new Dictionary<string, string>();

			foreach (var pair in queryStringArray)
			{
				var keyValue = pair.Split('=');
				if (keyValue.Length < 2)
				{
					continue;
				}
				postData.Add(keyValue[0], keyValue[1]);
			}
			return postData;
		}
    }
}
