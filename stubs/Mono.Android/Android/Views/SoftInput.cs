// Stand-in of Android (Mono.Android): soft-keyboard window modes.
namespace Android.Views
{
    [System.Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateAlwaysVisible = 5,
        AdjustPan = 32
    }
}
