/*
 * Draws a filled circle centred in the view, with a radius of half the height, in a colour set
 * through either SetColor overload; it stays white until SetColor is called.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Feed.Ui.Views
{
    public class FeedPeriodCircle : View
    {
        private Paint drawPaint;

        public FeedPeriodCircle(Context context)
            : base(context) { this.Initialize(); }

        public FeedPeriodCircle(Context context, IAttributeSet attrs)
            : base(context, attrs) { this.Initialize(); }

        public FeedPeriodCircle(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle) { this.Initialize(); }

        private void Initialize()
        {
            drawPaint = new Paint();
            drawPaint.Color = Android.Graphics.Color.White;
            drawPaint.SetStyle(Paint.Style.Fill);
        }

        public void SetColor(EvdeRen.Data.Common.Color color)
        {
            // The model colour is converted from its red, green and blue channels, so the dot is
            // always opaque, and Invalidate triggers the redraw.
            drawPaint.Color = Android.Graphics.Color.Rgb(color.Red, color.Green, color.Blue);
            this.Invalidate();
        }

        public void SetColor(Android.Graphics.Color color)
        {
            drawPaint.Color = color;
            this.Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // The circle spans the view's height, so a view wider than it is tall leaves empty
            // space on both sides.
            canvas.DrawCircle(Width/2, Height/2, Height/2, drawPaint);
        }
    }
}
