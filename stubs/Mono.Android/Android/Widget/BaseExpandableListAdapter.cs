// Stand-in of Android (Mono.Android): the base of expandable list adapters.
using System;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal event Action Changed;

        public abstract int GroupCount { get; }

        public abstract bool HasStableIds { get; }

        public abstract int GetChildrenCount(int groupPosition);

        public abstract Java.Lang.Object GetGroup(int groupPosition);

        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

        public abstract long GetGroupId(int groupPosition);

        public abstract long GetChildId(int groupPosition, int childPosition);

        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        /// <summary>
        /// Android tells registered data set observers; here only handlers of the internal Changed
        /// event hear of it.
        /// </summary>
        public virtual void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }
}
