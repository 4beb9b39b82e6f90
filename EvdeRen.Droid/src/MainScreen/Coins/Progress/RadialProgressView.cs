/*
 * Draws a coin's progress as a pie: a full grey disc with a colored wedge on top, starting at the
 * top and growing clockwise with the spent fraction. SetCategory computes the fraction, sizes the
 * view to the coin diameter and requests a redraw. OnDraw then paints from the stored fraction.
 * The view serves as its own progress image, and GetProgress returns the fraction itself.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using CategoryType = Evderen.Services.CommonLogic.Enums.CategoryType;
using Color = Android.Graphics.Color;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Droid;
using EvdeRen.Logic;
using EvdeRen.Data;

namespace MainScreen.Coins.Progress
{
    public class RadialProgressView : View, ICoinProgressView
    {
        public RadialProgressView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public RadialProgressView(Context context) : base(context)
        {
            Initialize();
        }

        public RadialProgressView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public RadialProgressView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public RadialProgressView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        private void Initialize()
        {
            ResolveDependencies();

            // arcPaint fills the wedge in the hint color and clearPaint fills the background disc;
            // both fill their shapes rather than stroking them.
            arcPaint = new Paint()
            {
                Color = Resources.GetColor(Resource.Color.edit_text_hint_color),
                AntiAlias = true,
            };
            arcPaint.SetStyle(Paint.Style.Fill);

            clearPaint = new Paint()
            {
                Color = Color.Rgb(182, 183, 184),
                AntiAlias = true,
            };
            clearPaint.SetStyle(Paint.Style.Fill);

            progress = 0f;
        }

        public string GetViewTagToPlaceUnder()
        {
            return "ImageCoin";
        }

        public RelativeLayout.LayoutParams GetLayoutParams()
        {
            return new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        private void ResolveDependencies()
        {
        }

        public void SetCategory(Category category, ExpenseColor color)
        {
            // The fraction is amount over periodized limit, or 1 when the limit is zero. It is not
            // clamped here: amount 150 over limit 100 stores 1.5.
            progress = category.PeriodizedLimitAmount != 0 ? (float)(category.Amount / category.PeriodizedLimitAmount) : 1.0f;

            var params_ = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            LayoutParameters = params_;
            // Invalidate schedules OnDraw, so the new fraction is painted.
            Invalidate();
        }

        public float GetProgress()
        {
            return progress;
        }

        public View GetImageProgress()
        {
            return this;
        }

        public View GetView()
        {
            return this;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            var oval = new RectF(0.0f,
                0.0f,
                MultipleScreens.CoinDiameter,
                MultipleScreens.CoinDiameter);

            // Fractions of 1 or more draw the whole circle. For example, 0.25 gives a 90 degree
            // wedge from 12 to 3 o'clock, since -90 degrees is the top and the sweep runs
            // clockwise.
            var sweepAngle = (progress >= 1.0f) ? 360.0f : 360.0f * progress;
            System.Console.WriteLine(string.Format(" ************* Progress = {0}, Angle = {1}", progress, sweepAngle));
            // The grey disc is drawn first and the wedge over it; both use a coin-diameter square
            // at the view's origin.
            canvas.DrawArc(oval, 0.0f, 360.0f, true, clearPaint);
            canvas.DrawArc(oval, -90.0f, sweepAngle, true, arcPaint);
        }

        private Paint arcPaint;
        private Paint clearPaint;
        private float progress;
        private readonly float arcWidth = MultipleScreens.DpToPx(3.0f);
    }
}
