// Stand-in of Android (Mono.Android): the phone's packages: only the app itself is installed.
using System.Collections.Generic;
using System.Linq;
using Android.Headless;
using Android.Util;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            Installed(packageName);
            return new ApplicationInfo { MetaData = Manifest.ApplicationMetaData() };
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            Installed(packageName);
            return new PackageInfo { VersionName = Manifest.VersionName };
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            // Only the app's own manifest is searched; Android searches every installed app.
            return Manifest.Handlers(intent.Action, intent.Data?.Scheme, "android.intent.category.DEFAULT").Select(t => new ResolveInfo()).ToList();
        }

        public ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags)
        {
            // Only explicit intents resolve here; Android also resolves implicit ones.
            return intent.Component != null ? new ResolveInfo() : null;
        }

        private static void Installed(string packageName)
        {
            if (packageName != Manifest.Package)
            {
                throw new NameNotFoundException(packageName);
            }
        }

        public class NameNotFoundException : AndroidException
        {
            public NameNotFoundException(string message) : base(message)
            {
            }
        }
    }
}
