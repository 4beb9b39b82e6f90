/*
 * Several Android views for the statistics screen live here. ChartView puts month labels and
 * LineView children into a horizontal scroll view, draws five value gridlines and a centre marker,
 * and turns the scroll offset into a selected month index that it passes to the lines, the year
 * title and DateChanged. AddLine is the entry point: it sorts the statistics by period start,
 * widens the shared minimum and maximum, adds a LineView and then calls Update. Update recomputes
 * the axis range, the value labels and the month labels. TagView paints a formatted money value on
 * a green or red nine-patch, and ExpensesListViewAdapter lists categories behind a leading
 * all-expenses row with a single checked position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Data.Statistics;
using System.Linq;
using Fragment = Android.App.Fragment;
using View = Android.Views.View;

namespace EvdeRen.Droid {
	public class ChartView : RelativeLayout {

		ScrollViewWithEvents _scrollView;
		List<LineView> _lines = new List<LineView>();

		/// <summary>
		/// The gridlines sit at y = _segmentHeight * 1..5, and the lines are plotted across the
		/// four segments between the first and the fifth.
		/// </summary>
		const int _segmentsCount = 5;

		List<TextView> _valueTextViews = new List<TextView>();
		TextView _titleTextView;
		List<TextView> _dateLabels = new List<TextView>();
		/// <summary>
		/// This holds a deferred LINQ query assigned in AddLine, so every Count and ElementAt call
		/// re-sorts the statistics it came from.
		/// </summary>
		IEnumerable<DateTime> _dates = new List<DateTime>();

	    public ChartView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho) { }

		public ChartView(Context context) : base(context) {
			Initialize(context);
		}

		public ChartView(Context context, IAttributeSet attr) : base(context, attr) {
			Initialize(context);
		}

		public ChartView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize(context);
		}

		public string Title { get; set; }
		public bool TitleWithText { get; set; }

		decimal _maximum;
		decimal _minimum;
		int _selectedIndex;
		/// <summary>
		/// The empty default handler lets DateChanged be raised with no subscribers.
		/// </summary>
		public event Action<DateTime> DateChanged = b => {};
		float _segmentHeight;
		/// <summary>
		/// Distantion between points in pixels.
		/// </summary>
		float _pointsDistantion;

		LinearLayout _dateLabelsLayout;

		RelativeLayout _scrollViewContent;
		RelativeLayout _chartLayout;

		float _monthLabelsHeight;
		float _tagHeight;

		Paint _horizontalLinePaint;
		Paint _verticalLinePaint;
		Paint _lolPaint;

		void Initialize(Context context) {
			SetBackgroundColor(Resources.GetColor(Resource.Color.grey_2));

			// All heights scale with the screen height minus two action bars. For example, 1000 px
			// gives 58 px of month labels, 100 px per segment and a 69 px tag.
			var height = MultipleScreens.ScreenHeight - MultipleScreens.ActionBarHeight * 2;
			_monthLabelsHeight = 0.058f * height;
			_segmentHeight = 0.1f * height;
			_tagHeight = 0.069f * height;

			Trace.Print(string.Format("ScreenHeight px = {0}", height));

			TitleWithText = false;

			var wm = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
			var display = wm.DefaultDisplay;
			Point size = new Point();
			display.GetSize(size);

			int displayWidth = size.X;
			int displayHeight = size.Y;

			_pointsDistantion = 0.15f * MultipleScreens.ScreenWidth;

			_selectedIndex = 0;

			_verticalLinePaint = new Paint();
			_verticalLinePaint.Color = Color.Rgb(64, 64, 64);
			_verticalLinePaint.StrokeWidth = MultipleScreens.DpToPx(1);

			_horizontalLinePaint = new Paint();
			_horizontalLinePaint.Color = Color.Rgb(207, 208, 208);
			_horizontalLinePaint.StrokeWidth = MultipleScreens.DpToPx(1);

			_scrollView = new ScrollViewWithEvents(Context);
			_scrollView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			_scrollView.SetBackgroundColor(Color.Transparent);
			_scrollView.OverScrollMode = OverScrollMode.Never;

			_scrollView.OnScrolled += OnScrolled;

			_scrollViewContent = new RelativeLayout(Context);
			_scrollViewContent.SetBackgroundColor(Color.Transparent);
			_scrollViewContent.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

			_chartLayout = new RelativeLayout(Context);
			_chartLayout.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
	
			_dateLabelsLayout = new LinearLayout(Context);
			_dateLabelsLayout.SetBackgroundColor(Color.Transparent);
			var layoutParams = new LayoutParams(LayoutParams.MatchParent, (int)_monthLabelsHeight);
			// Both margins are half the display width minus half a point distance. This centres
			// label 0 under the centre marker at scroll 0, e.g. 1080 px width and 162 px distance
			// give 459 px margins and a label centre at 540.
			layoutParams.SetMargins((int)(displayWidth / 2 - _pointsDistantion / 2), 0, (int)(displayWidth / 2 - _pointsDistantion / 2), 0);
			_dateLabelsLayout.LayoutParameters = layoutParams;
			// The month labels sit directly below the fifth, lowest gridline.
			_dateLabelsLayout.SetY(_segmentHeight * 5);
			_dateLabelsLayout.Orientation = Orientation.Horizontal;

			_scrollViewContent.AddView(_dateLabelsLayout);
			_scrollViewContent.AddView(_chartLayout);

			_scrollView.AddView(_scrollViewContent);
			this.AddView(_scrollView);
		
			for (int i = 0; i < _segmentsCount; ++i) {
				var label = new TextView(Context);
				label.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
				label.SetTextAppearance(Context, Resource.Style.ChartViewValueLabelTextStyle);
				label.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				_valueTextViews.Add(label);
				this.AddView(label);
			}
		

			_titleTextView = new TextView(Context);
			_titleTextView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			_titleTextView.SetTextColor(this.Resources.GetColor(Resource.Color.money_green));
			_titleTextView.SetTextSize(ComplexUnitType.Sp, 15);
			_titleTextView.SetPadding(0, (int)Resources.GetDimension(Resource.Dimension._20dp), 0, 0);
			_titleTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");
			_titleTextView.Gravity = GravityFlags.Center;

			this.AddView(_titleTextView);

			// With no data yet, the range becomes 0..4 and there are no dates, so only the value
			// labels get text.
			Update();
		}

		void OnScrolled(object ojbect, ChartScrollEventArgs args) {
			// The index is the offset divided by the point distance, rounded, e.g. 250 / 162 ≈
			// 1.54 gives 2. Work is done only when the rounded index changes, not for every
			// scrolled pixel.
			if ((int)Math.Round(args.oldl / _pointsDistantion) != (int)Math.Round(args.l / _pointsDistantion)) {
				_selectedIndex = (int)Math.Round(args.l / _pointsDistantion);
				foreach (var line in _lines) {
					line.SelectPoint(_selectedIndex);
				}

				UpdateTitle(_selectedIndex);
				DateChanged(_dates.ElementAt(_selectedIndex));
			}
		}

		void UpdateTitle(int index) {
			// When TitleWithText is set, Title is put before the year; otherwise only the year is
			// shown.
			_titleTextView.Text = TitleWithText ? string.Format(Title + ", {0}", _dates.ElementAt(index).Year) : string.Format("{0}", _dates.ElementAt(index).Year);
		}

		/// <summary>
		/// The absolute values must be updated first, because the value labels read the adjusted
		/// _minimum and _maximum.
		/// </summary>
		void Update() {
			Console.WriteLine(" ChartView :: Update");
			UpdateAbsoluteValues();
			UpdateValueLabels();
			UpdateDateLabels();
		}

		void UpdateDateLabels() {
			DeleteDateLabels();

			for (int i = 0; i < _dates.Count(); i++) {
				var label = new TextView(Context);
				// Every label is exactly one point distance wide, so the labels line up one per
				// point.
				label.LayoutParameters = new ViewGroup.LayoutParams((int)_pointsDistantion, (int)_monthLabelsHeight);
				label.Gravity = GravityFlags.Center;
				label.Text = _dates.ElementAt(i).ToString("MMM", Text.CurrentCultureInfo);
				label.SetTextColor(Color.Rgb(117, 117, 117));
				label.SetTextSize(ComplexUnitType.Sp, 12);
				_dateLabels.Add(label);
				_dateLabelsLayout.AddView(label);
			}



		}


		/// <summary>
		/// Each label is removed from its layout before it is disposed, and the list is cleared so
		/// the next update starts empty.
		/// </summary>
		void DeleteDateLabels() {
			foreach (var item in _dateLabels) {
				_dateLabelsLayout.RemoveView(item);
				item.Dispose();
			}
			_dateLabels.Clear();
		}

		/// <summary>
		/// The value labels are placed here because their MeasuredHeight is needed. The index is
		/// reversed, so label 0 (the minimum) rests on the bottom gridline and label 4 (the
		/// maximum) on the top one, each with its bottom edge on its line.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) {
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

			Console.WriteLine(" ChartView :: OnMeasure ");

			for (int i = 0; i < _segmentsCount; ++i) {
				var y = _segmentHeight * (i + 1);

				_valueTextViews[_segmentsCount - (i + 1)].SetX(Resources.GetDimension(Resource.Dimension._10dp));
				_valueTextViews[_segmentsCount - (i + 1)].SetY(y - _valueTextViews[_segmentsCount - (i + 1)].MeasuredHeight);
			}
		}

		/// <summary>
		/// On every layout pass this scrolls to the largest GetRightPointX among the lines, or to 0
		/// when there are none.
		/// </summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b) {
			base.OnLayout(changed, l, t, r, b);

			Console.WriteLine(" ChartView :: OnLayout");

			float position = 0;

			foreach (var item in _lines) {
				position = position > item.GetRightPointX() ? position : item.GetRightPointX();
			}

			_scrollView.ScrollTo((int)position, 0);
		}

		/// <summary>
		/// The gridlines span the full width. The centre marker runs from the first to the fifth
		/// gridline, over the plotted area.
		/// </summary>
		protected override void OnDraw(Canvas canvas) {
			base.OnDraw(canvas);

			Console.WriteLine(" ChartView :: OnDraw ");

			float y = 0;

			float leftX = 0;
			float rightX = 0;

			for (int i = 0; i < _segmentsCount; ++i) {
				y = _segmentHeight * (i + 1);

				leftX = 0;
				rightX = this.Width;	
			

				canvas.DrawLine(leftX, y, rightX, y, _horizontalLinePaint);
			}

			var x = Width/2;
			var verticalTop = _segmentHeight;
			var verticalBottom = verticalTop + _segmentHeight * 4;

		

			canvas.DrawLine(x, verticalTop, x, verticalBottom, _verticalLinePaint);
		}

		void UpdateValueLabels() {
			// The range is split into quarters, giving five labels. For example, -300..300 gives
			// -300, -150, 0, 150 and 300.
			var segment = (_maximum - _minimum) / 4;


			for (int i = 0; i < 5; ++i) {
				var value = i * segment + _minimum;
				_valueTextViews[i].Text = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(value, null);
			}
		}

		void UpdateAbsoluteValues() {
			// Data that is all zero gets the range 0..4, so the range is never empty.
			if (_minimum == 0 && _maximum == 0) {
				_maximum += 4;
			}

			// Non-negative data is anchored at zero below, and non-positive data at zero above.
			// Mixed data becomes symmetric, e.g. -50 and 20 give -50..50, so zero falls on the
			// middle gridline.
			if (_minimum >= 0) {
				_minimum = 0;
			} else if (_maximum <= 0) {
				_maximum = 0;
			} else {
				var abs = Math.Max(Math.Abs(_minimum), _maximum);
				_maximum = abs;
				_minimum = -abs;
			}

			foreach (var item in _lines) {
				item.Maximum = _maximum;
				item.Minimum = _minimum;
			}
		}

		/// <summary>
		/// All lines share one set of dates, taken from the latest call. The range accumulates
		/// across calls unless clearChart resets it. With clearChart set, a null argument still
		/// empties the chart.
		/// </summary>
		public void AddLine(IList<OneValueStatistics> statistics, LineType lineType, bool clearChart = true, bool canChangeSign = false) {

			Console.WriteLine(" ChartView :: AddLine");

			if (clearChart) {
				ClearChart();
			}

			if (statistics == null)
				return;
			
			IEnumerable<decimal> values;

			_dates = statistics.OrderBy(s => s.PeriodStartDate).Select(s => s.PeriodStartDate);
			values = statistics.OrderBy(s => s.PeriodStartDate).Select(s => s.Value);

		
			// By this point _dates has already been replaced, so empty statistics leave the dates
			// empty and return without calling Update.
			if (values == null || values != null && !values.Any())
				return;
			
			// ClearChart resets both bounds to 0, so the accumulated range always includes zero.
			_minimum = _minimum < values.Min() ? _minimum : values.Min();
			_maximum = _maximum > values.Max() ? _maximum : values.Max();

			var lineView = new LineView(Context);
			lineView.SetupLine(lineType, _pointsDistantion, canChangeSign);
			lineView.SetValues(values);

			var width = (int)lineView.GetActualWidth();
			// The height covers four segments, 7dp, the month labels and half a tag. The view is
			// then raised by half a tag plus 3dp above the first gridline.
			var height = (int)(_segmentHeight * 4 + MultipleScreens.DpToPx(7) + _monthLabelsHeight + _tagHeight / 2);

			lineView.SetY(_segmentHeight - _tagHeight/2 - MultipleScreens.DpToPx(3));

			lineView.LayoutParameters = new ViewGroup.LayoutParams(width, height);
			_chartLayout.AddView(lineView);
			_lines.Add(lineView);

			// The title shows the year of the latest period, since the dates are sorted in
			// ascending order.
			UpdateTitle(_dates.Count() - 1);

			// Update pushes the final range to every line, including the one just added.
			Update();
		}

		public void ClearChart() {
			_maximum = 0;
			_minimum = 0;

			if (_lines.Count > 0) {
				foreach (var item in _lines) {
					_chartLayout.RemoveView(item);
					item.Dispose();
				}
				_lines.Clear();
			}
		}

	}

	/// <summary>
	/// Call ShowValue to set the amount and colour; OnDraw reformats the value on each draw.
	/// </summary>
	public class TagView : View {
		decimal _value;
		Paint _textPaint;
		bool _green;

		NinePatchDrawable _greenBg;
		NinePatchDrawable _redBg;

		public TagView(Context context) : base(context) {
			Initialize();
		}

		public TagView(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize();
		}

		public TagView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize();
		}

		protected override void OnDraw(Canvas canvas) {
			base.OnDraw(canvas);

			var text = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(_value, null);

			NinePatchDrawable drawable = null;
			if (_green) {
				drawable = _greenBg;
			} else {
				drawable = _redBg;
			}

			// The background fits the text: 10dp of padding on each side of the measured text
			// width, and a fixed height of 30dp.
			int width = (int)(Resources.GetDimension(Resource.Dimension._10dp) * 2 + _textPaint.MeasureText(text));
			int height = (int)Resources.GetDimension(Resource.Dimension._30dp);

			drawable.SetBounds(0, 0, width, height);
			drawable.Draw(canvas);

			// The text starts at x = 10dp, and its baseline centres it vertically in the background.
			canvas.DrawText(text, Resources.GetDimension(Resource.Dimension._10dp), height / 2f - (_textPaint.Ascent() + _textPaint.Descent()) / 2f, _textPaint);
		}

		void Initialize() {
			SetBackgroundColor(Color.Transparent);
			_green = true;

			_textPaint = new Paint();
			_textPaint.SetStyle(Paint.Style.Fill);
			_textPaint.Color = Color.White;
			_textPaint.TextSize = Resources.GetDimension(Resource.Dimension._20dp);
			_textPaint.SetTypeface(TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf"));

			_greenBg = (NinePatchDrawable)Resources.GetDrawable(Resource.Drawable.bg_chart_green);
			_redBg = (NinePatchDrawable)Resources.GetDrawable(Resource.Drawable.bg_chart_red);
		}

		public void ShowValue(decimal value, bool green) {
			_green = green;
			_value = value;
			// Invalidate schedules OnDraw with the new value and colour.
			Invalidate();
		}
	}

	public class  ScrollViewWithEvents : HorizontalScrollView {

		public ScrollViewWithEvents(Context context) : base(context) {
			Initialize();
		}
	
		public ScrollViewWithEvents(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize();
		}
		public ScrollViewWithEvents(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize();
		}

		public EventHandler<ChartScrollEventArgs> OnScrolled { get; set; }

		void Initialize() {
			HorizontalScrollBarEnabled = false;
			ScrollbarFadingEnabled = false;
		}

		protected override void OnDraw(Canvas canvas) {
			base.OnDraw(canvas);
		}

		/// <summary>
		/// The handler runs before the base scroll handling. ChartView assigns it in Initialize.
		/// </summary>
		protected override void OnScrollChanged(int l, int t, int oldl, int oldt) {
			OnScrolled(this, new ChartScrollEventArgs{l = l, t = t, oldl = oldl, oldt = oldt });
			base.OnScrollChanged(l, t, oldl, oldt);
		}

	}

	public class ChartScrollEventArgs : EventArgs {
		public int l { get; set; }
		public int t { get; set; }
		public int oldl { get; set; }
		public int oldt { get; set; }
	}

	/// <summary>
	/// Position 0 is a synthetic all-expenses row that is inserted ahead of the service's
	/// categories. Only one position is checked at a time.
	/// </summary>
	public class ExpensesListViewAdapter : BaseAdapter<HistoryStatisticItem> {

		Activity _context;
		int _checkedPosition;
		List<HistoryStatisticItem> _statisticItems;

		public ExpensesListViewAdapter(Activity context, StatisticType type) {
			_context = context;
			InitData(type);
		}

		void InitData(StatisticType type) {
			_statisticItems = IoCContainer.Container.Resolve<IOldStatisticsService>().CategoriesToDisplayInHistoryStatistic(type).ToList();
			// The placeholder item shifts every real category up by one position, so list
			// positions match list indexes.
			_statisticItems.Insert(0, new HistoryStatisticItem(null, null));

			_checkedPosition = 0;
		}

		public void UpdateData(StatisticType type) {
			InitData(type);
			NotifyDataSetChanged();
		}

		public override long GetItemId(int position) {
			return position;
		}

		public override int Count {
			get {
				return _statisticItems.Count;
			}
		}

		public override HistoryStatisticItem this[int index] {
			get {
				// Index 0 returns a new item with empty strings instead of the stored placeholder
				// built from nulls.
				if (index == 0) {
					return new HistoryStatisticItem(String.Empty, String.Empty);
				}
				return _statisticItems[index];
			}
		}


		public override View GetView(int position, View convertView, ViewGroup parent) {
			var view = convertView;

			if (view == null) {
				view = _context.LayoutInflater.Inflate(Resource.Layout.tbl_AllCategory, null);
			}

			var tv_allCategory = view.FindViewById<TextView>(Resource.Id.tv_cateName);
			var cb_allCategory = view.FindViewById<CheckBox>(Resource.Id.cb_checkbox);


			tv_allCategory.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Medium.ttf");

			// The all-expenses row takes its text from the localized strings, not from an item.
			if (position == 0) {
				tv_allCategory.Text = Text.Current.AllExpenses;
			} else {
				tv_allCategory.Text = this[position].Name;
			}

			// Visibility and Checked are set in both branches, so a recycled row never keeps the
			// previous row's state.
			if (_checkedPosition == position) {
				cb_allCategory.Visibility = ViewStates.Visible;
				cb_allCategory.Checked = true;
			} else {
				cb_allCategory.Visibility = ViewStates.Gone;
				cb_allCategory.Checked = false;
			}

			return view;
		}

		/// <summary>
		/// Checking a position replaces the previous one; NotifyDataSetChanged rebinds the rows to
		/// show it.
		/// </summary>
		public void ToggleLine(int position) {
			_checkedPosition = position;
			NotifyDataSetChanged();
		}

	}
}
