// Stand-in of Android (Mono.Android): drawing settings; measures text with a fixed advance per character.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public Paint()
        {
        }

        public Paint(PaintFlags flags)
        {
            // Only the anti-alias flag is kept; Android keeps every flag passed.
            AntiAlias = (flags & PaintFlags.AntiAlias) != 0;
        }

        public bool AntiAlias { get; set; }

        public Color Color { get; set; } = Color.Black;

        public bool Dither { get; set; }

        public Cap StrokeCap { get; set; }

        public Join StrokeJoin { get; set; }

        public float StrokeWidth { get; set; }

        public float TextSize { get; set; } = 12;

        public Typeface Typeface { get; private set; }

        public void SetStyle(Style style)
        {
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        public float MeasureText(string text)
        {
            return (text?.Length ?? 0) * TextSize * 0.55f;
        }

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            // Bounds span the full text size above the baseline and nothing below; Android
            // measures the glyphs' own ink.
            bounds.Set(0, (int)-TextSize, (int)MeasureText(text.Substring(start, end - start)), 0);
        }

        public FontMetrics GetFontMetrics()
        {
            return new FontMetrics { Ascent = Ascent(), Descent = Descent() };
        }

        public float Ascent()
        {
            return -TextSize * 0.93f;
        }

        public float Descent()
        {
            return TextSize * 0.24f;
        }

        public class FontMetrics : Java.Lang.Object
        {
            public float Ascent { get; set; }

            public float Descent { get; set; }
        }

        public sealed class Cap : Java.Lang.Object
        {
            public static readonly Cap Butt = new Cap();

            public static readonly Cap Round = new Cap();
        }

        public sealed class Join : Java.Lang.Object
        {
            public static readonly Join Round = new Join();
        }

        public sealed class Style : Java.Lang.Object
        {
            public static readonly Style Fill = new Style();

            public static readonly Style Stroke = new Style();
        }
    }
}
