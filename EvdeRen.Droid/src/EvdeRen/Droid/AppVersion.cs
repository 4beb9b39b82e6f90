/*
 * Reads the running app's build number and version name from the Android package manager, using
 * the application context's own package name for both lookups.
 */
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Xamarin;

namespace EvdeRen.Droid
{
    public static class AppVersion
    {
        public static int GetBuildNumber()
        {
            // The MetaData flag is needed; without it the returned info carries no manifest
            // meta-data bundle.
            var applicationInfo =
                global::Android.App.Application.Context.PackageManager.GetApplicationInfo(
                    global::Android.App.Application.Context.PackageName,
                    PackageInfoFlags.MetaData);
            // Bundle.GetInt yields 0 when the key is absent.
            var buildNumber = applicationInfo.MetaData.GetInt("BuildNumber");
            return buildNumber;
        }

        public static string GetVersionName()
        {
            // Stays empty if the lookup throws, so callers get an empty string rather than an
            // exception.
            var versionName = string.Empty;
            try
            {
                var pInfo =
                    global::Android.App.Application.Context.PackageManager.GetPackageInfo(
                        global::Android.App.Application.Context.PackageName, 0);
                versionName = pInfo.VersionName;
            }
            catch (PackageManager.NameNotFoundException e)
            {
                Trace.Print(e);
            }

            return versionName;        
        }
    }
}
