// Stand-in of Android (Mono.Android): a container placing children at their origin.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class AbsoluteLayout : FrameLayout
    {
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
