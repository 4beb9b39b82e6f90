// Stand-in of Android (Mono.Android): a list of groups; a clicked group expands to show its children.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ExpandableListView : ListView
    {
        private readonly HashSet<int> expanded = new HashSet<int>();
        private readonly List<(int Group, int Child)> rows = new List<(int, int)>();
        private IExpandableListAdapter expandableAdapter;

        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<GroupClickEventArgs> GroupClick;

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            if (expandableAdapter is BaseExpandableListAdapter old)
            {
                old.Changed -= Populate;
            }
            expandableAdapter = adapter;
            if (adapter is BaseExpandableListAdapter current)
            {
                current.Changed += Populate;
            }
            Populate();
        }

        /// <summary>
        /// Empty in this stub, unlike Android, where the drawable becomes the indicator drawn
        /// beside each group row.
        /// </summary>
        public void SetGroupIndicator(Drawable drawable)
        {
        }

        public bool ExpandGroup(int groupPosition)
        {
            var changed = expanded.Add(groupPosition);
            if (changed)
            {
                Populate();
            }
            return changed;
        }

        public bool CollapseGroup(int groupPosition)
        {
            var changed = expanded.Remove(groupPosition);
            if (changed)
            {
                Populate();
            }
            return changed;
        }

        internal override int ItemCount
        {
            get
            {
                Flatten();
                return Headers.Count + rows.Count;
            }
        }

        /// <summary>
        /// The adapter always gets a null convertView here, so no row view is reused, unlike
        /// Android, which hands recycled views back to the adapter.
        /// </summary>
        internal override View MakeRow(int row)
        {
            var (group, child) = rows[row];
            return child < 0
                ? expandableAdapter.GetGroupView(group, expanded.Contains(group), null, this)
                : expandableAdapter.GetChildView(group, child, child == expandableAdapter.GetChildrenCount(group) - 1, null, this);
        }

        internal override void ClickRow(View view, int position)
        {
            if (position < Headers.Count)
            {
                return;
            }
            var (group, child) = rows[position - Headers.Count];
            if (child < 0)
            {
                var args = new GroupClickEventArgs(this, view, group, expandableAdapter.GetGroupId(group));
                GroupClick?.Invoke(this, args);
                if (GroupClick == null || !args.Handled)
                {
                    if (!CollapseGroup(group))
                    {
                        ExpandGroup(group);
                    }
                }
            }
            else
            {
                ChildClick?.Invoke(this, new ChildClickEventArgs(this, view, group, child, expandableAdapter.GetChildId(group, child)));
            }
        }

        private void Flatten()
        {
            rows.Clear();
            for (var group = 0; group < (expandableAdapter?.GroupCount ?? 0); group++)
            {
                rows.Add((group, -1));
                if (expanded.Contains(group))
                {
                    for (var child = 0; child < expandableAdapter.GetChildrenCount(group); child++)
                    {
                        rows.Add((group, child));
                    }
                }
            }
        }

        public class GroupClickEventArgs : EventArgs
        {
            public GroupClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                Id = id;
            }

            public bool Handled { get; set; } = true;

            public ExpandableListView Parent { get; }

            public View ClickedView { get; }

            public int GroupPosition { get; }

            public long Id { get; }
        }

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; }

            public View ClickedView { get; }

            public int GroupPosition { get; }

            public int ChildPosition { get; }

            public long Id { get; }
        }
    }
}
