// Stand-in of Android (Mono.Android): an ARGB colour.
namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
        }

        /// <summary>
        /// Only R, G and B are exposed in this stub; Mono.Android's Color also has an A property
        /// for the alpha byte.
        /// </summary>
        public byte R => (byte)(argb >> 16);

        public byte G => (byte)(argb >> 8);

        public byte B => (byte)argb;

        public static Color Black => new Color(0, 0, 0);

        public static Color White => new Color(255, 255, 255);

        public static Color Red => new Color(255, 0, 0);

        public static Color Transparent => new Color(0);

        public static Color Argb(int a, int r, int g, int b)
        {
            return new Color(r, g, b, a);
        }

        public static Color Rgb(int r, int g, int b)
        {
            return new Color(r, g, b);
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }
}
