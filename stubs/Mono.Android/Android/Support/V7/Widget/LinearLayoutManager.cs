// Stand-in of Android's support library: lays a recycler view's items out in a column or a row.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
        }

        public int Orientation { get; set; }

        public int FindFirstVisibleItemPosition()
        {
            return RecyclerView?.FirstVisiblePosition() ?? RecyclerView.NoPosition;
        }
    }
}
