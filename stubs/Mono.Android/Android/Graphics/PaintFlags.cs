// Stand-in of Android (Mono.Android): Paint flags.
namespace Android.Graphics
{
    [System.Flags]
    public enum PaintFlags
    {
        AntiAlias = 1
    }
}
