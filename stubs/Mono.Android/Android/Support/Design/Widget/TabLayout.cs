// Stand-in of Android's design library: a row of tabs; set up with a view pager it has a tab per page (titled by the
// adapter), turns the pager's page when a tab is clicked and follows the pager's page.
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class TabLayout : HorizontalScrollView
    {
        private readonly List<Tab> tabs = new List<Tab>();
        private readonly LinearLayout strip;
        private ViewPager pager;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            strip = new LinearLayout(context);
            AddView(strip, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
        }

        public Tab GetTabAt(int index)
        {
            return index >= 0 && index < tabs.Count ? tabs[index] : null;
        }

        /// <summary>
        /// The tabs are built once from the adapter's count at this call. The design library
        /// rebuilds them when the adapter reports a data change, but here later adapter changes
        /// leave the tabs as they are.
        /// </summary>
        public void SetupWithViewPager(ViewPager viewPager)
        {
            pager = viewPager;
            strip.RemoveAllViews();
            tabs.Clear();
            var count = viewPager.Adapter?.Count ?? 0;
            for (var i = 0; i < count; i++)
            {
                var tab = new Tab(this, i, viewPager.Adapter.GetPageTitleFormatted(i)?.ToString());
                tabs.Add(tab);
                strip.AddView(tab.View);
            }
            viewPager.PageSelected += (s, e) => Mark(e.Position);
            Mark(viewPager.CurrentItem);
        }

        private void Mark(int position)
        {
            for (var i = 0; i < tabs.Count; i++)
            {
                tabs[i].View.Selected = i == position;
            }
        }

        public sealed class Tab : Java.Lang.Object
        {
            private readonly TabLayout parent;

            internal Tab(TabLayout parent, int position, string text)
            {
                this.parent = parent;
                Position = position;
                View = new TextView(parent.Context) { Text = text, Clickable = true };
                View.Click += (s, e) => Select();
            }

            public int Position { get; }

            internal TextView View { get; }

            public void Select()
            {
                parent.Mark(Position);
                if (parent.pager != null)
                {
                    parent.pager.CurrentItem = Position;
                }
            }
        }
    }
}
