// Stand-in of Android (Mono.Android): a push button.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Clickable = true;
        }

        /// <summary>
        /// The height is fixed here, while Android takes a button's minimum height from its style.
        /// </summary>
        protected override int SuggestedMinimumHeight => 144;
    }
}
