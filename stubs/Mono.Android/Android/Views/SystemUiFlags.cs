// Stand-in of Android (Mono.Android): system UI flags.
namespace Android.Views
{
    [System.Flags]
    public enum SystemUiFlags
    {
        LayoutStable = 256
    }
}
