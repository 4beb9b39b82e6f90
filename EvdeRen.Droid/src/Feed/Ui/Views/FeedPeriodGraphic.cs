/*
 * Draws a small vertical bar comparing two amounts. SetValues orders the amounts by size, gives
 * each its own colour and requests a redraw, and OnDraw rebuilds the rectangles from the current
 * size on every pass. When not separated, the larger amount's colour fills the view and the
 * smaller is overlaid from the bottom. When separated, the height is split by each amount's share
 * of their sum, with a white line between.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using EvdeRen.Droid;

namespace Feed.Ui.Views
{
    public class FeedPeriodGraphic : View
    {
        private decimal smallAmount;
        private decimal bigAmount;
        private Paint firstPaint;
        private Paint secondPaint;
        private Paint whitePaint;
        private RectF firstRect;
        private RectF secondRect;
        private float separatorY;
        private bool separated;

        public FeedPeriodGraphic(Context context)
            : base(context) { this.Initialize(); }

        public FeedPeriodGraphic(Context context, IAttributeSet attrs)
            : base(context, attrs) { this.Initialize(); }

        public FeedPeriodGraphic(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle) { this.Initialize(); }

        private void Initialize()
        {
            firstPaint = new Paint();
            firstPaint.AntiAlias = true;
            firstPaint.SetStyle(Paint.Style.Fill);
            firstPaint.Color = Android.Graphics.Color.Transparent;

            secondPaint = new Paint();
            secondPaint.AntiAlias = true;
            secondPaint.SetStyle(Paint.Style.Fill);
            secondPaint.Color = Android.Graphics.Color.Transparent;

            whitePaint = new Paint();
            whitePaint.AntiAlias = true;
            whitePaint.SetStyle(Paint.Style.Fill);
            whitePaint.Color = Android.Graphics.Color.White;
        }

        public void SetValues(decimal firstValue, decimal secondValue, Android.Graphics.Color firstColor, Android.Graphics.Color secondColor, bool separated = false)
        {
            // Ties go to firstValue: when both are equal, firstColor becomes the big paint and
            // secondColor the small one.
            this.smallAmount = firstValue >= secondValue ? secondValue : firstValue;
            this.bigAmount = firstValue >= secondValue ? firstValue : secondValue;
            this.firstPaint.Color = firstValue >= secondValue ? firstColor : secondColor;
            this.secondPaint.Color = firstValue >= secondValue ? secondColor : firstColor;
            this.separated = separated;
            this.Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // The rects are rebuilt on each draw because they depend on Width and Height, which
            // are only final after layout.
            SetupRects();
            canvas.DrawRect(firstRect, firstPaint);

            if (separated)
            {
                canvas.DrawRect(0, separatorY, Width, separatorY + MultipleScreens.DpToPx(1f), whitePaint);
            }

            // The second rect is drawn last, so when not separated it covers the bottom of the
            // full-height first rect.
            canvas.DrawRect(secondRect, secondPaint);
        }

        private void SetupRects()
        {
            if (!separated)
            {
                firstRect = new RectF(0, 0, Width, Height);
                var bottomY = 0f;
                if (bigAmount != 0)
                {
                    // Example: big 120, small 30 and Height 100 give bottomY 75, so the bottom
                    // quarter shows the smaller colour; with big 0 the second rect covers the
                    // whole view.
                    bottomY = (float) (Height - Height*smallAmount/bigAmount);
                }
                secondRect = new RectF(0, bottomY, Width, Height);
            }
            else
            {
                var sum = smallAmount + bigAmount;
                var firstEnd = 0f;
                if (sum != 0)
                {
                    // Example: small 25, big 75 and Height 100 give firstEnd 75; the second rect
                    // starts one DpToPx(1f) lower, below the white line, so it is slightly shorter
                    // than its share. A zero sum leaves the first rect empty.
                    firstEnd = (float) (Height - Height*smallAmount/sum);
                }
                separatorY = firstEnd;
                firstRect = new RectF(0, 0, Width, firstEnd);
                secondRect = new RectF(0, firstEnd + MultipleScreens.DpToPx(1f), Width, Height);
            }
        }
    }
}
