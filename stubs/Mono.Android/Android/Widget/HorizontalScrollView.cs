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

        public void SmoothScrollTo(int x, int y)
        {
            ScrollTo(x, y);
        }
    }
}
