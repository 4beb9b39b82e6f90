// Stand-in of Android (Mono.Android): a scrolling column of rows; realises the adapter's rows (up to a cap) when set or
// notified, stacks them, and turns a tap on a row into an item click.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        // Rows realised at most; further rows are made on demand when the phone clicks them.
        internal const int RowCap = 100;
        private int downRow = -1;

        protected AbsListView(Context context) : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AbsListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        internal List<View> Headers { get; } = new List<View>();

        public void SmoothScrollToPosition(int position)
        {
            // The list jumps at once, not with Android's animated scroll. A position past the
            // realised rows goes to the last child instead.
            var row = GetChildAt(Math.Min(position, ChildCount - 1));
            ScrollTo(0, row == null ? 0 : Math.Max(0, row.Top + ScrollY - PaddingTop));
        }

        // Rebuilds the rows: the headers, then the adapter's rows.
        internal void Populate()
        {
            RemoveAllViews();
            foreach (var header in Headers)
            {
                AddView(header);
            }
            var count = Math.Min(ItemCount - Headers.Count, RowCap);
            for (var i = 0; i < count; i++)
            {
                AddView(MakeRow(i));
            }
        }

        // The view of row n of the adapter (headers not counted).
        internal abstract View MakeRow(int row);

        internal override View ItemView(int position)
        {
            return position < ChildCount ? GetChildAt(position) : MakeRow(position - Headers.Count);
        }

        internal virtual long ItemId(int position)
        {
            return position < Headers.Count ? -1 : Adapter?.GetItemId(position - Headers.Count) ?? -1;
        }

        // What a click on row n does (AdapterView's item click; expandable lists expand groups).
        internal virtual void ClickRow(View view, int position)
        {
            PerformItemClick(view, position, ItemId(position));
        }

        /// <summary>
        /// Android's AdapterView throws on AddView, but here headers and rows are added straight
        /// in, each first taken from any old parent.
        /// </summary>
        public override void AddView(View child, int index, LayoutParams layoutParams)
        {
            if (child.Parent is ViewGroup old)
            {
                old.RemoveView(child);
            }
            base.AddView(child, index, layoutParams);
        }

        protected override LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var total = PaddingTop + PaddingBottom;
            var rowWidth = MeasureSpec.MakeMeasureSpec(Math.Max(0, width - PaddingLeft - PaddingRight), MeasureSpecMode.Exactly);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    var height = child.LayoutParameters.Height;
                    child.Measure(rowWidth, height >= 0
                        ? MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly)
                        : MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                    total += child.MeasuredHeight;
                }
            }
            SetMeasuredDimension(GetDefaultSize(width, widthMeasureSpec), ResolveSize(total, heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var top = PaddingTop;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    child.Layout(PaddingLeft, top, PaddingLeft + child.MeasuredWidth, top + child.MeasuredHeight);
                    top += child.MeasuredHeight;
                }
            }
        }

        /// <summary>
        /// Dragging never scrolls the list here, unlike Android. Only a down and an up on the same
        /// row, while the list is enabled, click that row.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            var row = RowAt(e.GetY() + ScrollY);
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    downRow = row;
                    break;
                case MotionEventActions.Up:
                    if (row >= 0 && row == downRow && Enabled)
                    {
                        ClickRow(GetChildAt(row), row);
                    }
                    downRow = -1;
                    break;
                case MotionEventActions.Cancel:
                    downRow = -1;
                    break;
            }
            return true;
        }

        private int RowAt(float y)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone && y >= child.Top && y < child.Bottom)
                {
                    return i;
                }
            }
            return -1;
        }

        // A list's scroll listener (the lists here never scroll by themselves, so nothing calls it).
        public interface IOnScrollListener
        {
        }
    }
}
