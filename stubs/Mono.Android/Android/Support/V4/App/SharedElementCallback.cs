// Stand-in of Android's support library: callbacks of shared-element transitions (there are no transitions here).
namespace Android.Support.V4.App
{
    public abstract class SharedElementCallback : Java.Lang.Object
    {
    }
}
