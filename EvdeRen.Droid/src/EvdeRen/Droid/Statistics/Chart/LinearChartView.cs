/*
 * Draws a horizontally scrollable line chart with five fixed value gridlines, money labels on the
 * left, a vertical marker at the centre, and a scrolling area that holds a LinesView of the series
 * above a row of month labels. SetData resets the running minimum and maximum and passes each
 * series to AddLine, which widens that range, hands the amounts to the LinesView and takes the
 * series' period starts for the month labels. Update then
 * stretches the range to include zero, or makes it symmetric when signs are mixed, rewrites the
 * value and month labels, and asks the LinesView to redraw. Scrolling turns the horizontal offset
 * into a point index and updates the title when that index changes. Every vertical position comes
 * from _segmentHeight, which keeps the gridlines, the value labels and the month row aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Droid.Statistics.Models;

namespace EvdeRen.Droid.Statistics.Chart
{
    public class LinearChartView : RelativeLayout
    {
        public event Action<DateTime> DateChanged = d => { };

        private ScrollViewWithEvents _scrollView;
        /// <summary>
        /// Number of gridlines and value labels, so the value scale is split into _segmentsCount -
        /// 1 = 4 equal steps.
        /// </summary>
        private const int _segmentsCount = 5;
        private readonly List<TextView> valueTextViews = new List<TextView>();
        private readonly List<TextView> dateLabels = new List<TextView>();
        private TextView _titleTextView;
        /// <summary>
        /// Running range of all series amounts; ClearChart resets both ends to zero and AddLine
        /// only widens them, so the range always includes zero.
        /// </summary>
        private decimal _maximum;
        private decimal _minimum;
        private int _selectedIndex;
        private float _segmentHeight;

        /// <summary>
        /// Horizontal pixel spacing between consecutive points, and also the width of each month
        /// label, so label i sits under point i.
        /// </summary>
        private float _pointsDistantion;
        private float _monthLabelsHeight;
        private float _tagHeight;
        private LinearLayout _dateLabelsLayout;
        private RelativeLayout _scrollViewContent;
        private LinesView linesView;
        private IEnumerable<DateTime> _dates = new List<DateTime>();
        private Paint _horizontalLinePaint;
        private Paint _verticalLinePaint;
        private Paint _lolPaint;
        private bool volume;

        public LinearChartView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public LinearChartView(Context context) : base(context)
        {
            Initialize(context);
        }

        public LinearChartView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize(context);
        }

        public LinearChartView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public string Title { get; set; }

        /// <summary>
        /// Dimensions must be set before InitScrollViewContent sizes and places the month row from
        /// them, and the scroll view is added before the value labels and title so that those draw
        /// on top of the scrolling content.
        /// </summary>
        private void Initialize(Context context)
        {
            SetBackgroundColor(Resources.GetColor(Resource.Color.background_tundora));

            InitDimensions();

            InitPaints();

            InitScrollView();

            InitScrollViewContent();

            for (var i = 0; i < _segmentsCount; i++)
            {
                var valueTextView = new TextView(Context);
                valueTextView.Typeface = TypeFaces.GetTypeFace(Context, TypeFaces.RobotoMedium);
                valueTextView.SetTextAppearance(Context, Resource.Style.value_text_appearance_white);
                valueTextView.LayoutParameters = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
                valueTextViews.Add(valueTextView);
                AddView(valueTextView);
            }

            _titleTextView = new TextView(Context);
            _titleTextView.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            _titleTextView.SetTextColor(Resources.GetColor(Resource.Color.all_mystic));
            _titleTextView.SetTextSize(ComplexUnitType.Sp, 15);
            _titleTextView.SetPadding(0, (int) Resources.GetDimension(Resource.Dimension.profile_screen_margin), 0, 0);
            _titleTextView.Typeface = TypeFaces.GetTypeFace(Context, TypeFaces.RobotoRegular);
            _titleTextView.Gravity = GravityFlags.Center;
            AddView(_titleTextView);
        }

        private void InitDimensions()
        {
            // All sizes are fractions of the screen, e.g. on a 1000 px tall available height the
            // segments are 100 px apart and the five gridlines sit at y = 100 through 500.
            _monthLabelsHeight = 0.058f*MultipleScreens.AvailableScreenHeight;
            _segmentHeight = 0.1f*MultipleScreens.AvailableScreenHeight;
            _tagHeight = 0.069f*MultipleScreens.AvailableScreenHeight;
            _pointsDistantion = (0.15f*MultipleScreens.ScreenWidth);
            _selectedIndex = 0;
            Trace.Print($"ScreenHeight px = {MultipleScreens.AvailableScreenHeight}");
        }

        private void InitPaints()
        {
            _verticalLinePaint = new Paint();
            _verticalLinePaint.Color = Color.Rgb(64, 64, 64);
            _verticalLinePaint.StrokeWidth = MultipleScreens.DpToPx(1);
            _horizontalLinePaint = new Paint();
            _horizontalLinePaint.Color = Color.Rgb(207, 208, 208);
            _horizontalLinePaint.StrokeWidth = MultipleScreens.DpToPx(1);
        }

        private void InitScrollView()
        {
            _scrollView = new ScrollViewWithEvents(Context);
            _scrollView.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            _scrollView.SetBackgroundColor(Color.Transparent);
            _scrollView.OverScrollMode = OverScrollMode.Never;
            _scrollView.OnScrolled += OnScrolled;
            AddView(_scrollView);
        }

        private void InitScrollViewContent()
        {
            _scrollViewContent = new RelativeLayout(Context);
            _scrollViewContent.SetBackgroundColor(Color.Transparent);
            _scrollViewContent.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent,
                LayoutParams.MatchParent);

            linesView = new LinesView(Context);
            linesView.SetBackgroundColor(Color.Transparent);
            var lableParams = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, (int) _monthLabelsHeight);
            // Side margins of half the screen width minus half a point spacing centre the first
            // month label on the screen when scrolled to zero, directly under the vertical marker
            // that OnDraw draws.
            lableParams.SetMargins((int) (MultipleScreens.ScreenWidth/2 - _pointsDistantion/2f), 0,
                (int) (MultipleScreens.ScreenWidth/2 - _pointsDistantion/2f), 0);

            linesView.Setup(_pointsDistantion);

            _dateLabelsLayout = new LinearLayout(Context);
            _dateLabelsLayout.SetBackgroundColor(Color.Transparent);
            _dateLabelsLayout.LayoutParameters = lableParams;
            // Puts the month row just below the bottom gridline, at 5 × _segmentHeight.
            _dateLabelsLayout.SetY(_segmentHeight*5);
            _dateLabelsLayout.Orientation = Orientation.Horizontal;
            _scrollViewContent.AddView(_dateLabelsLayout);

            _scrollViewContent.AddView(linesView);

            _scrollView.AddView(_scrollViewContent);
        }

        public void SetData(IEnumerable<LinearChartModel> data, bool volume)
        {
            this.volume = volume;
            // Empty data returns before ClearChart, so whatever chart was shown before stays on
            // screen.
            if (data.Any() != true)
                return;

            // The range must be reset before AddLine merges in each series' extremes, or old data
            // would keep widening it.
            ClearChart();
            foreach (var chartModel in data)
            {
                AddLine(chartModel);
            }

            Update();
        }

        private void Update()
        {
            Console.WriteLine(" ChartView :: Update");

            // The range must be final before UpdateValueLabels derives the label amounts from it.
            UpdateAbsoluteValues();
            UpdateValueLabels();
            UpdateDateLabels();

            linesView.Redraw();
        }

        private void UpdateDateLabels()
        {
            // Old labels are removed and disposed first so that repeated updates do not pile up
            // views.
            DeleteDateLabels();
            for (var i = 0; i < _dates.Count(); i++)
            {
                var dateLabel = new TextView(Context);
                dateLabel.LayoutParameters = new LayoutParams((int) _pointsDistantion, (int) _monthLabelsHeight);
                dateLabel.Gravity = GravityFlags.Center;
                dateLabel.Text = _dates.ElementAt(i).ToString("MMM", Text.CurrentCultureInfo);
                dateLabel.SetTextColor(Color.Rgb(117, 117, 117));
                dateLabel.SetTextSize(ComplexUnitType.Sp, 12);
                dateLabels.Add(dateLabel);
                _dateLabelsLayout.AddView(dateLabel);
            }
        }

        private void DeleteDateLabels()
        {
            foreach (var textView in dateLabels)
            {
                _dateLabelsLayout.RemoveView(textView);
                textView.Dispose();
            }

            dateLabels.Clear();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            Console.WriteLine(" ChartView :: OnMeasure ");

            // Labels are stored bottom to top (index 0 holds the minimum) while the gridlines run
            // top to bottom, so index _segmentsCount - (i + 1) puts the maximum on the top line
            // and the minimum on the bottom line. Subtracting MeasuredHeight rests each label just
            // above its line, which only works after base.OnMeasure has set that height.
            for (var i = 0; i < _segmentsCount; i++)
            {
                var y = (_segmentHeight*(i + 1));
                valueTextViews[_segmentsCount - (i + 1)].SetX(Resources.GetDimension(Resource.Dimension.activity_horizontal_margin));
                valueTextViews[_segmentsCount - (i + 1)].SetY(y - valueTextViews[_segmentsCount - (i + 1)].MeasuredHeight);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            Console.WriteLine(" ChartView :: OnLayout");
            // Every layout pass scrolls back to the start, putting the first point under the
            // centre marker.
            var x = (float) 0;
            _scrollView.ScrollTo((int) x, 0);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            Console.WriteLine(" ChartView :: OnDraw ");
            float y = 0, x0 = 0, x1 = 0;
            for (var i = 0; i < _segmentsCount; i++)
            {
                y = _segmentHeight*(i + 1);
                x0 = 0;
                x1 = this.Width;
                canvas.DrawLine(x0, y, x1, y, _horizontalLinePaint);
            }

            float topY, bottomY;
            // The marker is drawn at the horizontal centre and runs from the top gridline down
            // four segments to the bottom one.
            var xPos = (float) (Width/2);
            topY = _segmentHeight;
            bottomY = topY + _segmentHeight*4;
            canvas.DrawLine(xPos, topY, xPos, bottomY, _verticalLinePaint);
        }

        private void UpdateValueLabels()
        {
            // Example: a range of -30..30 gives a step of 15, so the labels read -30, -15, 0, 15
            // and 30 from bottom to top, each formatted by the resolved currency service.
            var step = (_maximum - _minimum)/(_segmentsCount - 1);
            for (var i = 0; i < _segmentsCount; i++)
            {
                var temp = (decimal) i*step + _minimum;
                valueTextViews[i].Text = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(temp, null);
            }
        }

        private void UpdateAbsoluteValues()
        {
            // With every value zero the range would be 0..0; raising the maximum to 4 gives a step
            // of 1 and labels 0 through 4.
            if (_minimum == 0 && _maximum == 0)
            {
                _maximum += _segmentsCount - 1;
            }

            // Since the range always includes zero, all-positive data starts the axis at zero and
            // all-negative data ends it at zero. Mixed signs get a range symmetric around zero,
            // e.g. min -30 and max 10 become -30..30, which puts zero on the middle gridline.
            if (_minimum >= 0)
            {
                _minimum = 0;
            }
            else if (_maximum <= 0)
            {
                _maximum = 0;
            }
            else
            {
                decimal absMax = Math.Max(Math.Abs(_minimum), _maximum);
                _maximum = absMax;
                _minimum = -absMax;
            }
        }

        private void AddLine(LinearChartModel model)
        {
            // A series with no values is skipped and adds nothing to the range or to the
            // LinesView.
            if (model.Values.Any() != true)
            {
                return;
            }

            // Values is materialized once, so Min, Max and the Select below do not enumerate it
            // again.
            List<LinearChartValue> buffer = model.Values.ToList();
            decimal minValue = buffer.Min(value => value.Amount);
            decimal maxValue = buffer.Max(value => value.Amount);

            _minimum = _minimum < minValue ? _minimum : minValue;
            _maximum = _maximum > maxValue ? _maximum : maxValue;
            _dates = buffer.Select(value => value.Period.StartDateInclude);

            // The model colour's red, green and blue parts become an opaque Android colour;
            // nothing is drawn until Update calls Redraw.
            linesView.AddLineValues(buffer.Select(value => value.Amount),
                Color.Rgb(model.color.Red, model.color.Green, model.color.Blue));
        }

        /// <summary>
        /// Also drops every series from the LinesView, so nothing shows until SetData runs again.
        /// </summary>
        public void ClearChart()
        {
            _maximum = 0;
            _minimum = 0;
            linesView.Reset();
        }

        private void OnScrolled(object ojbect, ChartScrollEventArgs args)
        {
            // Both offsets are divided by the point spacing and rounded to the nearest point, e.g.
            // with a spacing of 150 an offset of 220 gives 1.47 → 1 and 230 gives 1.53 → 2. The
            // title changes only when the rounded index changes, not on every scroll event.
            int prevIndex = (int) Math.Round((double) (args.oldl/_pointsDistantion), MidpointRounding.ToEven);
            int index = (int) Math.Round((double) (args.l/_pointsDistantion), MidpointRounding.ToEven);
            if (prevIndex != index)
            {
                _selectedIndex = index;
                UpdateTitle(index);
            }
        }

        private void UpdateTitle(int index)
        {
            _titleTextView.Text = "Brannick";
        }
    }
}
