// Stand-in of Android (Mono.Android): the window of an activity or dialog; its decor view holds the content.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        private readonly FrameLayout decor;

        public Window(Context context)
        {
            Context = context;
            decor = new FrameLayout(context);
            decor.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        public Context Context { get; }

        public View DecorView => decor;

        public View CurrentFocus
        {
            get
            {
                var focused = View.FocusedView;
                return focused != null && focused.RootView == decor ? focused : null;
            }
        }

        public SoftInput SoftInputMode { get; private set; }

        public void SetContentView(int layoutResId)
        {
            decor.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResId, decor, true);
        }

        public void SetContentView(View view)
        {
            decor.RemoveAllViews();
            decor.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public View FindViewById(int id)
        {
            return decor.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return decor.FindViewById(id) as T;
        }

        public void SetBackgroundDrawable(Drawable drawable)
        {
            decor.SetBackgroundDrawable(drawable);
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            // The mode is only stored here; Android applies it to the window, changing how the
            // window adjusts for the keyboard.
            SoftInputMode = mode;
        }

        /// <summary>
        /// The body is empty, so the color is dropped, whereas Android's window paints the status
        /// bar with it.
        /// </summary>
        public void SetStatusBarColor(Color color)
        {
        }
    }
}
