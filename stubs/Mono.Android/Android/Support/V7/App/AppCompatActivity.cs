// Stand-in of Android's support library: an activity whose action bar is a toolbar of its layout.
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public AppCompatActivity()
        {
        }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
        }

        // Up to the parent activity the manifest names (brought back to the top), as the support library does
        // when the app leaves the action bar's "home" unhandled.
        public virtual bool OnSupportNavigateUp()
        {
            var parent = GetType().GetCustomAttribute<ActivityAttribute>()?.ParentActivity;
            if (parent == null)
            {
                return false;
            }
            StartActivity(new Intent(this, parent).AddFlags(ActivityFlags.ClearTop));
            Finish();
            return true;
        }
    }
}
