/*
 * A plain View subclass: every constructor calls Initialize, which is empty, so it draws only what
 * the base View draws.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace EvdeRen.Droid.Statistics.Chart
{
    public class LegendView : View
    {
        public LegendView(Context context)
            : base(context)
        {
            Initialize();
        }

        public LegendView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public LegendView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
