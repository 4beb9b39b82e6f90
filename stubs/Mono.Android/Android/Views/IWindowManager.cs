// Stand-in of Android (Mono.Android): the window manager service.
namespace Android.Views
{
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }
}
