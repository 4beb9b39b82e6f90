/*
 * Hosts a DailyBillFragment for the day before the current date, under the SpendingsForDay title,
 * with Up navigation to MainScreenActivity. OnCreate inflates the layout, installs the toolbar as
 * the action bar and then attaches the fragment.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Logic;

    [Activity(Name = "com.torrovan.evderen.material.DailyBillSingleActivity", Theme = "@style/ThemeLight", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class DailyBillSingleActivity : CustomActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layout_daily_bill_single);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.tool_bar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = Data.Text.Current.SpendingsForDay;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Fragments are restored automatically when the activity is recreated, so one is added
            // only when the container is still empty; otherwise a second copy would stack on the
            // restored fragment.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.dailyBillSingleFragment) == null)
            {
                var dailyBillFragment = DailyBillFragment.NewInstancse(DateTime.Now.AddDays(-1));
                var transaction = this.SupportFragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.dailyBillSingleFragment, dailyBillFragment).Commit();
            }
        }
    }
}
