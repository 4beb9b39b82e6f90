// Stand-in of Android (Mono.Android): the app's <application> entry.
namespace Android.Content.PM
{
    public class ApplicationInfo : PackageItemInfo
    {
    }
}
