// Stand-in of Android (Mono.Android): a list of rows from a list adapter, after its header views.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ListView : AbsListView
    {
        private IListAdapter adapter;

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ListView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old)
                {
                    old.Changed -= Populate;
                }
                adapter = value;
                // Only a BaseAdapter's Changed event repopulates the list here; Android registers
                // a data-set observer on any adapter.
                if (adapter is BaseAdapter current)
                {
                    current.Changed += Populate;
                }
                Populate();
            }
        }

        internal override int ItemCount => Headers.Count + (adapter?.Count ?? 0);

        internal override View MakeRow(int row)
        {
            // No recycled row is ever handed back as convertView, unlike Android.
            return adapter.GetView(row, null, this);
        }

        public void AddHeaderView(View view)
        {
            Headers.Add(view);
            Populate();
        }
    }
}
