// Stand-in of Android's support library: an on/off switch.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
