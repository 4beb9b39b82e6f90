// Stand-in of Android (Mono.Android): a span colouring text.
namespace Android.Text.Style
{
    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
        }
    }
}
