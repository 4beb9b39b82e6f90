// Stand-in of Android's support library: a pager adapter whose pages are fragments removed when they leave the pager's reach.
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager manager;
        private Fragment primary;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            fragment.Container = container;
            fragment.MenuVisible = false;
            manager.AddFragment(fragment, container.Id, null);
            return fragment;
        }

        /// <summary>
        /// The fragment's state is not saved here, so a page that comes back gets a fresh fragment
        /// from GetItem; the support library saves the state and restores it.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            manager.RemoveFragment((Fragment)@object);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (primary != null)
            {
                primary.MenuVisible = false;
            }
            primary = (Fragment)@object;
            primary.MenuVisible = true;
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}
