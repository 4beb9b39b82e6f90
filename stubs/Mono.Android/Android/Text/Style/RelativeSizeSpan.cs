// Stand-in of Android (Mono.Android): a span scaling text.
namespace Android.Text.Style
{
    public class RelativeSizeSpan : CharacterStyle
    {
        public RelativeSizeSpan(float proportion)
        {
        }
    }
}
