/*
 * Declares Facebook login helpers: converting between DefaultAudience and native protocol audience
 * names, mapping a name to a LoginBehavior, parsing a response URL into a Bundle, building web or
 * proxy login requests, and reading an activity result.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
namespace EvdeRen.Droid.Social.Facebook
{
    /// <summary>
    /// None is 0, so a default-initialised DefaultAudience is None.
    /// </summary>
    public enum DefaultAudience
    {
        None,
        OnlyMe,
        Friends,
        Everyone
    }

	public interface IFacebookUtils
	{
		string GetFbNativeProtocolAudienceName(DefaultAudience defaultAudience);

		LoginBehavior GetFbLoginBehaviorByName(string name);

		DefaultAudience GetFbAudienceByNativeProtocolName(string name);

		Bundle ParseResponseUri(string urlString);

		/// <summary>
		/// Returns a bool, so the caller learns whether this result was handled, given its request
		/// code, result code and data Intent.
		/// </summary>
		bool TryParseAndSaveAuthResult(int requestCode, Android.App.Result resultCode, Intent data);

		string GetAuthUrlForWebViewLogin();

		Intent CreateProxyAuthIntent(Context context, string applicationId, List<string> permissions,
			string e2e, bool isRerequest, bool isForPublish, DefaultAudience defaultAudience);
	}
}
