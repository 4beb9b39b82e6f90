/*
 * Draws one stroked polyline per series on a transparent view, spacing points _pointsDistantion
 * apart horizontally and placing them vertically with ValueToPoint between Minimum and Maximum.
 * AddLineValues stores values and colours in parallel lists and widens MaxLineWidth. OnMeasure
 * reports that width so the enclosing scroll view can reach every point. Redraw then requests a
 * new layout and a repaint, and Reset empties the series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace EvdeRen.Droid.Statistics.Chart
{
    public class LinesView : View
    {
        private const float _verticalShift = 4;

        protected float _pointsDistantion;
        private Path path;
        private Paint linePaint;
        private List<PointF> points;

        /// <summary>
        /// Parallel lists: series i is drawn in colour i, so entries are always added and cleared
        /// together.
        /// </summary>
        protected List<List<decimal>> _pathValuesList = new List<List<decimal>>();
        protected List<Color> _colors = new List<Color>();

        public LinesView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public LinesView(Context context)
            : base(context)
        {
            Init();
        }

        public LinesView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public LinesView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public decimal Maximum { get; set; }

        public decimal Minimum { get; set; }

        public float MaxLineWidth { get; set; }

        private void Init()
        {
            linePaint = new Paint();
            linePaint.AntiAlias = true;
            linePaint.SetStyle(Paint.Style.Stroke);
            linePaint.StrokeWidth = MultipleScreens.DpToPx(4);

            path = new Path();

            points = new List<PointF>();
        }

        public void Setup(float pointsDistantion)
        {
            _pointsDistantion = pointsDistantion;
            SetBackgroundColor(Color.Transparent);
        }

        public void Redraw()
        {
            // RequestLayout is needed so that a grown MaxLineWidth is measured again; Invalidate
            // alone would repaint at the old width.
            RequestLayout();
            Invalidate();
        }

        public void AddLineValues(IEnumerable<decimal> values, Color withColor)
        {
            _pathValuesList.Add(values.ToList());
            _colors.Add(withColor);
            // The width covers the last point plus a small pad, e.g. 12 values at spacing 150 give
            // 11 × 150 + 9 = 1659 px, and it only ever grows to fit the longest series.
            var width = (values.Count() - 1)*_pointsDistantion + 9;
            MaxLineWidth = width > MaxLineWidth ? width : MaxLineWidth;
        }

        protected float ValueToPoint(decimal value)
        {
            value -= Minimum;
            // Maps the value range onto the height minus 9 px, e.g. a range of 0..90 with Height
            // 99 gives k = 1, so 45 lands at 99 − 45 − 4 = 50. When Maximum equals Minimum, k is 0
            // and is replaced by 1 so the division below cannot divide by zero.
            float k = (float) (Maximum - Minimum)/(Height - 9);
            k = k == 0 ? 1 : k;
            var pos = (float) value/k;
            var y = Height - pos;
            return y - _verticalShift;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // Keeps the measured height but replaces the width with the widest series.
            SetMeasuredDimension((int) MaxLineWidth, MeasuredHeight);
        }

        public void Reset()
        {
            _pathValuesList.Clear();
            _colors.Clear();
            path.Reset();
            points.Clear();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            for (var y = 0; y < _pathValuesList.Count; y++)
            {
                // The shared path and point list are reused for every series, so both are reset
                // before each one.
                path.Reset();
                points.Clear();
                var list = _pathValuesList[y];
                for (var j = 0; j < list.Count; j++)
                {
                    float x = _pointsDistantion*j + 5;
                    float currY = ValueToPoint(list[j]);
                    Console.WriteLine(string.Format(""));
                    PointF p = new PointF(x, currY);
                    // The first point starts the path and each later point extends it with a
                    // straight segment.
                    if (j == 0)
                    {
                        path.MoveTo(p.X, p.Y);
                    }
                    else
                    {
                        path.LineTo(p.X, p.Y);
                    }
                    points.Add(p);
                }
                linePaint.Color = _colors[y];
                canvas.DrawPath(path, linePaint);
            }
        }
    }
}
