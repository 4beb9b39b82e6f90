/*
 * Draws spending shares as a colored ring, one arc per category, with a leader line and a
 * percentage label for every share above five percent. SetData stores the items and Redraw
 * invalidates the view. All geometry is recomputed on each OnDraw from the measured height.
 * SetData must have run before the first draw, because OnDraw walks the stored list.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class PieView : View
    {
        List<CategoryPeriodStatistics> _pieItems;
        RectF _drawableOval;
        float _currentAngle;
        Paint _drawPaint;
        Paint _eraserPaint;
        Paint _centerPaint;
        Paint _linePaint;
        Paint _textPaint;

        //values are calculated in OnDraw
        int _left;
        int _right;
        int _radius;
        int _top;
        int _cX;
        int _cY;
        float _height;

        public PieView(Context context) : base(context)
        {
            Initialize();
        }

        public PieView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public PieView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
            SetBackgroundColor(Resources.GetColor(Resource.Color.ImperialPurple));

            _drawPaint = new Paint();
            _drawPaint.AntiAlias = true;
            _drawPaint.Dither = true;
            _drawPaint.StrokeCap = Paint.Cap.Butt;
            // Stroke style draws each arc as a band of the ring rather than a filled wedge, and
            // butt caps let neighbouring arcs meet flush.
            _drawPaint.SetStyle(Paint.Style.Stroke);
            _drawPaint.Color = Color.Red;
            _drawPaint.StrokeWidth = Resources.GetDimension(Resource.Dimension.CircledBorder);

            _linePaint = new Paint();
            _linePaint.AntiAlias = true;
            _linePaint.SetStyle(Paint.Style.Stroke);
            _linePaint.Color = Color.Red;
            _linePaint.StrokeWidth = Resources.GetDimension(Resource.Dimension.FragmentLine);
            _linePaint.SetTypeface(TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf"));

            _textPaint = new Paint();
            _textPaint.AntiAlias = true;
            _textPaint.SetStyle(Paint.Style.Fill);
            _textPaint.Color = Color.Red;
            _textPaint.TextSize = Resources.GetDimension(Resource.Dimension.PieCategoryTextSize);

            _centerPaint = new Paint();
            _centerPaint.AntiAlias = true;
            _centerPaint.SetStyle(Paint.Style.Fill);
            _centerPaint.Color = Color.Rgb(241, 106, 106);

            _eraserPaint = new Paint();
            _eraserPaint.AntiAlias = true;
            _eraserPaint.SetStyle(Paint.Style.Fill);
            _eraserPaint.Color = Color.Rgb(250, 250, 250);

            _currentAngle = 0;
        }

        public void SetData(IEnumerable<CategoryPeriodStatistics> dataItems)
        {
            // The sequence is copied into a list, so later additions or removals in the source are
            // not seen. This does not redraw, so call Redraw afterwards.
            _pieItems = dataItems.ToList();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

			var topMargin = (int)(MeasuredHeight * 0.0759f);
            var pieViewWidth = MultipleScreens.ScreenWidth;
            int TopLeftRightMargin = (int)(MeasuredHeight * 0.14f);
            int textMargin = (int)(MeasuredHeight * 0.08f);

            var centerHeight = MeasuredHeight;

            // The margin is 14% of the height on each side, so the radius is 36% of the height and
            // the ring is vertically centered. With a height of 1000, margin and top are 140, the
            // radius is 360 and the center y is 500. The center x is half of
            // MultipleScreens.ScreenWidth, not half of this view's own width.
            _radius = (centerHeight - 2 * TopLeftRightMargin) / 2;
            _top = TopLeftRightMargin;
            _cX = pieViewWidth / 2;
            _cY = _radius + _top;

            // Canvas angles run clockwise from three o'clock, so -90 starts the first slice at
            // twelve o'clock.
            _currentAngle = -90;
            int diameter = _radius * 2;
            _left = _cX - _radius;
            _right = _cX + _radius;

            _drawableOval = new RectF(_left, _top, _left + diameter, _top + diameter);

            for (int i = 0; i < _pieItems.Count; i++)
            {
				var sweepAngle = (float)(360 * _pieItems[i].PercentForPie);
                if (i == _pieItems.Count - 1)
                {
                    // The last slice takes whatever remains up to 270, which is the start plus a
                    // full turn, so the ring always closes even if the shares do not sum to
                    // exactly one. With shares 0.25, 0.25 and 0.5, the slices run -90 to 0, 0 to
                    // 90 and 90 to 270. A single item gets the full 360.
                    sweepAngle = 270 - _currentAngle;
                }

                _drawPaint.Color = Color.Rgb(_pieItems[i].Color.Red, _pieItems[i].Color.Green, _pieItems[i].Color.Blue);
                canvas.DrawArc(_drawableOval, _currentAngle, sweepAngle, false, _drawPaint);

                // A share of five percent or less gets no label, but its slice is still drawn.
                if (_pieItems[i].PercentForPie * 100 > 5)
                {
                    float x, yc, xp, yp, xx, yy;
                    string percent;

                    // The label hangs off the middle of the slice. A line runs from the ring out
                    // by textMargin (8% of the height), then turns horizontal for the text width
                    // plus a margin.
                    var rad = (_currentAngle + sweepAngle / 2) * System.Math.PI / 180;

                    percent = string.Format("{0:P0}", _pieItems[i].PercentForPie);
                    x = _cX + (float)System.Math.Cos(rad) * _radius;
                    yc = _cY + (float)System.Math.Sin(rad) * _radius;
                    var lineX = _textPaint.MeasureText(percent) + Resources.GetDimension(Resource.Dimension.PieCategoryTextMargin);
                    xp = _cX + (float)System.Math.Cos(rad) * (_radius + textMargin);
                    yp = _cY + (float)System.Math.Sin(rad) * (_radius + textMargin);

                    // Labels on the left half of the ring extend leftward, and all others extend
                    // rightward.
                    int direction = (x < _cX) ? -1 : 1;

                    yy = yp;
                    xx = xp + direction * lineX;

                    _linePaint.Color = _drawPaint.Color;
                    _textPaint.Color = _drawPaint.Color;

                    canvas.DrawLine(x, yc, xp, yp, _linePaint);
                    canvas.DrawLine(xp, yp, xx, yy, _linePaint);

                    // On the left, the text starts at the far end of the horizontal line; on the
                    // right, it starts at the elbow. Either way it sits over the line, shifted by
                    // the line width and lifted above it by the baseline dimension.
                    var startXText = (direction == -1 ? xx : xp) + Resources.GetDimension(Resource.Dimension.FragmentLine);
                    var baselineY = yp - Resources.GetDimension(Resource.Dimension.PieCategoryTextBaseline);

                    canvas.DrawText(percent, startXText, baselineY, _textPaint);
                }

                _currentAngle += sweepAngle;
            }
        }

        public void Redraw()
        {
            Invalidate();
        }
    }

    public static class PieColors
    {
        public static Color[] Colors =
        {
            Color.Rgb(255, 45, 85),
            Color.Rgb(76, 217, 100),
            Color.Rgb(0, 122, 255),
            Color.Rgb(249, 103, 30),
            Color.Rgb(198, 68, 252),
            Color.Rgb(255, 204, 00),
            Color.Rgb(55, 224, 183),
            Color.Rgb(255, 149, 0),
            Color.Rgb(25, 213, 253),
            Color.Rgb(239, 77, 183),
            Color.Rgb(46, 217, 75),
            Color.Rgb(253, 83, 38),
            Color.Rgb(88, 86, 214),
            Color.Rgb(255, 102, 148),
            Color.Rgb(58, 191, 118),
            Color.Rgb(249, 210, 30)
        };
    }
}
