// Stand-in of Android's support library: lays a recycler view's items out in a grid of spans.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout)
        {
            SpanCount = spanCount;
        }

        public int SpanCount { get; set; }
    }
}
