// Stand-in of Android (Mono.Android): a drawable showing a bitmap.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// Resources are ignored; Android would scale the size by density.
        /// </summary>
        public BitmapDrawable(Resources resources, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }

        public override int IntrinsicWidth => Bitmap?.Width ?? -1;

        public override int IntrinsicHeight => Bitmap?.Height ?? -1;

        public override void Draw(Canvas canvas)
        {
            if (Bitmap != null)
            {
                canvas.DrawBitmap(Bitmap, 0, 0, null);
            }
        }
    }
}
