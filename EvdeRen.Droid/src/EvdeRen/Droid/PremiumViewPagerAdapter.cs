/*
 * Feeds the premium pitch pager with one PitchPageFragment per PitchPage: five fixed pages,
 * preceded by a promo page when the promo manager offers one. The count is therefore five or six.
 * The page list is built once, in the constructor, and never changes afterwards.
 */
using System.Collections.Generic;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic;
using Android.Support.V4.App;
using Android.Content;

namespace EvdeRen.Droid
{
	public class PremiumViewPagerAdapter : FragmentStatePagerAdapter
	{
        protected List<PitchPage> pages;
		protected IPromoManager promoManager;
        protected Context context;

        public PremiumViewPagerAdapter(Context context, FragmentManager fm) : base(fm)
		{
            this.context = context;
            promoManager = IoCContainer.Container.Resolve<IPromoManager>();
			// CreatePitchPages runs from this constructor, so an override sees only fields set
			// here, not any set in a subclass constructor body.
			CreatePitchPages();
		}

		public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // A new fragment is made for each request; FragmentStatePagerAdapter takes care of
            // destroying and restoring them.
            return PitchPageFragment.NewIntance(pages[position]);
        }

		public override int Count
		{
			get { return pages.Count; }
		}

		protected virtual void CreatePitchPages()
		{
            pages = new List<PitchPage>
            {
                new PitchPage(0, false),
                new PitchPage(1, false),
                new PitchPage(2, false),
                new PitchPage(3, false),
                new PitchPage(4, false)
            };

            PitchPage promoPitchPage;
            if (promoManager.TryGetPitchPage(context, out promoPitchPage))
            {
                pages.Insert(0, promoPitchPage);//Promo page is inserted to the start
            }
		}
	}
}
