// Stand-in of Android's support library: the base of adapters handing a view pager its pages.
using System;
using Android.Views;

namespace Android.Support.V4.View
{
    /// <summary>
    /// The ViewGroup overloads forward to the View ones, which throw unless overridden.
    /// NotifyDataSetChanged only raises the internal Changed event that a ViewPager subscribes to.
    /// </summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal event Action Changed;

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            return InstantiateItem((Android.Views.View)container, position);
        }

        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            throw new NotSupportedException("Required method InstantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            DestroyItem((Android.Views.View)container, position, @object);
        }

        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method DestroyItem was not overridden");
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }
}
