// Stand-in of Android (Mono.Android): something drawable; there is no art, so it keeps only its bounds.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public virtual int IntrinsicWidth => -1;

        public virtual int IntrinsicHeight => -1;

        public void SetBounds(int left, int top, int right, int bottom)
        {
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }

        public void SetHotspot(float x, float y)
        {
        }

        public virtual void Draw(Canvas canvas)
        {
        }
    }
}
