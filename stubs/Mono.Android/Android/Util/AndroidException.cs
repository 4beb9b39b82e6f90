// Stand-in of Android (Mono.Android): android.util.AndroidException.
namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message)
        {
        }
    }
}
