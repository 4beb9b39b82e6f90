// Stand-in of Android (Mono.Android): a progress bar or spinner.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public Drawable IndeterminateDrawable { get; set; } = new Drawable();

        /// <summary>
        /// Fixed at 144 pixels, where Android sizes from the drawable within its min and max
        /// attributes.
        /// </summary>
        protected override int SuggestedMinimumWidth => 144;

        protected override int SuggestedMinimumHeight => 144;

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(ResolveSize(SuggestedMinimumWidth, widthMeasureSpec), ResolveSize(SuggestedMinimumHeight, heightMeasureSpec));
        }
    }
}
