/*
 * Shows one period's breakdown as a pie chart, with the period title and total centered over it
 * and a category list below. The fragment is set up in one of two modes. In single-month mode it
 * gets ready-made items, a name and an amount. In interval mode it gets a date interval and
 * statistic type and asks the statistics service for the name, total and pie items. Only interval
 * mode restores itself: it saves the flag, the type and the JSON-serialized interval, and
 * RestoreState recomputes from them. In single-month mode the host activity must call SetupData
 * again. Tapping an enabled category opens SingleMonthStatActivity with that category's
 * substatistics.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using EvdeRen.Data;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Android.Content;
using EvdeRen.Logic.Serialization;
using Evderen.Services.CommonLogic.Common;
using Data.Statistics;

using Fragment = Android.Support.V4.App.Fragment;

namespace EvdeRen.Droid
{
	public class MonthFragment : Fragment
	{
		private string _periodName;
		private string _totalAmount;
		private IEnumerable<CategoryPeriodStatistics> _dataItems;
		private MonthCategoriesListViewAdapter _adapter;
		private bool _singleMonthActivity;
		private StatisticType _statType;
        private DateInterval _dateInterval;
		/// <summary>
		/// Resolved when the instance is constructed, which includes the parameterless construction
		/// Android performs when it recreates the fragment.
		/// </summary>
		private readonly IOldStatisticsService _statisticService = IoCContainer.Container.Resolve<IOldStatisticsService>();

		public MonthFragment()
		{
		}

		/// <summary>
		/// Single-month mode: the data is used as given and the amount is formatted once here.
		/// </summary>
		public static MonthFragment NewInstance(List<CategoryPeriodStatistics> dataItems, string periodName, decimal amount)
		{
			var instance = new MonthFragment();
			instance.SetupData(dataItems, periodName, amount);
			return instance;
		}

        /// <summary>
        /// Interval mode: everything shown is derived from the interval and type by the private
        /// SetupData.
        /// </summary>
        public static MonthFragment NewInstance(DateInterval dateInterval, StatisticType statType)
		{
			var instance = new MonthFragment();
			instance.SetupData(dateInterval, statType);
			return instance;
		}

        public void SetupData(List<CategoryPeriodStatistics> dataItems, string periodName, decimal amount)
		{
			_dataItems = dataItems;
			_periodName = periodName;
			_totalAmount = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(amount);
			_singleMonthActivity = true;
		}

        /// <summary>
        /// No caller passes singleMonthActivity, so instances built through NewInstance with an
        /// interval are always in interval mode.
        /// </summary>
        private void SetupData(DateInterval dateInterval, StatisticType statType, bool singleMonthActivity = false)
		{
			_dateInterval = dateInterval;
			// _statType must be assigned before the period name, total and pie items are computed,
			// because GetTotalAmount and GetPieStatistics read the field rather than taking it as
			// a parameter.
			_statType = statType;
			_periodName = GetPeriodName(dateInterval);
			_totalAmount = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(GetTotalAmount(dateInterval));
			_singleMonthActivity = singleMonthActivity;
			_dataItems = GetPieStatistics(dateInterval);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutBoolean("pie_stat_state_single_activity", _singleMonthActivity);
			// Single-month data is not saved here; the hosting activity keeps it and hands it back
			// through SetupData.
			if (!_singleMonthActivity) {
				outState.PutInt("pie_stat_state_stat_type", (int)_statType);
				outState.PutString("pie_stat_state_date_interval", IoCContainer.Container.Resolve<IJsonSerializer>().SerializeObject(_dateInterval));
			}
		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragment_month, container, false);
			var listLayout = view.FindViewById<LinearLayout>(Resource.Id.month_categories_list_layout);
			var pieView = view.FindViewById<PieView>(Resource.Id.month_pieView);
			var categoriesList = view.FindViewById<ListView>(Resource.Id.month_categories_list);

			var monthTitle = view.FindViewById<TextView>(Resource.Id.month_title);
			var monthAmount = view.FindViewById<TextView>(Resource.Id.month_amount);
			var monthPieViewLayout = view.FindViewById<RelativeLayout>(Resource.Id.month_pie_view_layout);

			monthTitle.Typeface = monthAmount.Typeface = TypeFaces.GetTypeFace(this.Activity, "Roboto-Regular.ttf");

			// Positions the title and amount only after the first layout pass, when measured sizes
			// exist. Their top margins are 43% and 51% of the pie layout's height, so a height of
			// 400 px gives margins of 172 and 204. The listener then removes itself so that it
			// runs once, using the older method name below API 16.
			var listener = new GlobalLayoutListener();
			listener.GlobalLayout += () => {
					var pieSideLength = monthPieViewLayout.MeasuredHeight;
					var titleLayoutParams = new RelativeLayout.LayoutParams(monthTitle.MeasuredWidth, monthTitle.MeasuredHeight);
					titleLayoutParams.TopMargin = (int)(pieSideLength * 0.43f);
					monthTitle.LayoutParameters = titleLayoutParams;
					var amountLayoutParams = new RelativeLayout.LayoutParams(monthAmount.MeasuredWidth, monthAmount.MeasuredHeight);
					amountLayoutParams.TopMargin = (int)(pieSideLength * 0.51f);
					monthAmount.LayoutParameters = amountLayoutParams;

					if ((int)Android.OS.Build.VERSION.SdkInt < 16) {
						monthPieViewLayout.ViewTreeObserver.RemoveGlobalOnLayoutListener(listener);
					}
					else {
						monthPieViewLayout.ViewTreeObserver.RemoveOnGlobalLayoutListener(listener);
					}
				};
			var observer = view.ViewTreeObserver;
			observer.AddOnGlobalLayoutListener(listener);

			// Runs before the empty check, so a recreated interval-mode fragment has its items
			// again before it decides what to render.
			RestoreState(savedInstanceState);

			// Adds a top padding to the list only in single-month mode.
			if (_singleMonthActivity)
                listLayout.SetPadding(0, (int)Resources.GetDimension(Resource.Dimension.one_full_padding), 0, 0);

			// Treats a null list and an empty list the same: the "no transactions" label replaces
			// the whole list layout, and no adapter or click handler is set.
			if (_dataItems == null || (_dataItems != null && !_dataItems.Any())) {
				var emptyStatLabel = view.FindViewById<TextView>(Resource.Id.empty_statistic_label);
				emptyStatLabel.Text = Text.Current.NoTransactions;
				emptyStatLabel.Visibility = ViewStates.Visible;
				listLayout.Visibility = ViewStates.Gone;
			} else {
				monthTitle.Text = _periodName;
				monthAmount.Text = _totalAmount;
				pieView.SetData(_dataItems);
				_adapter = new MonthCategoriesListViewAdapter(this.Activity, _dataItems);
				categoriesList.Adapter = _adapter;
				categoriesList.ItemClick += OnListItemClick;
			}

			return view;
		}

        private IList<CategoryPeriodStatistics> GetPieStatistics(DateInterval interval)
		{
			return _statisticService.GetPieStatistic(interval, _statType);
		}

        private decimal GetTotalAmount(DateInterval interval)
		{
			return _statisticService.GetSpendingsAmount(interval, _statType);
		}

        private string GetPeriodName(DateInterval dateInterval)
		{
			var timePeriodFilter = IoCContainer.Container.Resolve<ITimePeriodFilter>();

			var periodName = timePeriodFilter.IsCustomPeriodEnabled ?
				                 timePeriodFilter.CustomPeriodStartDateInclusive.ToShortDateString() + " - " + timePeriodFilter.CustomPeriodEndDateInclusive.ToShortDateString() :
				                 IoCContainer.Container.Resolve<IOldStatisticsService>().GetPeriodNameForPieStatistics(dateInterval);

			return periodName;
		}

		private void RestoreState(Bundle savedInstanceState)
		{
			if (savedInstanceState != null) {
				_singleMonthActivity = savedInstanceState.GetBoolean("pie_stat_state_single_activity");
				if (!_singleMonthActivity) {
					_statType = (StatisticType)savedInstanceState.GetInt("pie_stat_state_stat_type");
                    // Rebuilds the interval from its saved JSON and then recomputes name, total
                    // and items exactly as SetupData does, with _statType restored first for the
                    // same reason.
                    _dateInterval = IoCContainer.Container.Resolve<IJsonSerializer>().DeserializeObject<DateInterval>(savedInstanceState.GetString("pie_stat_state_date_interval"));
					_periodName = GetPeriodName(_dateInterval);
					_totalAmount = IoCContainer.Container.Resolve<ICurrencyService>().FormatMoney(GetTotalAmount(_dateInterval));
					_dataItems = GetPieStatistics(_dateInterval);
				}
			}
		}

		private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// e.Position indexes the adapter directly; only rows with substatistics are enabled,
			// so only those reach this handler.
			var subItems = _adapter[e.Position].SubStatistics;
			var intent = new Intent(base.Activity, typeof(SingleMonthStatActivity));
			intent.PutExtra("statistic_month_substat_name", _adapter[e.Position].Name);
			// The amount travels as a double because it is stored as an intent extra;
			// SingleMonthStatActivity converts it back to decimal.
			intent.PutExtra("statistic_month_substat_total_amount", Convert.ToDouble(_adapter[e.Position].Amount));
			intent.PutExtra("statistic_month_substat_array_of_parcelables", CategoryPeriodStatisticsParcelable.ToParcelableArray(subItems));
			base.Activity.StartActivity(intent);
		}
	}
}
