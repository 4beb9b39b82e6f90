/*
 * Shows a category's substatistics in one MonthFragment in single-month mode, with the category
 * name as the title. On first creation it reads the name, the amount (as a double) and the
 * parcelable substatistics from the extras sent by MonthFragment's item click, then adds the
 * fragment. After recreation it reads the same three values from its own saved state and passes
 * them to the restored fragment through SetupData, because that fragment saves no data of its own
 * in this mode. Amounts travel as doubles and are converted back to decimal on each read.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.Design.Widget;
using EvdeRen.Logic;
using System;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using EvdeRen.Data;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvdeRen.Droid
{
	[Activity(Name = "com.torrovan.evderen.material.SingleMonthStatActivity",
		Theme = "@style/ThemeLight",
		LaunchMode = LaunchMode.SingleTop,
		ParentActivity = typeof(PieStatActivity),
		ScreenOrientation = ScreenOrientation.Portrait)]
	[MetaData ("android.support.PARENT_ACTIVITY" , Value= "com.torrovan.evderen.material.PieStatActivity")]
	public class SingleMonthStatActivity : CustomActivity
	{
		private MonthFragment _fragment;
		private List<CategoryPeriodStatistics> _substat;
		private string _name;
		private decimal _amount;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.activity_month);
			var toolbar = FindViewById<Toolbar> (Resource.Id.toolbar);
			SetSupportActionBar (toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			if (bundle == null) {
				_name = Intent.GetStringExtra ("statistic_month_substat_name");
				// A missing amount extra falls back to 0.
				_amount = Convert.ToDecimal(Intent.GetDoubleExtra ("statistic_month_substat_total_amount", 0d));
				SupportActionBar.Title = _name;

				var substatArray = Intent.GetParcelableArrayExtra ("statistic_month_substat_array_of_parcelables");
				// When the substatistics extra is missing, no fragment is added.
				if (substatArray != null) {
					_substat = CategoryPeriodStatisticsParcelable.ToCategoryList (substatArray);
					var transaction = SupportFragmentManager.BeginTransaction ();
					_fragment = MonthFragment.NewInstance (_substat, _name, _amount);
					transaction.Add (Resource.Id.month_activity_fragment, _fragment);
					transaction.Commit ();
				}
			} else {
				// The fragment manager has restored the fragment itself, but not its data, so
				// SetupData must run before its view is created.
				_fragment = (MonthFragment)SupportFragmentManager.FindFragmentById (Resource.Id.month_activity_fragment);
				_substat = CategoryPeriodStatisticsParcelable.ToCategoryList (bundle.GetParcelableArray("pie_stat_state_data_items"));
				_name = bundle.GetString ("pie_stat_state_period_name");
				_amount = Convert.ToDecimal (bundle.GetDouble ("pie_stat_state_total_amount"));
				_fragment.SetupData (_substat, _name, _amount);
			}
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			// These keys are the ones OnCreate reads back after recreation; the amount is stored
			// as a double and converted to decimal again there.
			outState.PutDouble ("pie_stat_state_total_amount", Convert.ToDouble (_amount));
			outState.PutString ("pie_stat_state_period_name", _name);
			outState.PutParcelableArray ("pie_stat_state_data_items", CategoryPeriodStatisticsParcelable.ToParcelableArray (_substat));
		}
	}
}
