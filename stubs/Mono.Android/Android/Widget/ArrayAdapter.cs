// Stand-in of Android (Mono.Android): an adapter showing each item's text in the given item layout; filters by prefix.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        private readonly Context context;
        private readonly int resource;
        private readonly List<object> all;
        private List<object> shown;

        public ArrayAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            all = shown = new List<object>();
        }

        protected ArrayAdapter(Context context, int resource, IEnumerable<object> items)
        {
            this.context = context;
            this.resource = resource;
            all = shown = items.ToList();
        }

        public override int Count => shown.Count;

        /// <summary>
        /// A new filter is made on each read, where Android hands back one cached filter.
        /// </summary>
        public Filter Filter => new PrefixFilter(this);

        public override Java.Lang.Object GetItem(int position)
        {
            return shown[position] as Java.Lang.Object ?? new Java.Lang.String(shown[position]?.ToString());
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? throw new InvalidOperationException("ArrayAdapter requires the item layout to be a TextView");
            text.Text = shown[position]?.ToString();
            return view;
        }

        private class PrefixFilter : Filter
        {
            private readonly ArrayAdapter adapter;

            public PrefixFilter(ArrayAdapter adapter)
            {
                this.adapter = adapter;
            }

            internal override int Apply(string constraint)
            {
                var prefix = (constraint ?? string.Empty).ToLowerInvariant();
                adapter.shown = prefix.Length == 0
                    ? adapter.all
                    : adapter.all.Where(i =>
                    {
                        var text = (i?.ToString() ?? string.Empty).ToLowerInvariant();
                        return text.StartsWith(prefix) || text.Split(' ').Any(w => w.StartsWith(prefix));
                    }).ToList();
                adapter.NotifyDataSetChanged();
                return adapter.shown.Count;
            }
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, objects.Cast<object>())
        {
        }

        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, objects.Cast<object>())
        {
        }
    }
}
