// Stand-in of Android (Mono.Android): an installed package.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }
}
