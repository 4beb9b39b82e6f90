// Stand-in of Android (Mono.Android): a canvas that draws nothing but keeps the texts drawn on it.
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        private readonly List<string> texts;

        public Canvas(Bitmap bitmap)
        {
            texts = bitmap.DrawnTexts;
        }

        internal Canvas(List<string> texts)
        {
            this.texts = texts;
        }

        // Where DrawText writes: the view being drawn now (the phone's draw pass switches it per view).
        internal List<string> Texts { get; set; }

        /// <summary>
        /// Text outside the bitmap or the clip is still recorded, though Android would show none of
        /// it.
        /// </summary>
        public void DrawText(string text, float x, float y, Paint paint)
        {
            (Texts ?? texts).Add(text);
        }

        public bool ClipPath(Path path)
        {
            // Always true here; Android returns false when the resulting clip is empty.
            return true;
        }

        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
        {
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            (Texts ?? texts).AddRange(bitmap.DrawnTexts);
        }

        public void DrawBitmap(Bitmap bitmap, Rect source, Rect destination, Paint paint)
        {
            (Texts ?? texts).AddRange(bitmap.DrawnTexts);
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
        }

        public void DrawColor(Color color)
        {
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
        }

        public void DrawPath(Path path, Paint paint)
        {
        }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
        }

        public void DrawRect(RectF rect, Paint paint)
        {
        }
    }
}
