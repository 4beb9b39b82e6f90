/*
 * Supplies the wizard's three step fragments to the ViewPager, one per page. It records every
 * fragment the pager instantiates by position so the activity can reach the live one through
 * GetFragmentTag. DestroyItem disposes that fragment and clears its slot, so a page not currently
 * held by the pager reads as null.
 */
using Android.Support.V4.App;
using Android.Views;


namespace EvdeRen.Droid.Sms
{
    public class SmsSettingsWizardPagerAdapter : FragmentPagerAdapter
    {
        /// <summary>
        /// Indexed by page position. It has three slots to match Count, and a slot holds null until
        /// its page is instantiated.
        /// </summary>
        private Fragment[] _registeredFragments;

        public SmsSettingsWizardPagerAdapter(SmsSettingsWizardActivity activity) : base(activity.SupportFragmentManager)
        {
            _registeredFragments = new Fragment[3];
        }

        public override int Count { get { return 3; } }

        /// <summary>
        /// Every fragment is created with empty preset values. The initial plain Fragment could
        /// only be returned for a position outside 0–2, which Count rules out.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            var fragment = new Fragment();

            switch (position)
            {
                case 0:
                    fragment = SmsSettingsWizardAccountFragment.NewInstance();
                    break;
                case 1:
                    fragment = SmsSettingsWizardBankFragment.NewInstance();
                    break;
                case 2:
                    fragment = SmsSettingsWizardNumberFragment.NewInstance(string.Empty);
                    break;
            }

            return fragment;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // base.InstantiateItem may return a fragment the manager restored instead of one from
            // GetItem, so the slot is recorded here to catch both cases.
            var fragment = (Fragment)base.InstantiateItem(container, position);
            _registeredFragments[position] = fragment;
            return fragment;
        }

        public override void DestroyItem(View container, int position, Java.Lang.Object objectValue)
        {
            _registeredFragments[position].Dispose();
            _registeredFragments[position] = null;
            base.DestroyItem(container, position, objectValue);
        }

        public Fragment GetFragmentTag(int pos)
        {
            return _registeredFragments[pos];
        }
    }
}
