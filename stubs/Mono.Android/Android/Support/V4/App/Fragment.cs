// Stand-in of Android's support library: a fragment, a piece of an activity with its own lifecycle and views.
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        public FragmentActivity Activity { get; internal set; }

        public Context Context => Activity;

        public Resources Resources => Activity.Resources;

        public Bundle Arguments { get; set; }

        // The manager the fragment was added to.
        public FragmentManager FragmentManager { get; internal set; }

        // The manager of the fragments inside this one.
        public FragmentManager ChildFragmentManager => ChildManager ?? (ChildManager = new FragmentManager(this));

        internal FragmentManager ChildManager { get; private set; }

        public bool HasOptionsMenu { get; set; }

        public string Tag { get; internal set; }

        public int Id { get; internal set; }

        public Android.Views.View View { get; internal set; }

        internal FragmentState State { get; set; }

        internal bool Removed { get; set; }

        // Taken off the screen by a pager adapter, kept for when its page comes back.
        internal bool Detached { get; set; }

        // Whether its options-menu items show (pager adapters show only the current page's).
        internal bool MenuVisible { get; set; } = true;

        // Declared by a <fragment> tag: its view was made by the layout.
        internal bool InLayout { get; set; }

        // Where its view goes when no container id was given (pager adapters).
        internal ViewGroup Container { get; set; }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Activity.StartActivityFromFragment(this, intent, requestCode);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual void OnPrepareOptionsMenu(IMenu menu)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        // The inflater handed to OnCreateView (a dialog fragment makes its dialog first).
        internal virtual LayoutInflater GetLayoutInflater(Bundle savedInstanceState)
        {
            return LayoutInflater.From(Activity);
        }

        // Runs after the fragment has its views and the activity is created (a dialog fragment fills its dialog here).
        internal virtual void ActivityCreated()
        {
            OnActivityCreated(null);
        }

        internal virtual void Started()
        {
            OnStart();
        }
    }
}
