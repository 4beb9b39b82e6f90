// Stand-in of Android (Mono.Android): an activity; the phone runs its lifecycle and keeps the back stack.
using System;
using Android.Content;
using Android.Headless;
using Android.OS;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// An activity whose start requests and Finish go through the phone, while SetResult only
    /// stores the code and data; OnKeyUp with Back calls OnBackPressed only after an OnKeyDown with
    /// Back.
    /// </summary>
    public class Activity : ContextWrapper
    {
        private readonly Looper looper = Looper.MainLooper;
        private Window window;
        private bool backTracking;

        public Activity()
        {
        }

        public Intent Intent { get; set; }

        public Window Window => window ?? (window = new Window(this));

        public View CurrentFocus => Window.CurrentFocus;

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public MenuInflater MenuInflater => new MenuInflater(this);

        public FragmentManager FragmentManager { get; } = new FragmentManager();

        public bool IsFinishing { get; internal set; }

        public bool IsDestroyed { get; internal set; }

        internal Result ResultCode { get; private set; } = Result.Canceled;

        internal Intent ResultData { get; private set; }

        public void SetContentView(int layoutResID)
        {
            Window.SetContentView(layoutResID);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.FindViewById<T>(id);
        }

        // Work posted by an activity of a phone that has ended (its process is gone) never runs.
        public void RunOnUiThread(Action action)
        {
            if (looper == Looper.MainLooper)
            {
                Phone.RunOnUiThread(action);
            }
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Phone.StartActivity(this, intent, requestCode);
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            Phone.Finish(this);
        }

        /// <summary>
        /// Empty here, unlike Android, which has the options menu rebuilt through
        /// OnCreateOptionsMenu and OnPrepareOptionsMenu.
        /// </summary>
        public void InvalidateOptionsMenu()
        {
        }

        /// <summary>
        /// Ignored here; Android plays the given enter and exit animations.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            backTracking = keyCode == Keycode.Back;
            return backTracking;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back || !backTracking)
            {
                return false;
            }
            backTracking = false;
            OnBackPressed();
            return true;
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        protected internal virtual void OnStop()
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}
