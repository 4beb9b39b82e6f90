// Stand-in of Android (Mono.Android): a progress dialog's look.
namespace Android.App
{
    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1
    }
}
