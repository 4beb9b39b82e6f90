// Stand-in of Android's support library: the action bar an activity shows through its toolbar.
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    /// <summary>
    /// Wraps the toolbar: Title and the custom view live on it, and SetCustomView moves the view
    /// into it, showing it only while SetDisplayShowCustomEnabled is on. SetHomeButtonEnabled and
    /// SetHomeAsUpIndicator do nothing.
    /// </summary>
    public class ActionBar : Java.Lang.Object
    {
        private Android.Views.View customView;
        private bool showCustom;

        internal ActionBar(Toolbar toolbar)
        {
            Toolbar = toolbar;
        }

        internal Toolbar Toolbar { get; }

        internal bool HomeAsUp { get; private set; }

        public string Title
        {
            get => Toolbar.Title;
            set => Toolbar.Title = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
        }

        public void SetHomeAsUpIndicator(int resId)
        {
        }

        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
            this.showCustom = showCustom;
            if (customView != null)
            {
                customView.Visibility = showCustom ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public void SetCustomView(Android.Views.View view, LayoutParams layoutParams)
        {
            if (customView != null)
            {
                Toolbar.RemoveView(customView);
            }
            customView = view;
            if (view.Parent is ViewGroup parent)
            {
                parent.RemoveView(view);
            }
            Toolbar.AddView(view, new Toolbar.LayoutParams(layoutParams.Width, layoutParams.Height));
            view.Visibility = showCustom ? ViewStates.Visible : ViewStates.Gone;
        }

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
            }
        }
    }
}
