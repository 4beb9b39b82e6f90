// Stand-in of Android (Mono.Android): a bitmap that holds only its size and the texts drawn on it.
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        // What Canvas.DrawText wrote on this bitmap, for the phone's dump.
        internal List<string> DrawnTexts { get; } = new List<string>();

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height);
        }

        public static Bitmap CreateScaledBitmap(Bitmap source, int width, int height, bool filter)
        {
            var scaled = new Bitmap(width, height);
            scaled.DrawnTexts.AddRange(source.DrawnTexts);
            return scaled;
        }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }
    }
}
