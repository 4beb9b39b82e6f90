// Stand-in of Android (Mono.Android): a vertically scrolling container of one child.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool ScrollsVertically => true;
    }
}
