// Stand-in of Android (Mono.Android): a geometric path (nothing is drawn, so it keeps nothing).
namespace Android.Graphics
{
    /// <summary>
    /// Every method is empty, so unlike Android's Path no geometry is ever recorded.
    /// </summary>
    public class Path : Java.Lang.Object
    {
        public void AddCircle(float x, float y, float radius, Direction direction)
        {
        }

        public void AddRect(RectF rect, Direction direction)
        {
        }

        public void AddRoundRect(RectF rect, float rx, float ry, Direction direction)
        {
        }

        public void Close()
        {
        }

        public void LineTo(float x, float y)
        {
        }

        public void MoveTo(float x, float y)
        {
        }

        public void Reset()
        {
        }

        public void SetFillType(FillType fillType)
        {
        }

        public sealed class Direction : Java.Lang.Object
        {
            public static readonly Direction Ccw = new Direction();

            public static readonly Direction Cw = new Direction();
        }

        public sealed class FillType : Java.Lang.Object
        {
            public static readonly FillType EvenOdd = new FillType();
        }
    }
}
