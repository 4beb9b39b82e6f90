// Stand-in of Android (Mono.Android): an activity's framework fragment manager.
namespace Android.App
{
    public class FragmentManager : Java.Lang.Object
    {
    }
}
