/*
 * Runs the statistics screen. Two radio tabs switch between expense and income intervals. One menu
 * item toggles the current statistic type between its pie and bar form. The filter item opens the
 * premium screen when there is no license, clears the filter when one is applied, and otherwise
 * opens the filter screen. Each of these changes builds a new MonthTabFragment from the current
 * type, the interval list for the checked tab and the remembered page index, then swaps it into
 * the same container. Page changes come back through OnCurrentPageChanged, so the index carries
 * over to the next fragment. The account and time-period filters are reset when the activity
 * pauses.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.Design.Widget;
using EvdeRen.Logic.License;
using EvdeRen.Logic;
using EvdeRen.Data;
using System;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Graphics;
using Evderen.Services.CommonLogic.Common;
using System.Collections.Generic;
using System.Linq;
using Data.Statistics;
using Android.Views;
using EvdeRen.Droid.Premium;
using ViewPager = Android.Support.V4.View.ViewPager;
using EvdeRen.Premium;
using Android.Support.V7.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvdeRen.Droid
{
	[Activity(Name = "com.torrovan.evderen.material.PieStatActivity",
		Theme = "@style/ThemeLight",
		LaunchMode = LaunchMode.SingleTop,
		ParentActivity = typeof(MainScreenActivity),
		ScreenOrientation = ScreenOrientation.Portrait)]
	[MetaData ("android.support.PARENT_ACTIVITY" , Value= "com.torrovan.evderen.material.MainScreenActivity")]
    public class PieStatActivity : CustomActivity
	{
		private StatisticType statisticsType;
        private List<DateInterval> expensesIntervals;
        private List<DateInterval> incomesIntervals;
		private IOldStatisticsService statisticService;
		private IPremiumActivityIntentFactory premiumAcitivtyIntentFactory;
		private int currentPageIndex;
		private bool filterApplied;
		private MonthTabFragment fragment;
		private RadioButton expenseTab;
		private RadioButton incomesTab;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			statisticService = IoCContainer.Container.Resolve<IOldStatisticsService>();
			premiumAcitivtyIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
			SetContentView(Resource.Layout.activity_pie_stat);

			var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetHomeButtonEnabled(true);

			SupportActionBar.Title = Text.Current.Statistics;

			filterApplied = false;
			// LoadData also sets the page index to the last expense interval, so 12 intervals give
			// index 11; it runs before any fragment is built because they all read these lists.
			LoadData ();
			statisticsType = StatisticType.MonthlyExpenses;

			expenseTab = FindViewById<RadioButton> (Resource.Id.stat_button_exp);
			expenseTab.SetTypeface (TypeFaces.GetTypeFace (this, "Roboto-Medium.ttf"), TypefaceStyle.Normal);
			expenseTab.Text = Text.Current.Expenses.ToUpper ();
			expenseTab.Checked = true;
			expenseTab.Click += (sender, e) => {
				expenseTab.Checked = true;
				incomesTab.Checked = false;
				// Switching to expenses maps an income type to its expense counterpart and keeps
				// the pie or bar form; an expense type is left as it is.
				if (statisticsType == StatisticType.MonthlyIncome) {
					statisticsType = StatisticType.MonthlyExpenses;
				}
				if(statisticsType == StatisticType.MonthlyIncomeBar){
					statisticsType = StatisticType.MonthlyExpensesBar;
				}
				// The same currentPageIndex is passed whichever tab is chosen.
				fragment = MonthTabFragment.NewInstance (statisticsType, expensesIntervals, currentPageIndex);
				fragment.OnCurrentPageChanged += OnCurrentPageChange;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.Replace (Resource.Id.month_tab_fragment, fragment);
				transaction.Commit ();
			};

			incomesTab = FindViewById<RadioButton> (Resource.Id.stat_button_inc);
			incomesTab.SetTypeface (TypeFaces.GetTypeFace (this, "Roboto-Medium.ttf"), TypefaceStyle.Normal);
			incomesTab.Text = Text.Current.Incomes.ToUpper ();
			incomesTab.Checked = false;
			incomesTab.Click += (sender, e) => {
				incomesTab.Checked = true;
				expenseTab.Checked = false;
				// A bar type of either direction becomes the income bar type; every other type
				// becomes the income pie type.
				statisticsType = statisticsType == StatisticType.MonthlyExpensesBar || statisticsType == StatisticType.MonthlyIncomeBar ? StatisticType.MonthlyIncomeBar : StatisticType.MonthlyIncome;
				fragment = MonthTabFragment.NewInstance (statisticsType, incomesIntervals, currentPageIndex);
				fragment.OnCurrentPageChanged += OnCurrentPageChange;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.Replace (Resource.Id.month_tab_fragment, fragment);
				transaction.Commit ();
			};


			// On first creation the fragment is added. On recreation the fragment manager has
			// already restored it, so only the event handler, which is not saved, is attached
			// again. The intervals and index are handed back through SetupData because the
			// fragment saves only its type.
			if (bundle == null) {
				fragment = MonthTabFragment.NewInstance (statisticsType, expensesIntervals, currentPageIndex);
				fragment.OnCurrentPageChanged += OnCurrentPageChange;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.Add (Resource.Id.month_tab_fragment, fragment);
				transaction.Commit ();
			} else {
				// "as" yields null if the container holds some other fragment, in which case no
				// handler is attached.
				fragment = SupportFragmentManager.FindFragmentById (Resource.Id.month_tab_fragment) as MonthTabFragment;
				if (fragment != null) {
					fragment.OnCurrentPageChanged += OnCurrentPageChange;
					var type = fragment.GetMonthStatisticType();
					// The restored fragment's type decides both statisticsType and which interval
					// list it receives.
					if (type == StatisticType.MonthlyExpenses || type == StatisticType.MonthlyExpensesBar) {
						statisticsType = type;
						fragment.SetupData (statisticsType, expensesIntervals, currentPageIndex);
					}
					if (type == StatisticType.MonthlyIncome || type == StatisticType.MonthlyIncomeBar) {
						statisticsType = type;
						fragment.SetupData (statisticsType, incomesIntervals, currentPageIndex);
					}
				}
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.menu_statistics, menu);
			var statTypeItem = menu.FindItem(Resource.Id.ab_menu_stat_mode);
			statTypeItem.SetTitle(Text.Current.StatisticsModeSwitch);
			var item = menu.FindItem(Resource.Id.ab_menu_filter);
			item.SetTitle(Text.Current.Filters);
			return true;
		}

		public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			var filterItem = menu.FindItem(Resource.Id.ab_menu_filter);

			// Without a license the filter icon always shows its disabled form; with one it
			// reflects whether a filter is applied.
			if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense) {
				filterItem.SetIcon(Resource.Drawable.ic_action_filter_disabled);
			} else {
				filterItem.SetIcon(filterApplied ? Resource.Drawable.ic_action_filter_applied : Resource.Drawable.ic_action_filter);    
			}

			var statTypeItem = menu.FindItem(Resource.Id.ab_menu_stat_mode);
            // The "on" mode icon is used for the pie types and the "off" icon for the bar types.
            statTypeItem.SetIcon(statisticsType == StatisticType.MonthlyExpenses || statisticsType == StatisticType.MonthlyIncome ? Resource.Drawable.ic_action_stat_mode : Resource.Drawable.ic_action_stat_mode_off);

			return base.OnPrepareOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId) {
				case Resource.Id.ab_menu_stat_mode:
					SwitchStatisticType(item);
					return true;

				case Resource.Id.ab_menu_filter:
					OnMenuFilterClick();
					return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		private void LoadData()
		{
            expensesIntervals = statisticService.GetAvailableIntervalsForExpenses().ToList();
            incomesIntervals = statisticService.GetAvailableIntervalsForIncome().ToList();
			// An empty expense list gives an index of -1.
			currentPageIndex = expensesIntervals.Count - 1;
		}

		private void ReloadView()
		{
			MonthTabFragment newFragment;
			// The list is picked from the checked tab, while the pie or bar form comes from
			// statisticsType.
			if (expenseTab.Checked) {
				newFragment = MonthTabFragment.NewInstance (statisticsType, expensesIntervals, currentPageIndex);
			} else {
				newFragment = MonthTabFragment.NewInstance (statisticsType, incomesIntervals, currentPageIndex);
			}

			newFragment.OnCurrentPageChanged += OnCurrentPageChange;
			var transaction = SupportFragmentManager.BeginTransaction();
			transaction.Replace(Resource.Id.month_tab_fragment, newFragment);
			transaction.Commit();
		}

		private void OnCurrentPageChange(int pageIndex)
		{
			currentPageIndex = pageIndex;
		}

		private void SwitchStatisticType(IMenuItem item)
		{
			// Toggles between pie and bar within the same direction; expenses stay expenses and
			// income stays income.
			switch (statisticsType) {
			case StatisticType.MonthlyExpenses:
				statisticsType = StatisticType.MonthlyExpensesBar;
				break;
			case StatisticType.MonthlyExpensesBar:
				statisticsType = StatisticType.MonthlyExpenses;
				break;
			case StatisticType.MonthlyIncome:
				statisticsType = StatisticType.MonthlyIncomeBar;
				break;
			case StatisticType.MonthlyIncomeBar:
				statisticsType = StatisticType.MonthlyIncome;
				break;
			}
			// Invalidating the menu makes OnPrepareOptionsMenu run again, so the mode icon follows
			// the new type before the view is rebuilt.
			InvalidateOptionsMenu();
			ReloadView();
		}

		private void OnMenuFilterClick()
		{
			if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense) {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.FILTER_HISTORY_PURCHASE_SCREEN_VIEW);
				var premiumIntent = premiumAcitivtyIntentFactory.Create(this, PremiumFromScreenEnum.Statistic);
				StartActivity(premiumIntent);
			} else if (filterApplied) {
				filterApplied = false;
				IoCContainer.Container.Resolve<IAccountFilter>().ResetAccountFilter();
				IoCContainer.Container.Resolve<ITimePeriodFilter>().ResetTimePeriodFilter();
				InvalidateOptionsMenu();
				LoadData();
				ReloadView();
			} else {
				ShowFilterActivity();
			}
		}

		private void ShowFilterActivity()
		{
			var intent = new Intent(this, typeof(PieStatFilterActivity));
			// OnFilterApplied reloads only when the result is Ok, so backing out of the filter
			// screen leaves the current view unchanged.
			StartForResult(intent, OnFilterApplied);
		}

		private void OnFilterApplied(Result result, Intent resultIntent)
		{
			if (result == Result.Ok) {
				filterApplied = true;
				InvalidateOptionsMenu();
				LoadData();
				ReloadView();
			}
		}




		protected override void OnPause()
		{
			// Pausing also happens when the filter or premium screen is opened over this activity.
			IoCContainer.Container.Resolve<ITimePeriodFilter>().ResetTimePeriodFilter();
			IoCContainer.Container.Resolve<IAccountFilter>().ResetAccountFilter();
			base.OnPause();
		}
	}
}
