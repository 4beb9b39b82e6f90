// Stand-in of Android (Mono.Android): the window service, answering the phone's one display.
namespace Android.Views
{
    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }
}
