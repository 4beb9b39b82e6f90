/*
 * Pages through a list of date intervals and builds, for each page, a MonthFragment in interval
 * mode for that interval and the shared statistic type. Because it is a state pager adapter, pages
 * that scroll away are destroyed with their state saved and are recreated when they are paged
 * back.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Logic.Serialization;
using Data.Statistics;

using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using FragmentStatePagerAdapter = Android.Support.V4.App.FragmentStatePagerAdapter;
namespace EvdeRen.Droid
{
	public class MonthFragmentsPagerAdapter : FragmentStatePagerAdapter
	{
		private StatisticType _statType;
        private IList<DateInterval> Items;

        public MonthFragmentsPagerAdapter(FragmentManager fm, StatisticType statType, List<DateInterval> items) : base(fm)
		{
			_statType = statType;
			Items = items;
		}

		public override int Count {
			get { return Items.Count; }
		}

		/// <summary>
		/// Each call builds a new fragment; a fragment being restored from saved state is instead
		/// rebuilt by MonthFragment's own state handling.
		/// </summary>
		public override Fragment GetItem(int position)
		{
			return MonthFragment.NewInstance(Items[position], _statType);
		}
	}
}
