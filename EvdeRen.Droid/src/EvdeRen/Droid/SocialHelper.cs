/*
 * Builds view intents for the about screen's social links. Facebook opens in its app when that app
 * is installed and otherwise in a browser. Twitter and the blog are plain web addresses.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using EvdeRen.Data;
using Uri = Android.Net.Uri;

namespace EvdeRen.Droid
{
    public static class SocialHelper
    {
        public static Intent GetOpenFacebookIntent(Context context)
        {
            try
            {
                // GetPackageInfo throws when the Facebook package is not installed. Any exception
                // leads to the localized Facebook web URL.
                context.PackageManager.GetPackageInfo("com.facebook.katana", 0);
                return new Intent(Intent.ActionView, Uri.Parse("fb://profile/100000000000001"));
            }
            catch (Exception)
            {
                return new Intent(Intent.ActionView, Uri.Parse(Text.Current.FacebookFollowUrl));
            }
        }

        public static Intent GetOpenTwitterIntent(Context context)
        {
            return new Intent(Intent.ActionView, Uri.Parse(Text.Current.TwitterFolowUrl));
        }

        public static Intent GetOpenCKBlogInent(Context context)
        {
            return new Intent(Intent.ActionView, Uri.Parse("http://blog.example/"));
        }
    }
}
