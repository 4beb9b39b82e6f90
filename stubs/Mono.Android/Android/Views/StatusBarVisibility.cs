// Stand-in of Android (Mono.Android): status bar visibility flags.
namespace Android.Views
{
    [System.Flags]
    public enum StatusBarVisibility
    {
        Visible = 0
    }
}
