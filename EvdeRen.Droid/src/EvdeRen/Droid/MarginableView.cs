using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace EvdeRen.Droid
{
    // The base of panels that their screens place by the margins of their layout parameters.
    public class MarginableView : RelativeLayout
    {
        public MarginableView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public MarginableView(Context context) : base(context)
        {
        }

        public MarginableView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
