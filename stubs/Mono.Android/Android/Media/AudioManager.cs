// Stand-in of Android (Mono.Android): the audio service; the phone rings normally.
namespace Android.Media
{
    public class AudioManager : Java.Lang.Object
    {
        internal AudioManager()
        {
        }

        public RingerMode RingerMode => RingerMode.Normal;
    }
}
