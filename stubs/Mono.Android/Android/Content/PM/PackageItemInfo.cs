// Stand-in of Android (Mono.Android): a manifest item with its meta-data.
using Android.OS;

namespace Android.Content.PM
{
    public class PackageItemInfo : Java.Lang.Object
    {
        public Bundle MetaData { get; internal set; }
    }
}
