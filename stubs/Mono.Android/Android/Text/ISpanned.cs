// Stand-in of Android (Mono.Android): a text with markup.
namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }
}
