// Stand-in of Android (Mono.Android): an activity that answers an intent.
namespace Android.Content.PM
{
    public class ResolveInfo : Java.Lang.Object
    {
    }
}
