// Stand-in of Android (Mono.Android): a vertically scrolling container of one child.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ScrollView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        internal override bool ScrollsVertically => true;
    }
}
