// Stand-in of Android (Mono.Android): a frame showing one of its children at a time.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public class ViewAnimator : FrameLayout
    {
        public ViewAnimator(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
