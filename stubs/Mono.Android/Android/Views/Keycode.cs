// Stand-in of Android (Mono.Android): key codes.
namespace Android.Views
{
    public enum Keycode
    {
        Back = 4,
        Enter = 66,
        Menu = 82
    }
}
