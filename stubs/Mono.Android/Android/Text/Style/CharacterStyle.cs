// Stand-in of Android (Mono.Android): the base of character spans.
namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }
}
