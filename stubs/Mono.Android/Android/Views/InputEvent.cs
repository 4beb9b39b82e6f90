// Stand-in of Android (Mono.Android): the base of input events.
namespace Android.Views
{
    public abstract class InputEvent : Java.Lang.Object
    {
    }
}
