/*
 * A FrameLayout subclass that adds no drawing or layout of its own; its four constructors only
 * pass their arguments to the base. The handle constructor lets Xamarin.Android wrap an existing
 * Java instance, and the attribute constructors serve XML inflation.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace EvdeRen.Droid
{
    // The navigation drawer's frame (layout MainScreenActivity), sized by the main screen.
    public class ScrimInsetsFrameLayout : FrameLayout
    {
        public ScrimInsetsFrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public ScrimInsetsFrameLayout(Context context) : base(context)
        {
        }

        public ScrimInsetsFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ScrimInsetsFrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }
    }
}
