/*
 * Declares VK login helpers: build an auth Intent, give a web view login URL, read an activity
 * result, and split a query string into a dictionary.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace EvdeRen.Droid.Social.Vk
{
	public interface IVkUtils
	{
		Intent CreateAuthIntent (Context appCtx);

		string GetAuthUrlForWebViewLogin();

		bool TryParseAndSaveAuthResult(int requestCode, Result resultCode, Intent data);

		Dictionary<string, string> ExplodeQueryString(string queryString);
	}
}
