// Stand-in of Android (Mono.Android): a horizontally scrolling container of one child.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public HorizontalScrollView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        internal override bool ScrollsHorizontally => true;

        // As on Android, the scroll stays within the child's width (and height).
        public override void ScrollTo(int x, int y)
        {
            if (ChildCount > 0)
            {
                x = Clamp(x, Width - PaddingLeft - PaddingRight, GetChildAt(0).Width);
                y = Clamp(y, Height - PaddingTop - PaddingBottom, GetChildAt(0).Height);
            }
            base.ScrollTo(x, y);
        }

        private static int Clamp(int n, int own, int child)
        {
            return own >= child || n < 0 ? 0 : own + n > child ? child - own : n;
        }

        /// <summary>
        /// Jumps at once in this stub; Android animates the scroll to the target.
        /// </summary>
        public void SmoothScrollTo(int x, int y)
        {
            ScrollTo(x, y);
        }
    }
}
