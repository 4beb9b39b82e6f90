/*
 * A screen with one pager page for each day that has a daily bill. The available dates come from
 * the statistics service and are sorted oldest first. The pager opens on the last, newest page.
 * With no dates at all, it shows a single page for today.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Logic;
    using Fragment = Android.Support.V4.App.Fragment;
    using FragmentManager = Android.Support.V4.App.FragmentManager;
    using FragmentStatePagerAdapter = Android.Support.V4.App.FragmentStatePagerAdapter;
    using ViewPager = Android.Support.V4.View.ViewPager;

    // The daily bill of each day with operations, one page a day, opened on the latest.
    [Activity(Name = "com.torrovan.evderen.material.DailyBillActivity", Theme = "@style/ThemeLight", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class DailyBillActivity : CustomActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.daily_bill_activity);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = Data.Text.Current.SpendingsForDay;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // The ascending sort puts the latest day at the highest index, the page the pager
            // opens on.
            var days = IoCContainer.Container.Resolve<IOldStatisticsService>().GetAvailableDatesForDailyBills().OrderBy(day => day).ToList();
            if (days.Count == 0)
            {
                // Adding today avoids an empty pager, and CurrentItem below becomes 0 instead of
                // -1.
                days.Add(DateTime.Now.Date);
            }

            var pager = FindViewById<ViewPager>(Resource.Id.daily_bill_pager);
            pager.Adapter = new DaysPagerAdapter(SupportFragmentManager, days);
            // For example, with 5 days the pager starts on index 4, the newest.
            pager.CurrentItem = days.Count - 1;
        }

        private class DaysPagerAdapter : FragmentStatePagerAdapter
        {
            /// <summary>
            /// The same list the activity built; Count and positions come from it.
            /// </summary>
            private readonly IList<DateTime> days;

            public DaysPagerAdapter(FragmentManager fm, IList<DateTime> days) : base(fm)
            {
                this.days = days;
            }

            public override int Count
            {
                get { return days.Count; }
            }

            public override Fragment GetItem(int position)
            {
                // A new fragment is built for each position requested. FragmentStatePagerAdapter
                // may destroy off-screen pages and rebuild them here later.
                return DailyBillFragment.NewInstancse(days[position]);
            }
        }
    }
}
