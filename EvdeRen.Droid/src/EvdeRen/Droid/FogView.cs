/*
 * Paints a translucent dark layer over the whole screen with a transparent circular hole, whose
 * radius the caller animates through UpdateRadius. Setup only stores the hole center and target
 * radius and does not build the path, so nothing is drawn until the first UpdateRadius. The hole
 * center is in this view's coordinates, and IsTouchInsideHole shifts it into screen coordinates to
 * test raw touches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace EvdeRen.Droid
{
    public class FogView : View
    {
        float _xc;
        float _yc;
        Paint _circlePaint;
        Path _path;

        public event Action TouchInsideHole = () => { };

        float _screenWidth;
        float _screenHeight;

        public float Radius { get; private set; }

        public FogView(Context context) : base(context)
        {
            Initialize();
        }

        public FogView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public FogView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            _circlePaint = new Paint();
            _circlePaint.AntiAlias = true;
            _circlePaint.SetStyle(Paint.Style.Fill);
            _circlePaint.Color = Color.Argb(214, 0, 0, 0);

            _screenWidth = Resources.DisplayMetrics.WidthPixels;
            _screenHeight = Resources.DisplayMetrics.HeightPixels;

            _path = new Path();
            _path.SetFillType(Path.FillType.EvenOdd);
        }

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawPath(_path, _circlePaint);
            base.OnDraw(canvas);
        }

        public void Setup(float x, float y, float radius)
        {
            _xc = x;
            _yc = y;
            Radius = radius;
        }

        void UpdateContent()
        {
            UpdatePath();
            Invalidate();
            RequestLayout();
        }

        /// <summary>
        /// The rectangle and the circle are added as separate contours under even-odd fill, so the
        /// area covered by both stays unpainted and forms the hole. Any part of the circle beyond
        /// the screen is painted, but it lies off screen.
        /// </summary>
        void UpdatePath()
        {
            _path.Reset();
            _path.AddRect(new RectF(0, 0, _screenWidth, _screenHeight), Path.Direction.Ccw);
            _path.Close();

            _path.AddCircle(_xc, _yc, Radius, Path.Direction.Ccw);
            _path.Close();

            _path.SetFillType(Path.FillType.EvenOdd);
        }

        public float MaxDistanceToCorner()
        {
            var firstCorner = Math.Sqrt(Math.Pow(_xc, 2) + Math.Pow(_yc, 2));
            var secondCorner = Math.Sqrt(Math.Pow(_screenWidth - _xc, 2) + Math.Pow(_yc, 2));
            var thirdCorner = Math.Sqrt(Math.Pow(_xc, 2) + Math.Pow(MeasuredHeight - _yc, 2));
            var forthCorner = Math.Sqrt(Math.Pow(_screenWidth - _xc, 2) + Math.Pow(_screenHeight - _yc, 2));
            var distanceToCorners = new List<double> {firstCorner, secondCorner, thirdCorner, forthCorner};

            return (float)distanceToCorners.Max();
        }

        public void UpdateRadius(float r)
        {
            Radius = r;
            UpdateContent();
        }

        public bool IsTouchInsideHole(MotionEvent e)
        {
            var xy = new int[2];
            GetLocationOnScreen(xy);

            var actualCenterX = _xc + xy[0];
            var actualCenterY = _yc + xy[1];

            // Squared distances are compared, which avoids a square root. For example, with the
            // view at screen position (0, 50), center (100, 200) and radius 60, a touch at raw
            // (130, 290) gives 30² + 40² = 2500, which is under 3600, so it counts as inside. A
            // touch exactly on the rim also counts.
            var distToCenter = Math.Pow(e.RawX - actualCenterX, 2) + Math.Pow(e.RawY - actualCenterY, 2);

            if (distToCenter > Math.Pow(Radius, 2))
            {
                return false;
            }
            return true;
        }
    }
}
