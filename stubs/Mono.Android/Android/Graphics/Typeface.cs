// Stand-in of Android (Mono.Android): a font, known by the asset name it was loaded from.
using Android.Content.Res;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        private Typeface(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        public static Typeface CreateFromAsset(AssetManager assets, string path)
        {
            return new Typeface(path);
        }
    }
}
