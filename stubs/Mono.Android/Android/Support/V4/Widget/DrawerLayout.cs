// Stand-in of Android's support library: content with drawers (children with a layout_gravity) that slide over it
// when opened; a closed drawer lies off screen.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.Widget
{
    /// <summary>
    /// At most one drawer is open, held in open. Layout puts a closed left drawer at minus its
    /// width and a closed right one at the right edge, and an open one flush inside. Drawers are
    /// matched on gravity &amp; 7 alone, so Start (8388611 &amp; 7 = 3) always means left, where
    /// Android resolves it by layout direction; opening and closing happen at once, with no slide.
    /// </summary>
    public class DrawerLayout : ViewGroup
    {
        private IDrawerListener listener;
        private Android.Views.View open;

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetDrawerListener(IDrawerListener drawerListener)
        {
            listener = drawerListener;
        }

        public void SetDrawerShadow(int resId, int gravity)
        {
        }

        public void SetStatusBarBackgroundColor(int color)
        {
        }

        public void OpenDrawer(int gravity)
        {
            var drawer = Drawers().FirstOrDefault(d => ((int)((FrameLayout.LayoutParams)d.LayoutParameters).Gravity & 7) == (gravity & 7))
                ?? throw new InvalidOperationException("No drawer view found with gravity " + gravity);
            if (open != drawer)
            {
                CloseDrawers();
                open = drawer;
                RequestLayout();
                listener?.OnDrawerOpened(drawer);
            }
        }

        public void CloseDrawers()
        {
            if (open != null)
            {
                var closed = open;
                open = null;
                RequestLayout();
                listener?.OnDrawerClosed(closed);
            }
        }

        // Whether the child is a drawer that is closed.
        internal bool IsClosedDrawer(Android.Views.View child)
        {
            return child != open && IsDrawer(child);
        }

        private static bool IsDrawer(Android.Views.View child)
        {
            return child.LayoutParameters is FrameLayout.LayoutParams p && p.Gravity != GravityFlags.NoGravity;
        }

        private Android.Views.View[] Drawers()
        {
            return Enumerable.Range(0, ChildCount).Select(GetChildAt).Where(IsDrawer).ToArray();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = GetDefaultSize(0, widthMeasureSpec);
            var height = GetDefaultSize(0, heightMeasureSpec);
            SetMeasuredDimension(width, height);
            var exactWidth = MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly);
            var exactHeight = MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (IsDrawer(child))
                {
                    MeasureChildWithMargins(child, widthMeasureSpec, 0, exactHeight, 0);
                }
                else
                {
                    child.Measure(exactWidth, exactHeight);
                }
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var left = 0;
                if (IsDrawer(child))
                {
                    var end = ((int)((FrameLayout.LayoutParams)child.LayoutParameters).Gravity & 7) == ((int)GravityFlags.Right & 7);
                    left = end ? (child == open ? r - l - child.MeasuredWidth : r - l) : (child == open ? 0 : -child.MeasuredWidth);
                }
                child.Layout(left, 0, left + child.MeasuredWidth, child.MeasuredHeight);
            }
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new FrameLayout.LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new FrameLayout.LayoutParams(p);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is FrameLayout.LayoutParams;
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(Android.Views.View drawerView);

            void OnDrawerOpened(Android.Views.View drawerView);
        }
    }
}
