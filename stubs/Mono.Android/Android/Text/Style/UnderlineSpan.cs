// Stand-in of Android (Mono.Android): a span underlining text.
namespace Android.Text.Style
{
    public class UnderlineSpan : CharacterStyle
    {
    }
}
