// Stand-in of Android's support library: a list of item views from an adapter, realised (up to a cap) when the adapter
// is set or, on the UI thread's next pass, notified, placed by its layout manager in a column, a row or a grid.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;
        /// <summary>
        /// Populate binds only the first 100 positions and adds all of them to the view at once.
        /// Android binds just the items that fit and rebinds as they scroll in. Here, later
        /// positions never get a view, and ScrollToPosition on them does nothing.
        /// </summary>
        private const int ItemCap = 100;
        private readonly List<ViewHolder> holders = new List<ViewHolder>();
        private Adapter adapter;
        private LayoutManager layoutManager;
        private OnScrollListener scrollListener;
        private bool populatePending;
        private int pendingScroll = NoPosition;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal Helper.ItemTouchHelper TouchHelper { get; set; }

        public Adapter GetAdapter()
        {
            return adapter;
        }

        public void SetAdapter(Adapter newAdapter)
        {
            adapter?.Recyclers.Remove(this);
            adapter = newAdapter;
            if (adapter != null)
            {
                adapter.Recyclers.Add(this);
                adapter.OnAttachedToRecyclerView(this);
            }
            Populate();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            // Android rejects a layout manager that is already attached to another RecyclerView;
            // here it is simply re-pointed to this one.
            layout.RecyclerView = this;
            RequestLayout();
        }

        /// <summary>
        /// The animator is dropped, so item changes show at once instead of being animated as on
        /// Android.
        /// </summary>
        public void SetItemAnimator(ItemAnimator animator)
        {
        }

        public void SetOnScrollListener(OnScrollListener listener)
        {
            scrollListener = listener;
        }

        public ViewHolder GetChildViewHolder(Android.Views.View child)
        {
            return holders.FirstOrDefault(h => h.ItemView == child);
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            return holders.FirstOrDefault(h => h.AdapterPosition == position);
        }

        public void ScrollToPosition(int position)
        {
            if (populatePending)
            {
                pendingScroll = position;
                return;
            }
            var holder = FindViewHolderForAdapterPosition(position);
            var oldX = ScrollX;
            var oldY = ScrollY;
            if (holder != null)
            {
                // This puts the item's leading edge at the padding, whereas Android's
                // LinearLayoutManager scrolls only as far as needed to bring the item into view.
                ScrollTo(Horizontal ? holder.ItemView.Left - PaddingLeft : 0, Horizontal ? 0 : holder.ItemView.Top - PaddingTop);
                scrollListener?.OnScrolled(this, ScrollX - oldX, ScrollY - oldY);
            }
        }

        // How far the laid-out items reach across.
        public int ComputeHorizontalScrollRange()
        {
            return ChildCount == 0 ? 0 : GetChildAt(ChildCount - 1).Right - GetChildAt(0).Left;
        }

        private bool Horizontal => layoutManager is LinearLayoutManager linear && linear.Orientation == LinearLayoutManager.Horizontal;

        // The holder of item n, made and bound if it is not shown.
        internal ViewHolder HolderAt(int position)
        {
            return FindViewHolderForAdapterPosition(position) ?? Make(position);
        }

        internal int FirstVisiblePosition()
        {
            foreach (var holder in holders)
            {
                var view = holder.ItemView;
                if (Horizontal ? view.Right > ScrollX : view.Bottom > ScrollY)
                {
                    return holder.AdapterPosition;
                }
            }
            return NoPosition;
        }

        // A notified change is laid out on the next pass of the UI thread, as Android does, not within the change.
        internal void PopulateLater()
        {
            if (populatePending)
            {
                return;
            }
            populatePending = true;
            Post(() =>
            {
                populatePending = false;
                Populate();
                if (pendingScroll != NoPosition)
                {
                    ScrollToPosition(pendingScroll);
                    pendingScroll = NoPosition;
                }
            });
        }

        internal void Populate()
        {
            RemoveAllViews();
            holders.Clear();
            var count = Math.Min(adapter?.ItemCount ?? 0, ItemCap);
            for (var position = 0; position < count; position++)
            {
                var holder = Make(position);
                holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        private ViewHolder Make(int position)
        {
            var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
            holder.AdapterPosition = position;
            adapter.OnBindViewHolder(holder, position);
            // Android throws when a newly created holder's view already has a parent; this stub
            // detaches the view and goes on.
            if (holder.ItemView.Parent is ViewGroup parent)
            {
                parent.RemoveView(holder.ItemView);
            }
            return holder;
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new ViewGroup.LayoutParams(Horizontal ? ViewGroup.LayoutParams.WrapContent : ViewGroup.LayoutParams.MatchParent,
                Horizontal ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var spans = (layoutManager as GridLayoutManager)?.SpanCount ?? 1;
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var height = MeasureSpec.GetSize(heightMeasureSpec);
            var unbounded = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            var across = MeasureSpec.MakeMeasureSpec(Math.Max(0, (Horizontal ? height - PaddingTop - PaddingBottom : width - PaddingLeft - PaddingRight) / spans), MeasureSpecMode.Exactly);
            var along = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var p = child.LayoutParameters;
                var size = Horizontal ? p.Width : p.Height;
                var alongSpec = size >= 0 ? MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly) : unbounded;
                child.Measure(Horizontal ? alongSpec : across, Horizontal ? across : alongSpec);
                if (i % spans == 0)
                {
                    along += Horizontal ? child.MeasuredWidth : child.MeasuredHeight;
                }
            }
            SetMeasuredDimension(Horizontal ? ResolveSize(along + PaddingLeft + PaddingRight, widthMeasureSpec) : GetDefaultSize(width, widthMeasureSpec),
                Horizontal ? GetDefaultSize(height, heightMeasureSpec) : ResolveSize(along + PaddingTop + PaddingBottom, heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var spans = (layoutManager as GridLayoutManager)?.SpanCount ?? 1;
            var along = Horizontal ? PaddingLeft : PaddingTop;
            var lineSize = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var span = i % spans;
                if (span == 0 && i > 0)
                {
                    along += lineSize;
                    lineSize = 0;
                }
                var x = Horizontal ? along : PaddingLeft + span * child.MeasuredWidth;
                var y = Horizontal ? PaddingTop + span * child.MeasuredHeight : along;
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
                lineSize = Math.Max(lineSize, Horizontal ? child.MeasuredWidth : child.MeasuredHeight);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter()
            {
            }

            internal List<RecyclerView> Recyclers { get; } = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual long GetItemId(int position)
            {
                return NoPosition;
            }

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView)
            {
            }

            public void NotifyDataSetChanged()
            {
                foreach (var recycler in Recyclers.ToArray())
                {
                    recycler.PopulateLater();
                }
            }

            /// <summary>
            /// Each single-item or range notice falls back to a full repopulate, with none of
            /// Android's per-item update or animation.
            /// </summary>
            public void NotifyItemInserted(int position)
            {
                NotifyDataSetChanged();
            }

            public void NotifyItemRemoved(int position)
            {
                NotifyDataSetChanged();
            }

            public void NotifyItemRangeRemoved(int positionStart, int itemCount)
            {
                NotifyDataSetChanged();
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView)
            {
                ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView));
            }

            public Android.Views.View ItemView { get; }

            public int AdapterPosition { get; internal set; } = NoPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;

            public virtual void ScrollToPosition(int position)
            {
                RecyclerView?.ScrollToPosition(position);
            }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }
        }

        public interface IOnScrollListener
        {
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
        }
    }
}
