// Stand-in of Android (Mono.Android): ringer modes.
namespace Android.Media
{
    public enum RingerMode
    {
        Silent = 0,
        Vibrate = 1,
        Normal = 2
    }
}
