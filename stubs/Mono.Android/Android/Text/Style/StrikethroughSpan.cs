// Stand-in of Android (Mono.Android): a span striking text through.
namespace Android.Text.Style
{
    public class StrikethroughSpan : CharacterStyle
    {
    }
}
