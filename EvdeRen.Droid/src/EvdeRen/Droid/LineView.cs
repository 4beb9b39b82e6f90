/*
 * Draws a line chart of decimal values as connected point markers, inside a ViewGroup that also
 * hosts a TagView label for the selected value. Points are spaced by a fixed distance, starting
 * about half a window width in. ValueToPoint maps values between Minimum and Maximum onto the
 * height left after the top padding and the month label strip. Segments that cross zero are split
 * into two colors. SetupLine, SetValues, Maximum and Minimum need to be set before layout, since
 * OnLayout selects the last point and Draw reads the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic.Services;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class LineView : ViewGroup
    {
        /// <summary>
        /// Pixel offset subtracted in ValueToPoint and again for the circle centers in Draw,
        /// lifting markers and line slightly.
        /// </summary>
        private const float _verticalShift = 4f;
        private TagView _tag;
        
        /// <summary>
        /// Horizontal distance in pixels between neighbouring points, set by SetupLine; it is zero
        /// until then.
        /// </summary>
        private float _pointsDistantion;
        private float _pointsRadius;
        private LineType _lineType;

        private Paint _greenLinePaint;
        private Paint _redLinePaint;
        private Paint _eraser;
        private Paint _clearPaint;

        private float _paddingLeft;
        private float _paddingTop;
        private float _monthLabelsPanelHeight;
        private float _tagHeight;

        /// <summary>
        /// When true, colors follow each value's sign instead of _lineType.
        /// </summary>
        private bool _canChangeSign;

        #region ctors

        public LineView(IntPtr dnu, JniHandleOwnership jho)
            : base(dnu, jho)
        {
        }

        public LineView(Context context)
            : base(context)
        {
            Initialize();
        }

        public LineView(Context context, IAttributeSet attr)
            : base(context, attr)
        {
            Initialize();
        }

        public LineView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        #endregion

        #region Properties

        public decimal Maximum { get; set; }

        public decimal Minimum { get; set; }

        #endregion

        // some init methods
        #region Inititalization

        private void Initialize()
        {
            SetBackgroundColor(Color.Transparent);

            // Sizes derive from the screen height minus two action bar heights: with 1000 px left,
            // the month label strip is 58 px and the tag 69 px.
            int windowHeight = MultipleScreens.ScreenHeight - MultipleScreens.ActionBarHeight * 2;
            _monthLabelsPanelHeight = 0.058f * windowHeight;
            _tagHeight = 0.069f * windowHeight;

            InitPaints();

            _tag = new TagView(Context);
            _tag.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            AddView(_tag);

            _pointsRadius = Resources.GetDimension(Resource.Dimension.line_points_radius);

            // The first point sits at half the window width, less half the marker radius;
            // GetActualWidth adds the same half width after the last point.
            _paddingLeft = GetWindowWidth() / 2 - _pointsRadius / 2;
            // ValueToPoint and GetRealHeight both subtract this top padding.
            _paddingTop = _tagHeight / 2;   
        }

        private void InitPaints()
        {
            _greenLinePaint = new Paint
            {
                AntiAlias = true,
            };

            _greenLinePaint.SetStyle(Paint.Style.Stroke);
            _greenLinePaint.Color = Resources.GetColor(Resource.Color.lightGreen);
            _greenLinePaint.StrokeWidth = MultipleScreens.DpToPx(2);
            _greenLinePaint.StrokeJoin = Paint.Join.Round;
            _greenLinePaint.StrokeCap = Paint.Cap.Round;

            _redLinePaint = new Paint
            {
                AntiAlias = true
            };

            _redLinePaint.SetStyle(Paint.Style.Stroke);
            _redLinePaint.Color = Resources.GetColor(Resource.Color.lightRed);
            _redLinePaint.StrokeWidth = MultipleScreens.DpToPx(2);
            _redLinePaint.StrokeJoin = Paint.Join.Round;
            _redLinePaint.StrokeCap = Paint.Cap.Round;

            _eraser = new Paint
            {
                AntiAlias = true
            };

            _eraser.SetStyle(Paint.Style.Fill);
            // Each marker's inside is filled with the background color, turning the stroked
            // circles into rings.
            _eraser.Color = Resources.GetColor(Resource.Color.light_theme_background_color);

            _clearPaint = new Paint
            {
                Color = Color.Transparent
            };
        }

        #endregion

        #region Measure&Layout

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Only the tag child is measured. OnLayout places it at the top left with the fixed
            // tag height until SelectPoint moves it.
            MeasureChild(_tag, widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            _tag.Layout(0, 0, _tag.MeasuredWidth, (int)_tagHeight);

            Console.WriteLine(string.Format(" LineView :: OnLayout, "));
            // Each layout pass selects the last value; with no values the index is -1, which
            // SelectPoint ignores.
            SelectPoint(_yAxisValues.Count() - 1);
        }

        #endregion

        #region OnDraw

        public override void Draw(Canvas canvas)
        {
            // Starting color: with canChangeSign, red if the first value is zero or below, else
            // green; otherwise green for Income lines and red for any other type.
            Paint paint = _canChangeSign ?
                            _yAxisValues.ElementAt(0) <= 0 ? _redLinePaint : _greenLinePaint
                            :
                            _lineType == LineType.Income ? _greenLinePaint : _redLinePaint;

            int i;
            for (i = 0; i < _yAxisValues.Count() - 1; i++)
            {
                // A crossing needs one strictly positive and one strictly negative value. 5 and -3
                // give signs 1 and -1, a difference of 2; a zero on either side gives 1, and a
                // plain segment is drawn.
                bool isCrossed = Math.Abs(Math.Sign(_yAxisValues.ElementAt(i)) - Math.Sign(_yAxisValues.ElementAt(i + 1))) == 2;

                float x0 = _paddingLeft + _pointsDistantion * i;
                float x1 = _paddingLeft + _pointsDistantion * (i + 1);

                float y0 = ValueToPoint(_yAxisValues.ElementAt(i));
                float y1 = ValueToPoint(_yAxisValues.ElementAt(i + 1));

                if (isCrossed)
                {
                    canvas.DrawCircle(x0 + _pointsRadius / 2, y0 - _verticalShift + _pointsRadius / 2, _pointsRadius,
                                          paint);

                    // From here on, markers take the color of the value after the crossing.
                    paint = _yAxisValues.ElementAt(i + 1) >= 0 ? _greenLinePaint : _redLinePaint;

                    float xi0 = x0 + 4f;
                    float yi0 = y0;
                    float xi1 = x1 + 4f;
                    float yi1 = y1;

                    // Linear interpolation for the x where the segment reaches the y of value
                    // zero. With y going from 100 to 200 and zero at 150, it is the midpoint of
                    // xi0 and xi1.
                    float xPositive = 
                        (ValueToPoint(0) - yi0)*(xi1 - xi0)/(yi1 - yi0) + xi0;

                    Paint paintNegative;
                    Paint paintPositive;
                    // When the sign goes up, the part before zero is red and the part after it
                    // green; when it goes down, the colors are reversed.
                    if (Math.Sign(_yAxisValues.ElementAt(i)) < Math.Sign(_yAxisValues.ElementAt(i + 1)))
                    {
                        paintNegative = _redLinePaint;
                        paintPositive = _greenLinePaint;
                    }
                    else
                    {
                        paintNegative = _greenLinePaint;
                        paintPositive = _redLinePaint;
                    }
                    canvas.DrawLine(xi0, yi0, xPositive, ValueToPoint(0), paintNegative);
                    canvas.DrawLine(xPositive, ValueToPoint(0), xi1, yi1, paintPositive);
                }
                else
                {
                    canvas.DrawCircle(x0 + _pointsRadius / 2, y0 - _verticalShift + _pointsRadius / 2, _pointsRadius, paint);
                    // Lines start 4 px right of each point's x, the same shift the crossing branch
                    // uses.
                    canvas.DrawLine(x0 + 4f, y0, x1 + 4f, y1, paint);
                }
            }

            // The loop stops one short, so the last marker is drawn here. i is Count - 1 after the
            // loop, or 0 with no values, where ElementAt throws.
            canvas.DrawCircle(_paddingLeft + _pointsDistantion*i + _pointsRadius/2,
                              ValueToPoint(_yAxisValues.ElementAt(i)) - _verticalShift + _pointsRadius/2, _pointsRadius, paint);

            // A second pass fills every marker's inside with the eraser, one pixel smaller than
            // the outline.
            for (int c = 0; c < _yAxisValues.Count(); c++)
            {
                canvas.DrawCircle(_paddingLeft + _pointsDistantion * c + _pointsRadius / 2,
                                  ValueToPoint(_yAxisValues.ElementAt(c)) - _verticalShift + _pointsRadius / 2,
                                  _pointsRadius - 1f, _eraser);
            }

            canvas.DrawRect(GetRightPointX(), 0, GetRightPointX() + GetWindowWidth() / 2, MeasuredHeight, _clearPaint);

            // base.Draw runs last, so the tag child is drawn over the line.
            base.Draw(canvas);
        }

        #endregion

        #region Method

        public void SetupLine(LineType type, float pointsDistantion, bool canChangeSign = false)
        {
            _pointsDistantion = pointsDistantion;
            _lineType = type;
            _canChangeSign = canChangeSign;
        }

        private int _prevIndex = -1;

        /// <summary>
        /// Ignores out-of-range indices and the index held in _prevIndex. The tag goes just right
        /// of the point's center, at the mapped y plus the tag_margin dimension minus half the tag
        /// height. Its color flag is the value's sign or the line type, as in Draw.
        /// </summary>
        public void SelectPoint(int index)
        {
            if (index != _prevIndex &&
                index < _yAxisValues.Count() && index > -1)
            {
                float x = _paddingLeft + _pointsDistantion * index + _pointsRadius / 2 + 1;
                float y = ValueToPoint(_yAxisValues.ElementAt(index)) + Resources.GetDimension(Resource.Dimension.tag_margin) - _tagHeight / 2;

                _tag.SetX(x);
                _tag.SetY(y);
                _tag.ShowValue(_yAxisValues.ElementAt(index), _canChangeSign ?
                                                        _yAxisValues.ElementAt(index) >= 0 : _lineType == LineType.Income);
            }
        }

        /// <summary>
        /// Maps a value to a y pixel, with larger values higher. With Minimum 0, Maximum 100, real
        /// height 210 and top padding 20: mult is 100 / 200 = 0.5, value 50 gives 100, minus 20 is
        /// 80, and 210 - 80 = 130, so the result after the 4 px shift is 126.
        /// </summary>
        private float ValueToPoint(decimal value)
        {
            value -= Minimum;
            float mult = (float)(Maximum - Minimum) / (GetRealHeight() - 10);
            // A near-zero scale, as when Maximum equals Minimum, is replaced by 1 so the next line
            // does not divide by it.
            mult = Math.Abs(mult) < 0.01 ? 1 : mult;
            float one = (float)value / mult;
            float y = (one - _paddingTop);
            float point = GetRealHeight() - y;
            return point - _verticalShift;
        }

        private float GetRealHeight()
        {
            // Drawable height is the view's Height without the top padding and the month label
            // strip.
            return Height - _paddingTop - _monthLabelsPanelHeight;
        }

        private IEnumerable<decimal> _yAxisValues = new List<decimal>();

        /// <summary>
        /// Stores the sequence as given. Count and ElementAt enumerate it on each use, so a lazy
        /// query runs again every time.
        /// </summary>
        public void SetValues(IEnumerable<decimal> values)
        {
            _yAxisValues = values;
        }

        public float GetRightPointX()
        {
            // The x of the last marker's center, from the same formula Draw uses for point
            // positions.
            return _paddingLeft + (_yAxisValues.Count() - 1)*_pointsDistantion + _pointsRadius/2;
        }

        public float GetActualWidth()
        {
            return _paddingLeft + (_yAxisValues.Count() - 1) * _pointsDistantion + _pointsRadius / 2 + GetWindowWidth() / 2;
        }

        private float GetWindowWidth()
        {
            // Full display width in pixels, from the window manager's default display.
            var windowManager = Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            var display = windowManager.DefaultDisplay;
            var size = new Point();
            display.GetSize(size);
            int width = size.X;
            int height = size.Y;
            return width;
        }

        #endregion
    }
}
