/*
 * Hosts a ViewPager of per-interval month pages with a circle indicator, all for one statistic
 * type. The host passes in the type, the intervals and the start page through NewInstance or
 * SetupData. Only the type is saved in instance state, so after recreation the intervals and page
 * index must be supplied again through SetupData before the view is created. Page changes update
 * the stored index and are raised through OnCurrentPageChanged, so that the host can reopen at the
 * same page.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic;
using EvdeRen.Data;
using Fragment = Android.Support.V4.App.Fragment;
using ViewPager = Android.Support.V4.View.ViewPager;
using Evderen.Services.CommonLogic.Common;
using System.Collections.Generic;
using Data.Statistics;

namespace EvdeRen.Droid
{
	public class MonthTabFragment : Fragment
	{
		/// <summary>
		/// The empty default handler lets the event be raised without a null check even when no one
		/// has subscribed.
		/// </summary>
		public event Action<int> OnCurrentPageChanged = delegate { };
		private StatisticType _statisticsType;
        private List<DateInterval> _items;
		private int _currentPageIdnex;

		public MonthTabFragment()
		{
		}

        public static MonthTabFragment NewInstance(StatisticType statType, List<DateInterval> items, int index)
		{
			var instance = new MonthTabFragment();
			instance.SetupData(statType, items, index);
			return instance;
		}

        public void SetupData(StatisticType statType, List<DateInterval> items, int index)
		{
			_statisticsType = statType;
			_items = items;
			_currentPageIdnex = index;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Restores only the type; the interval list is not saved and comes from the host.
			if (savedInstanceState != null) {
				_statisticsType = (StatisticType)savedInstanceState.GetInt("month_tab_state_stat_type");
			}
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutInt("month_tab_state_stat_type", (int)_statisticsType);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragment_month_tab, container, false);
			var viewPager = view.FindViewById<ViewPager>(Resource.Id.month_fragment_pager);
			// ChildFragmentManager keeps the page fragments owned by this fragment, so they are
			// removed when this fragment is replaced.
			viewPager.Adapter = new MonthFragmentsPagerAdapter(this.ChildFragmentManager, _statisticsType, _items);
			// Jumps straight to the stored page without a scroll animation.
			viewPager.SetCurrentItem(_currentPageIdnex, false);
			viewPager.PageSelected += (sender, e) => {
				_currentPageIdnex = e.Position;
				OnCurrentPageChanged(e.Position);
			};
			var indicator = view.FindViewById<CircleIndicatorHeap>(Resource.Id.statistic_circle_indicator);
			indicator.SetViewPager(viewPager);
			// With a single page the indicator is hidden but keeps its space (Invisible, not
			// Gone).
			indicator.Visibility = _items.Count == 1 ? ViewStates.Invisible : ViewStates.Visible;
			return view;
		}

		public StatisticType GetMonthStatisticType()
		{
			return _statisticsType;
		}
	}
}
