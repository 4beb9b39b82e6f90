/*
 * Lists SMS messages grouped by sender and returns the chosen group's sender address to the
 * calling activity. The address is sent as the intent extra "select_bank_from_sms_number" with
 * Result.Ok, and pressing Back reports Result.Canceled with no data.
 */
using Android.App;
using Android.OS;
using EvdeRen.Data;
using EvdeRen.Droid.Sms;
using Android.Widget;
using Android.Content.PM;
using Android.Content;
using System.Collections.Generic;

namespace EvdeRen.Droid
{
    [Activity(Theme = "@style/ThemeLight", Name = "com.torrovan.evderen.material.SelectBankFromSmsActvity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(EditCategoryActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.EditCategoryActivity")]
    public class SelectBankFromSmsActvity : CustomActivity
    {
        public SelectBankFromSmsActvity() : base()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SelectBankFromSms);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Text.Current.Settings;

            var list = FindViewById<ListView>(Resource.Id.lvSmsInbox);

            // The groups are read once through the ContentResolver. The same list backs both the
            // adapter and the click handler, so e.Position indexes it directly.
            List<SmsGroup> smsGroupList = SmsListProvider.SelectSmsGroups(ContentResolver);
            var adapter = new SmsInboxAdapter(this, smsGroupList);
            list.Adapter = adapter;
            list.ItemClick += (sender, e) =>
            {
                var intent = new Intent();
                intent.PutExtra("select_bank_from_sms_number", smsGroupList[e.Position].Address);

                // The result is set before Finish, so the caller receives the address once this
                // activity closes.
                SetResult(Result.Ok, intent);
                this.Finish();
            };
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            // Going back sends Canceled with no intent, so the caller gets no address.
            SetResult(Result.Canceled);
            this.Finish();
        }
    }
}
