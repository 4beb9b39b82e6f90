// Stand-in of Android (Mono.Android): ringtone kinds.
namespace Android.Media
{
    [System.Flags]
    public enum RingtoneType
    {
        Notification = 2
    }
}
