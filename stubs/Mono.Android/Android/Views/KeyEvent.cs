// Stand-in of Android (Mono.Android): a key press.
namespace Android.Views
{
    public class KeyEvent : InputEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
        }

        public KeyEventActions Action { get; }
    }
}
