// Stand-in of Android (Mono.Android): the vibrator of a phone that cannot shake.
namespace Android.OS
{
    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds)
        {
        }
    }
}
