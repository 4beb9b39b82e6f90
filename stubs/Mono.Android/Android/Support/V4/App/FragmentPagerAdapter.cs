// Stand-in of Android's support library: a pager adapter whose pages are fragments kept while the pager lives (a page
// leaving the pager's reach loses only its views).
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager manager;
        private Fragment primary;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public virtual long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Pages are attached or added at once here, not gathered into a transaction that is
        /// committed in FinishUpdate as the support library does it.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var name = "android:switcher:" + container.Id + ":" + GetItemId(position);
            var fragment = manager.FindFragmentByTag(name);
            if (fragment != null)
            {
                manager.Attach(fragment);
            }
            else
            {
                fragment = GetItem(position);
                fragment.Container = container;
                manager.AddFragment(fragment, container.Id, name);
            }
            fragment.MenuVisible = fragment == primary;
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            manager.Detach((Fragment)@object);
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
