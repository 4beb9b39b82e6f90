// Stand-in of Android's support library: relative gravity constants.
namespace Android.Support.V4.View
{
    public class GravityCompat : Java.Lang.Object
    {
        public const int Start = 8388611;
    }
}
