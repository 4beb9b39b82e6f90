// Stand-in of Android's support library: shows one page at a time from its adapter, keeping the pages next to it
// made; a swipe turns the page.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    /// <summary>
    /// Instantiated pages are kept in a map by position, and Populate trims and refills it to the
    /// current page plus one on each side, destroying pages out of range or at or past Count.
    /// Layout places each page a full width from the current one: with a width of 1080 and current
    /// 2, page 3 sits 1080 past the left padding and page 1 at minus 1080. The offscreen limit is
    /// fixed at 1 and cannot be set, unlike Android.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;
        private const int OffscreenPageLimit = 1;

        private readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();
        private readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        private IOnPageChangeListener legacyListener;
        private PagerAdapter adapter;
        private int current;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Changed -= DataSetChanged;
                    foreach (var item in items)
                    {
                        adapter.DestroyItem(this, item.Key, item.Value);
                    }
                    items.Clear();
                }
                adapter = value;
                current = 0;
                if (adapter != null)
                {
                    adapter.Changed += DataSetChanged;
                    Populate();
                }
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
            {
                return;
            }
            // smoothScroll is ignored, so the page changes at once with no scroll state events,
            // where Android's smooth scroll goes through settling.
            item = Math.Clamp(item, 0, adapter.Count - 1);
            var changed = item != current;
            current = item;
            Populate();
            if (changed)
            {
                PageChosen(item);
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Add(listener);
        }

        public void RemoveOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Remove(listener);
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            legacyListener = listener;
        }

        // A fling: to the next page (leftwards) or the previous one, with the scroll states a drag goes through.
        internal void Swipe(bool toLeft)
        {
            var target = current + (toLeft ? 1 : -1);
            ScrollState(ScrollStateDragging);
            ScrollState(ScrollStateSettling);
            if (adapter != null && target >= 0 && target < adapter.Count)
            {
                current = target;
                Populate();
                PageChosen(target);
            }
            ScrollState(ScrollStateIdle);
        }

        // Whether the child is a page other than the current one.
        internal bool IsOffscreenPage(Android.Views.View child)
        {
            return adapter != null && items.Any(i => i.Key != current && adapter.IsViewFromObject(child, i.Value));
        }

        private int PageOf(Android.Views.View child)
        {
            foreach (var item in items)
            {
                if (adapter.IsViewFromObject(child, item.Value))
                {
                    return item.Key;
                }
            }
            return current;
        }

        private void Populate()
        {
            var count = adapter.Count;
            foreach (var item in items.Where(i => Math.Abs(i.Key - current) > OffscreenPageLimit || i.Key >= count).ToList())
            {
                adapter.DestroyItem(this, item.Key, item.Value);
                items.Remove(item.Key);
            }
            for (var position = Math.Max(0, current - OffscreenPageLimit); position <= Math.Min(count - 1, current + OffscreenPageLimit); position++)
            {
                if (!items.ContainsKey(position))
                {
                    items[position] = adapter.InstantiateItem(this, position);
                }
            }
            if (items.TryGetValue(current, out var primary))
            {
                adapter.SetPrimaryItem(this, current, primary);
            }
            RequestLayout();
        }

        private void DataSetChanged()
        {
            foreach (var item in items.ToList())
            {
                // Only PositionNone is acted on; a page reported at a new position keeps its old
                // key, where Android moves it to that position.
                if (adapter.GetItemPosition(item.Value) == PagerAdapter.PositionNone)
                {
                    adapter.DestroyItem(this, item.Key, item.Value);
                    items.Remove(item.Key);
                }
            }
            current = Math.Clamp(current, 0, Math.Max(0, adapter.Count - 1));
            Populate();
        }

        private void PageChosen(int position)
        {
            foreach (var listener in listeners.ToArray().Append(legacyListener).Where(l => l != null))
            {
                listener.OnPageSelected(position);
                listener.OnPageScrolled(position, 0, 0);
            }
            PageSelected?.Invoke(this, new PageSelectedEventArgs(position));
            PageScrolled?.Invoke(this, new PageScrolledEventArgs(position, 0, 0));
        }

        private void ScrollState(int state)
        {
            foreach (var listener in listeners.ToArray().Append(legacyListener).Where(l => l != null))
            {
                listener.OnPageScrollStateChanged(state);
            }
            PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(state));
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = GetDefaultSize(0, widthMeasureSpec);
            var height = GetDefaultSize(0, heightMeasureSpec);
            SetMeasuredDimension(width, height);
            var childWidth = MeasureSpec.MakeMeasureSpec(Math.Max(0, width - PaddingLeft - PaddingRight), MeasureSpecMode.Exactly);
            var childHeight = MeasureSpec.MakeMeasureSpec(Math.Max(0, height - PaddingTop - PaddingBottom), MeasureSpecMode.Exactly);
            for (var i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Measure(childWidth, childHeight);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var left = PaddingLeft + (adapter == null ? 0 : (PageOf(child) - current) * (r - l));
                child.Layout(left, PaddingTop, left + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
            }
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageScrollStateChanged(int state);

            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state)
            {
                State = state;
            }

            public int State { get; }
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; }

            public float PositionOffset { get; }

            public int PositionOffsetPixels { get; }
        }
    }
}
