// Stand-in of Android's support library: view helpers across platform versions.
namespace Android.Support.V4.View
{
    public class ViewCompat : Java.Lang.Object
    {
        public static void SetElevation(Android.Views.View view, float elevation)
        {
        }
    }
}
