// Stand-in of Android (Mono.Android): a container that stacks its children at its origin (or as their gravity says).
using System;
using Android.Content;
using Android.Headless;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        /// <summary>
        /// Fixed at 24 pixels here; Android reads the touch slop from ViewConfiguration, scaled to
        /// the screen density.
        /// </summary>
        private const int TouchSlop = 24;
        private float lastX;
        private float lastY;
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        // ScrollView and HorizontalScrollView: the child is measured unbounded along the axis and dragged to scroll.
        internal virtual bool ScrollsVertically => false;

        internal virtual bool ScrollsHorizontally => false;

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (!ScrollsVertically && !ScrollsHorizontally)
            {
                return false;
            }
            if (ev.Action == MotionEventActions.Down)
            {
                lastX = ev.GetX();
                lastY = ev.GetY();
                return false;
            }
            return ev.Action == MotionEventActions.Move
                && (ScrollsVertically ? Math.Abs(ev.GetY() - lastY) : Math.Abs(ev.GetX() - lastX)) > TouchSlop;
        }

        /// <summary>
        /// Dragging only moves the content with the finger here; there is no fling or edge glow as
        /// in Android's ScrollView and HorizontalScrollView.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!ScrollsVertically && !ScrollsHorizontally)
            {
                return base.OnTouchEvent(e);
            }
            if (e.Action == MotionEventActions.Move)
            {
                var child = GetChildAt(0);
                var maxX = Math.Max(0, (child?.MeasuredWidth ?? 0) - Width);
                var maxY = Math.Max(0, (child?.MeasuredHeight ?? 0) - Height);
                ScrollTo(ScrollsHorizontally ? Math.Clamp(ScrollX + (int)(lastX - e.GetX()), 0, maxX) : ScrollX,
                    ScrollsVertically ? Math.Clamp(ScrollY + (int)(lastY - e.GetY()), 0, maxY) : ScrollY);
            }
            lastX = e.GetX();
            lastY = e.GetY();
            return true;
        }

        protected override void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
        {
            var unbounded = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            base.MeasureChildWithMargins(child, ScrollsHorizontally ? unbounded : parentWidthMeasureSpec, widthUsed,
                ScrollsVertically ? unbounded : parentHeightMeasureSpec, heightUsed);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int maxWidth = 0, maxHeight = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                    var m = child.LayoutParameters as MarginLayoutParams;
                    maxWidth = Math.Max(maxWidth, child.MeasuredWidth + (m?.LeftMargin + m?.RightMargin ?? 0));
                    maxHeight = Math.Max(maxHeight, child.MeasuredHeight + (m?.TopMargin + m?.BottomMargin ?? 0));
                }
            }
            SetMeasuredDimension(ResolveSize(maxWidth + PaddingLeft + PaddingRight, widthMeasureSpec),
                ResolveSize(maxHeight + PaddingTop + PaddingBottom, heightMeasureSpec));
            var exactWidth = MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly);
            var exactHeight = MeasureSpec.MakeMeasureSpec(MeasuredHeight, MeasureSpecMode.Exactly);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var p = child.LayoutParameters;
                // Every match_parent child is remeasured with both sides exact to the frame, so a
                // wrap_content side is stretched too; Android remeasures only the match_parent
                // side exactly and gives the other side its usual child measure spec.
                if (child.Visibility != ViewStates.Gone && (p.Width == LayoutParams.MatchParent || p.Height == LayoutParams.MatchParent))
                {
                    MeasureChildWithMargins(child, exactWidth, 0, exactHeight, 0);
                }
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    var gravity = (child.LayoutParameters as LayoutParams)?.Gravity ?? GravityFlags.NoGravity;
                    PlaceChild(this, child, gravity, PaddingLeft, PaddingTop, right - left - PaddingRight, bottom - top - PaddingBottom);
                }
            }
        }

        // Places a child in the box by its margins and gravity (left/top when none).
        internal static void PlaceChild(ViewGroup parent, View child, GravityFlags gravity, int boxLeft, int boxTop, int boxRight, int boxBottom)
        {
            var m = child.LayoutParameters as MarginLayoutParams;
            var width = child.MeasuredWidth;
            var height = child.MeasuredHeight;
            var x = boxLeft + (m?.LeftMargin ?? 0);
            var y = boxTop + (m?.TopMargin ?? 0);
            var horizontal = (int)gravity & 7;
            if (horizontal == (int)GravityFlags.CenterHorizontal)
            {
                // Centering ignores margins here; Android shifts a centered child by its left
                // margin minus its right margin.
                x = boxLeft + (boxRight - boxLeft - width) / 2;
            }
            else if (horizontal == ((int)GravityFlags.Right & 7))
            {
                x = boxRight - width - (m?.RightMargin ?? 0);
            }
            var vertical = (int)gravity & 0x70;
            if (vertical == (int)GravityFlags.CenterVertical)
            {
                // Centering ignores margins here; Android shifts a centered child by its top
                // margin minus its bottom margin.
                y = boxTop + (boxBottom - boxTop - height) / 2;
            }
            else if (vertical == (int)GravityFlags.Bottom)
            {
                y = boxBottom - height - (m?.BottomMargin ?? 0);
            }
            child.Layout(x, y, x + width, y + height);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams p)
                {
                    Gravity = p.Gravity;
                }
            }

            public LayoutParams(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                Gravity = ((LayoutAttributes)attrs).Gravity("layout_gravity", GravityFlags.NoGravity);
            }

            public GravityFlags Gravity { get; set; }
        }
    }
}
