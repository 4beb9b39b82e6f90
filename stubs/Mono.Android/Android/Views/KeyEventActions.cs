// Stand-in of Android (Mono.Android): key event actions.
namespace Android.Views
{
    public enum KeyEventActions
    {
        Down = 0,
        Up = 1
    }
}
