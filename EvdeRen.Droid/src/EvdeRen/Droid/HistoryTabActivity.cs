/*
 * Shows a three-tab history of spending: an overview tab with an income and expense chart plus
 * yearly minimum, average and maximum figures, an incomes tab and an expenses tab. The activity
 * connects a ViewPager to a TabLayout through HistoryPagerAdapter. The adapter loads the
 * all-expenses and all-incomes statistics once and passes both to each fragment through
 * UpdateStatistics before returning it. Each fragment loads the statistics itself if none were
 * passed in. Without a license, the incomes and expenses tabs show lock icons, and selecting
 * either one sends the user back to the first tab and opens the premium screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Services;
using EvdeRen.Premium;
using Java.Lang;
using ColumnStats = EvdeRen.Logic.ColumnStats;

namespace EvdeRen.Droid
{
	/// <summary>
	/// SingleTop means a launch intent for this activity, while it is already on top, reaches the
	/// existing instance rather than creating a new one. The orientation is fixed to portrait.
	/// </summary>
	[Activity(
		Name = "com.torrovan.evderen.material.StatisticsHistoryActivity",
		Theme = "@style/ThemeLight",
		ParentActivity = typeof(MainScreenActivity),
		LaunchMode = LaunchMode.SingleTop,
		ScreenOrientation = ScreenOrientation.Portrait)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
	public class StatisticsHistoryActivity : CustomActivity, ViewPager.IOnPageChangeListener
	{
		private ViewPager _viewPager;
		private HistoryPagerAdapter _pagerAdapter;
		private TabLayout _tabs;
		private ImageView _incomesLock;
		private ImageView _expensesLock;
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.activity_stats_history_tab);

			var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_layout);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.Title = Text.Current.SpendingsHistory;

			_viewPager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.stats_history_pager);
			// Constructing the adapter loads both statistics sets, so the pages show data as it
			// stood when this activity was created.
			_pagerAdapter = new HistoryPagerAdapter(this.SupportFragmentManager);
			_viewPager.Adapter = _pagerAdapter;

			_tabs = FindViewById<TabLayout>(Resource.Id.stats_history_tabs);
			// SetupWithViewPager builds one tab per adapter page from GetPageTitleFormatted, so
			// tab index equals page position 0 to 2.
			_tabs.SetupWithViewPager(_viewPager);

			// This registration is what lets OnPageSelected intercept moves onto the locked tabs.
			_viewPager.AddOnPageChangeListener(this);

			_incomesLock = FindViewById<ImageView>(Resource.Id.incomes_tab_lock);
			_expensesLock = FindViewById<ImageView>(Resource.Id.expenses_tab_lock);

			// Must run after the lock views are found, because it sets their padding.
			SetupPaddingForLockIcons();
		}

		protected override void OnResume()
		{
			base.OnResume();
			
			// This is re-read on every resume, so a license change made while another screen was
			// in front shows up when the user comes back.
			var licenseState = IoCContainer.Container.Resolve<ILicenseManager>().HasLicense ? ViewStates.Gone : ViewStates.Visible;
			_incomesLock.Visibility = _expensesLock.Visibility = licenseState;

			// Unlicensed users are always put back on the overview tab when the screen resumes.
			if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense) {
				_tabs.GetTabAt (0).Select ();
			}
		}

		/// <summary>
		/// Sets right padding on each lock icon so it sits next to its tab label. Each tab is taken
		/// as one third of the screen width, and the label's measured width decides how much space
		/// lies beside it.
		/// </summary>
		private void SetupPaddingForLockIcons()
		{
			var paint = new Paint();
			paint.SetTypeface(TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf"));
			// Labels are measured with 15dp Roboto-Medium. If the tab text style changes, these
			// measurements no longer match the labels that are drawn.
			paint.TextSize = MultipleScreens.DpToPx(15);

			var inc = paint.MeasureText(Text.Current.Incomes);
			var exp = paint.MeasureText(Text.Current.Expenses);

			// (third of width − label width)/2 is the gap on one side of a label centred in its
			// third. Half of 14dp is then taken off. Example: width 1080 px, label 120 px, density
			// 3: (360 − 120)/2 = 120, minus 42/2 = 21, which gives 99 px.
			var paddingInc = (MultipleScreens.ScreenWidth/3 - inc)/2 - MultipleScreens.DpToPx(7 * 2)/2;
			var paddingExp = (MultipleScreens.ScreenWidth/3 - exp)/2 - MultipleScreens.DpToPx(7 * 2)/2;

			// Only the right padding changes; the other sides keep their current values. The float
			// is truncated by the int cast.
			_incomesLock.SetPadding(_incomesLock.PaddingLeft, _incomesLock.PaddingTop, (int)paddingInc, _incomesLock.PaddingBottom);
			_expensesLock.SetPadding(_expensesLock.PaddingLeft, _expensesLock.PaddingTop, (int)paddingExp, _expensesLock.PaddingBottom);
		}

		#region ViewPager.IOnPageChangeListener

		/// <summary>
		/// Required by the listener interface; scroll events need no handling here.
		/// </summary>
		public void OnPageScrollStateChanged(int state)
		{
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
		}

		/// <summary>
		/// Positions 1 and 2 are the incomes and expenses pages, following the Titles order. For
		/// unlicensed users the pager jumps back to 0 without animation before the premium screen
		/// opens, with StatsDetail given as the source screen.
		/// </summary>
		public void OnPageSelected(int position)
		{
			if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense) {
				if (position == 1 || position == 2) {
					_viewPager.SetCurrentItem(0, false);
					Intent intent = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>().Create(this, PremiumFromScreenEnum.StatsDetail);
					this.StartActivity(intent);
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Supplies the three history pages. The fragment fields keep GetItem returning the same
	/// instance for a position within one adapter.
	/// </summary>
	public class HistoryPagerAdapter : FragmentPagerAdapter
	{
		/// <summary>
		/// This order sets the page positions: 0 overview, 1 incomes, 2 expenses. Count is its
		/// length, so a new title adds a page that GetItem must handle. The texts are read once,
		/// when the adapter is created.
		/// </summary>
		private readonly string[] Titles =
		{
			Text.Current.Statistics,
			Text.Current.Incomes.ToUpper(),
			Text.Current.Expenses.ToUpper()
		};
		private GeneralFragment _generalFragment;
		private ExpensesFragment _expensesFragment;
		private IncomesFragment _incomesFragment;
		/// <summary>
		/// Income data uses the ExpensesStatistics type as well.
		/// </summary>
		private ColumnStats.ExpensesStatistics _incomeStatistics;
		private ColumnStats.ExpensesStatistics _expensesStatistics;


		/// <summary>
		/// Loaded once per adapter. Changes made to the data later do not reach these pages until a
		/// new adapter is built.
		/// </summary>
		public HistoryPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
		{
			_expensesStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllExpensesStatistics();
			_incomeStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllIncomesStatistics();
		}

		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
		{
			// Returns the title as a Java string. A position outside 0 to 2 throws
			// IndexOutOfRangeException.
			return new Java.Lang.String(Titles[position]);
		}

		public override int Count
		{
			get
			{
				return Titles.Length;
			}
		}
		
		/// <summary>
		/// Each fragment is created the first time it is requested. UpdateStatistics runs before
		/// the fragment is returned, so it holds both sets when OnCreateView runs. Every fragment
		/// receives both sets and keeps the ones it uses. Any position other than 1 or 2 returns
		/// the overview fragment.
		/// </summary>
		public override global::Android.Support.V4.App.Fragment GetItem(int position)
		{
			switch (position) {
			case 0:
				if (_generalFragment == null) {
					_generalFragment = GeneralFragment.NewInstance();
				}
				System.Console.WriteLine(" HistoryPagerAdapter :: GetItem ");
				_generalFragment.UpdateStatistics(_expensesStatistics, _incomeStatistics);
				return _generalFragment;
			case 1:
				if (_incomesFragment == null) {
					_incomesFragment = IncomesFragment.NewInstance();
				}
				_incomesFragment.UpdateStatistics(_expensesStatistics, _incomeStatistics);
				return _incomesFragment;
			case 2:
				if (_expensesFragment == null) {
					_expensesFragment = ExpensesFragment.NewInstance();
				}
				_expensesFragment.UpdateStatistics(_expensesStatistics, _incomeStatistics);
				return _expensesFragment;
			default:
				if (_generalFragment == null) {
					_generalFragment = GeneralFragment.NewInstance();
				}
				_generalFragment.UpdateStatistics(_expensesStatistics, _incomeStatistics);
				return _generalFragment;
			}
		}
	}

	/// <summary>
	/// Overview page: one chart with income and expense lines, plus six labels showing the minimum,
	/// average and maximum of each for a chosen year.
	/// </summary>
	public class GeneralFragment : Android.Support.V4.App.Fragment, IChartFragment
	{
		private TextView _maxIncomeValue;
		private TextView _averageIncomeValue;
		private TextView _minIncomeValue;
		private TextView _maxExpensesValue;
		private TextView _averageExpensesValue;
		private TextView _minExpensesValue;
		private ColumnStats.ExpensesStatistics _incomeStatistics;
		private ColumnStats.ExpensesStatistics _expensesStatistics;
		private ChartView _chartView;

		public static GeneralFragment NewInstance()
		{
			System.Console.WriteLine(" GeneralFragment :: NewInstance");
			return new GeneralFragment();
		}

		public override global::Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			System.Console.WriteLine(" GeneralFragment :: OnCreateView");
			var rootView = inflater.Inflate(Resource.Layout.fragment_statistic_tab, container, false);

			_chartView = rootView.FindViewById<ChartView>(Resource.Id.statistic_graph_view);
			// When the chart's date changes, the figures are recomputed for that date's year.
			_chartView.DateChanged += OnDateChanged;

			var maxIncomeTitle = rootView.FindViewById<TextView>(Resource.Id.max_income_title);
			var averageIncomeTitle = rootView.FindViewById<TextView>(Resource.Id.avg_income_title);
			var minIncomeTitle = rootView.FindViewById<TextView>(Resource.Id.min_income_title);

			var maxExpensesTitle = rootView.FindViewById<TextView>(Resource.Id.max_expenses_title);
			var averageExpensesTitle = rootView.FindViewById<TextView>(Resource.Id.avg_expenses_title);
			var minExpensesTitle = rootView.FindViewById<TextView>(Resource.Id.min_expenses_title);
			
			maxIncomeTitle.Text = Text.Current.MaxIncome;
			averageIncomeTitle.Text = Text.Current.AverageIncome;
			minIncomeTitle.Text = Text.Current.MinIncome;

			maxExpensesTitle.Text = Text.Current.MaxExpenses;
			averageExpensesTitle.Text = Text.Current.AverageExpenses;
			minExpensesTitle.Text = Text.Current.MinExpenses;

			Typeface regularFont = TypeFaces.GetTypeFace(Activity, "Roboto-Medium.ttf"); // Roboto-Medium.ttf
			maxIncomeTitle.Typeface = minIncomeTitle.Typeface = averageIncomeTitle.Typeface = regularFont; // Roboto-Medium.ttf
			maxExpensesTitle.Typeface = minExpensesTitle.Typeface = averageExpensesTitle.Typeface = regularFont; // Roboto-Medium.ttf

			Typeface semiboldFont = TypeFaces.GetTypeFace(Activity, "Roboto-Regular.ttf"); // Roboto-Regular.ttf
			_maxIncomeValue = rootView.FindViewById<TextView>(Resource.Id.max_income_value);
			_averageIncomeValue = rootView.FindViewById<TextView>(Resource.Id.avg_income_value);
			_minIncomeValue = rootView.FindViewById<TextView>(Resource.Id.min_income_value);
			_maxIncomeValue.Typeface = _minIncomeValue.Typeface = _averageIncomeValue.Typeface = semiboldFont; // Roboto-Regular.ttf

			_maxExpensesValue = rootView.FindViewById<TextView>(Resource.Id.max_expenses_value);
			_averageExpensesValue = rootView.FindViewById<TextView>(Resource.Id.avg_expenses_value);
			_minExpensesValue = rootView.FindViewById<TextView>(Resource.Id.min_expenses_value);
			_maxExpensesValue.Typeface = _minExpensesValue.Typeface = _averageExpensesValue.Typeface = semiboldFont; // Roboto-Regular.ttf
			
			// Lifts the page with an elevation of 50. The other two pages use the same value.
			ViewCompat.SetElevation(rootView, 50f);

			// Must come after the six value TextViews are found, since UpdateChart writes into
			// them through UpdateMinAvgMaxStatistic.
			UpdateChart();
			
			return rootView;
		}

		/// <summary>
		/// Formats each figure for the given year as money without a currency symbol. It needs both
		/// statistics fields set and the views created, which UpdateChart ensures before its first
		/// call.
		/// </summary>
		private void UpdateMinAvgMaxStatistic(int year)
		{
			_maxIncomeValue.Text         = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_incomeStatistics.GetMax(year));
			_averageIncomeValue.Text     = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_incomeStatistics.GetAverage(year));
			_minIncomeValue.Text         = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_incomeStatistics.GetMin(year));

			_maxExpensesValue.Text       = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_expensesStatistics.GetMax(year));
			_averageExpensesValue.Text   = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_expensesStatistics.GetAverage(year));
			_minExpensesValue.Text       = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoneyWithoutCurrency(_expensesStatistics.GetMin(year));
		}
		
		/// <summary>
		/// Only stores the references and does not redraw. Note the parameter order: expenses
		/// first, then income.
		/// </summary>
		public void UpdateStatistics(ColumnStats.ExpensesStatistics expensesStatistics, ColumnStats.ExpensesStatistics incomeStatistics)
		{
			_incomeStatistics = incomeStatistics;
			_expensesStatistics = expensesStatistics;
		}
		
		/// <summary>
		/// Any set not handed in by the adapter is loaded from the service. The figures start at
		/// the current year, and an empty set adds no line. The third AddLine argument is true for
		/// whichever line is added first: the income line when it has values, otherwise the expense
		/// line.
		/// </summary>
		public void UpdateChart()
		{
			System.Console.WriteLine(" GeneralFragment :: UpdateChart");
			if (_incomeStatistics == null) {
				_incomeStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllIncomesStatistics();
			}

			if (_expensesStatistics == null) {
				_expensesStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllExpensesStatistics();
			}

			UpdateMinAvgMaxStatistic(DateTime.Now.Year);
			if (_incomeStatistics.Values.Count != 0) {
				_chartView.AddLine(_incomeStatistics.Values, LineType.Income, true, false);
			}

			if (_expensesStatistics.Values.Count != 0) {
				_chartView.AddLine(_expensesStatistics.Values, LineType.Expense, _incomeStatistics.Values.Count == 0, false);
			}
		}

		private void OnDateChanged(DateTime date)
		{
			// Only the year of the chart's date matters here; month and day are ignored.
			UpdateMinAvgMaxStatistic(date.Year);
		}

		/// <summary>
		/// The overview page has no alternate statistic type; this interface member only logs.
		/// </summary>
		public void SwitchStatisticType(global::Data.Statistics.StatisticType type)
		{
			System.Console.WriteLine("No need implementation");
		}
	}

	/// <summary>
	/// Expenses page: a category list above a chart. Tapping a row charts that category. The menu
	/// toggle switches between HistoryPastWeek and HistoryAverageDay, and that type drives the list
	/// and the category queries.
	/// </summary>
	public class ExpensesFragment : BaseHistoryStatsFragment, IChartFragment
	{
		private ColumnStats.ExpensesStatistics _expensesStatistics;
		private ChartView _chartView;
		private ListView _listView;
		private ExpensesListViewAdapter _adapter;

		public static ExpensesFragment NewInstance()
		{
			return new ExpensesFragment();
		}

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			// The default type is set here so that OnCreateView builds the list adapter with it.
			StatisticsType = global::Data.Statistics.StatisticType.HistoryPastWeek;
		}

		public override global::Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var rootView = inflater.Inflate(Resource.Layout.fragment_statistic_expenses_tab, container, false);

			_chartView = rootView.FindViewById<ChartView>(Resource.Id.statistic_graph_view);

			_listView = rootView.FindViewById<ListView>(Resource.Id.stats_list);
			_adapter = new ExpensesListViewAdapter(Activity, StatisticsType);
			_listView.Adapter = _adapter;
			_listView.ItemClick += OnListItemClick;

			// Null uid and name draw the all-expenses line under the generic title.
			OnCategorySelected(null, null);

			ViewCompat.SetElevation(rootView, 50f);
			return rootView;
		}		

		#region NavToggle
		/// <summary>
		/// The toggle flips between the two types and swaps the icon to match. Other menu items go
		/// to the base handler.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int i = item.ItemId;
			if (i == Resource.Id.stats_toggle) {
				if (StatisticsType == global::Data.Statistics.StatisticType.HistoryPastWeek) {
					StatisticsType = global::Data.Statistics.StatisticType.HistoryAverageDay;
					item.SetIcon(Resource.Drawable.ic_toggle_p_d);
				} else {
					StatisticsType = global::Data.Statistics.StatisticType.HistoryPastWeek;
					item.SetIcon(Resource.Drawable.ic_toggle_d_p);
				}
				
				SwitchStatisticType(StatisticsType);
				
				return true;
			}
			
			return base.OnOptionsItemSelected(item);
		}
		#endregion
		
		/// <summary>
		/// Reads the uid and name at the tapped position before calling ToggleLine on that row,
		/// then charts that category. The adapter is taken from the sender, so clicks from other
		/// lists are ignored.
		/// </summary>
		private void OnListItemClick(object sender, ListView.ItemClickEventArgs e)
		{
			var adapter = (sender as ListView)?.Adapter as ExpensesListViewAdapter;
			if (adapter != null) {
				string uid = adapter[e.Position].Uid;
				string name = adapter[e.Position].Name;
				adapter.ToggleLine(e.Position);
				OnCategorySelected(uid, name);
			}
		}
		
		#region IChartStatistics
		/// <summary>
		/// Only the expenses set is kept; the income argument is ignored.
		/// </summary>
		public void UpdateStatistics(ColumnStats.ExpensesStatistics expensesStatistics, ColumnStats.ExpensesStatistics incomeStatistics)
		{
			_expensesStatistics = expensesStatistics;
		}
		
		public void UpdateChart()
		{
		}

		/// <summary>
		/// Sets the type only. The list and the chart keep their data until SwitchStatisticType or
		/// a new selection.
		/// </summary>
		public void SwitchStatisticMode(global::Data.Statistics.StatisticType type)
		{
			StatisticsType = type;
		}

		#endregion

		/// <summary>
		/// With no uid, the cached all-expenses set is used, loaded from the service if the adapter
		/// never supplied it, and that line does not depend on StatisticsType. A uid queries that
		/// category for the current StatisticsType on each call. An empty name falls back to the
		/// all-expenses title.
		/// </summary>
		private void OnCategorySelected(string uid, string name)
		{
			ColumnStats.ExpensesStatistics expenses;
			if (string.IsNullOrEmpty(uid)) {
				if (_expensesStatistics == null) {
					_expensesStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllExpensesStatistics();
				}
				expenses = _expensesStatistics;
			} else {
				expenses = StatisticsService.GetCategoryStatistics(uid, StatisticsType);
			}
			string graphTitle = string.IsNullOrEmpty(name) ? Text.Current.AllExpenses : name;
			
			_chartView.TitleWithText = true;
			_chartView.Title = graphTitle;
			_chartView.AddLine(expenses.Values, LineType.Expense, true, false);
		}
		/// <summary>
		/// After the base call, the list reloads for the current type and the chart resets to all
		/// expenses. This is skipped when _adapter is still null, that is, before OnCreateView.
		/// </summary>
		public override void SwitchStatisticType (global::Data.Statistics.StatisticType type)
		{
			base.SwitchStatisticType (type);
			if (_adapter != null) {
				_adapter.UpdateData(StatisticsType);
				OnCategorySelected(null, null);
			}
		}
	}

	/// <summary>
	/// Incomes page: an expandable list above a chart. Groups 0 and 1 chart forecast data through
	/// OnForecastValueChanged, and the other groups chart their category. The toggle switches
	/// between HistoryAverageMonth and HistoryTotalYear.
	/// </summary>
	public class IncomesFragment : BaseHistoryStatsFragment, IChartFragment
	{
		private ColumnStats.ExpensesStatistics _incomeStatistics;
		private ChartView _chartView;
		private ExpandableListView _listView;
		private IncomesDataAdapter _adapter;

		public static IncomesFragment NewInstance()
		{
			return new IncomesFragment();
		}
	
		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The default type must be set before OnCreateView creates the adapter with it.
			StatisticsType = global::Data.Statistics.StatisticType.HistoryAverageMonth;
		}
		
		public override global::Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var rootView = inflater.Inflate(Resource.Layout.fragment_statistic_income_tab, container, false);
			
			_chartView = rootView.FindViewById<ChartView>(Resource.Id.statistic_graph_view);

			_listView = rootView.FindViewById<ExpandableListView>(Resource.Id.stats_list);
			_adapter = new IncomesDataAdapter(Activity, StatisticsType);
			// Lets the adapter redraw the chart directly when forecast settings change inside the
			// list.
			_adapter.ForecastValueChanged += OnForecastValueChanged;
			// A null indicator removes the default expand arrow from the groups.
			_listView.SetGroupIndicator(null);
			_listView.SetAdapter(_adapter);
			_listView.GroupClick += OnListGroupClick;
			_listView.ChildClick += OnListChildClick;
		
			OnCategorySelected(null, null);

			ViewCompat.SetElevation(rootView, 50f);
			return rootView;
		}

		#region NavToggle
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int i = item.ItemId;
			if (i == Resource.Id.stats_toggle) {
				if (StatisticsType == global::Data.Statistics.StatisticType.HistoryAverageMonth) {
					StatisticsType = global::Data.Statistics.StatisticType.HistoryTotalYear;
					item.SetIcon(Resource.Drawable.ic_toggle_p_d);
				} else {
					StatisticsType = global::Data.Statistics.StatisticType.HistoryAverageMonth;
					item.SetIcon(Resource.Drawable.ic_toggle_d_p);
				}

				SwitchStatisticType(StatisticsType);

				return true;
			}

			return base.OnOptionsItemSelected(item);
		}
		#endregion
		
		private void OnListChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
		{
			System.Console.WriteLine(" ********** IncomesFragment :: OnListChildClick ********");
		}
		
		/// <summary>
		/// Expands the tapped group and collapses every other one, so at most one group is open. It
		/// then charts the selection and passes the group position, so that groups 0 and 1 draw
		/// forecasts.
		/// </summary>
		private void OnListGroupClick(object sender, ExpandableListView.GroupClickEventArgs e)
		{
			ExpandableListView listview = sender as ExpandableListView;
			listview.ExpandGroup(e.GroupPosition);
            for (int i = 0; i < _adapter.GroupCount; i++)
            {
                if (i != e.GroupPosition)
                {
                    listview.CollapseGroup(i);
                }
            }

			if (_adapter != null) {
				string uid = _adapter.GetHistoryItemAtIndex(e.GroupPosition).Uid;
				string name = _adapter.GetHistoryItemAtIndex(e.GroupPosition).Name;
				_adapter.ToggleLine(e.GroupPosition);
				OnCategorySelected(uid, name, e.GroupPosition);
			}
		}
		
		#region IChartStatistics
		
		public void UpdateStatistics(ColumnStats.ExpensesStatistics expensesStatistics, ColumnStats.ExpensesStatistics incomeStatistics)
		{
			_incomeStatistics = incomeStatistics;
		}
		
		/// <summary>
		/// NetIncome selects net income statistics, and any other type selects net worth. The
		/// fourth AddLine argument is true here and false for category lines.
		/// </summary>
		private void OnForecastValueChanged(ForecastLength baseLength, ForecastLength length, IncomeType type)
		{
			bool isForecast = (type == IncomeType.NetIncome);
			var exp = isForecast
				? StatisticsService.GetNetIncomeStatistics(baseLength, length)
					: StatisticsService.GetNetWorthStatistics(baseLength, length);

			_chartView.TitleWithText = true;
			_chartView.Title = isForecast ? Text.Current.NetIncome : Text.Current.NetWorth;
			_chartView.AddLine(exp.Values, LineType.Income, true, true);
		}

		/// <summary>
		/// Position −1 is the default for calls that do not come from a group. Example: group 0
		/// charts the forecast using the adapter's lengths for row 0, group 3 charts its category
		/// by uid, and (null, null) charts all income. With no uid, the cached all-income set is
		/// used and loaded if missing.
		/// </summary>
		private void OnCategorySelected(string uid, string name, int position = -1)
		{
			if (position == 0 || position == 1) {
				OnForecastValueChanged(_adapter.GetBaseLength(position), _adapter.GetLength(position), IncomesDataAdapter.GetTypeByPosition(position));
			} else {
				ColumnStats.ExpensesStatistics incomes;
				if (string.IsNullOrEmpty(uid)) {
					if (_incomeStatistics == null) {
						_incomeStatistics = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAllIncomesStatistics();
					}
					incomes = _incomeStatistics;
				} else {
					incomes = StatisticsService.GetCategoryStatistics(uid, StatisticsType);
				}
				string graphTitle = string.IsNullOrEmpty(name) ? Text.Current.AllIncome : name;
			
				_chartView.TitleWithText = true;
				_chartView.Title = graphTitle;
				_chartView.AddLine(incomes.Values, LineType.Income, true, false);
			}
		}
		
		public void UpdateChart()
		{
		}
		
		#endregion

		/// <summary>
		/// Requires OnCreateView to have run, since _listView and _adapter are used without checks.
		/// Both forecast groups are collapsed before the adapter reloads for the new type, and the
		/// chart then resets to all income.
		/// </summary>
		public override void SwitchStatisticType (global::Data.Statistics.StatisticType type)
		{
			base.SwitchStatisticType(type);
			_listView.CollapseGroup(0);
			_listView.CollapseGroup(1);
			_adapter.UpdateData(StatisticsType);
			OnCategorySelected(null, null);
		}
	}
}
