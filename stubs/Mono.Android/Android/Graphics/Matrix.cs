// Stand-in of Android (Mono.Android): a scale-and-translate matrix.
namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
        public Matrix()
        {
        }

        public Matrix(Matrix source)
        {
            // A null source throws here; Android gives the identity matrix.
            ScaleX = source.ScaleX;
            ScaleY = source.ScaleY;
            TranslateX = source.TranslateX;
            TranslateY = source.TranslateY;
        }

        internal float ScaleX { get; private set; } = 1;

        internal float ScaleY { get; private set; } = 1;

        internal float TranslateX { get; private set; }

        internal float TranslateY { get; private set; }

        public bool PostTranslate(float dx, float dy)
        {
            TranslateX += dx;
            TranslateY += dy;
            return true;
        }

        public void SetScale(float sx, float sy)
        {
            ScaleX = sx;
            ScaleY = sy;
            TranslateX = 0;
            TranslateY = 0;
        }
    }
}
