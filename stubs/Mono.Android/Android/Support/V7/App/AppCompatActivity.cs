// Stand-in of Android's support library: an activity whose action bar is a toolbar of its layout.
using System;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
        }
    }
}
