// Stand-in of Android's design library: a message bar at the bottom of the window with an optional action button;
// it stays until its action is pressed or another snackbar replaces it.
using System;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public sealed class Snackbar : Java.Lang.Object
    {
        public const int LengthLong = 0;

        private static Snackbar shown;
        private readonly ViewGroup root;
        private readonly LinearLayout bar;
        private readonly Button action;

        private Snackbar(View anchor, string text)
        {
            root = (ViewGroup)anchor.RootView;
            bar = new LinearLayout(anchor.Context);
            bar.AddView(new TextView(anchor.Context) { Text = text }, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1));
            action = new Button(anchor.Context) { Visibility = ViewStates.Gone };
            bar.AddView(action);
        }

        /// <summary>
        /// The duration is ignored here, unlike the design library, where the bar hides itself once
        /// that time has passed.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar(view, text);
        }

        public Snackbar SetAction(string text, Action<View> listener)
        {
            action.Text = text;
            action.Visibility = ViewStates.Visible;
            action.Click += (s, e) =>
            {
                listener(action);
                Dismiss();
            };
            return this;
        }

        /// <summary>
        /// The color is ignored and the action keeps its default text color, unlike the design
        /// library, which sets it.
        /// </summary>
        public Snackbar SetActionTextColor(int color)
        {
            return this;
        }

        public void Show()
        {
            shown?.Dismiss();
            shown = this;
            root.AddView(bar, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Bottom));
        }

        public void Dismiss()
        {
            if (shown == this)
            {
                shown = null;
            }
            root.RemoveView(bar);
        }
    }
}
