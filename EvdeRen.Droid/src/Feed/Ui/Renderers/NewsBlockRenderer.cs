/*
 * Renders a card of news snippets as a horizontal pager with a dot indicator, and logs an
 * analytics event for each page selected. Inflate binds the views with Cheeseknife. Render builds
 * the pager adapter once, sizing and offsetting the pager. On later renders it passes the new
 * snippets to the existing adapter and, only if it reports a change, steps back one page and
 * rebinds the indicator. Content other than FeedSnippetsCardModel throws
 * RendererContentTypeMismatchException.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Feed.Model;
using Feed.Renderer;
using Feed.Ui.FeedSnippets;
using Logic.Feed.Cards;
using Ui.Renderes.Exceptions;

namespace Feed.Ui.Renderers
{
	public class NewsBlockRenderer : Renderer<ICard>, ViewPager.IOnPageChangeListener
	{
		[InjectView(Resource.Id.news_block_view_pager)]
		ViewPager viewPager;

		[InjectView(Resource.Id.news_block_circle_indicator)]
		CircleIndicator circleIndicator;

		public NewsBlockRenderer(IntPtr ptr, JniHandleOwnership jni)
			: base(ptr, jni)
		{
		}

		public NewsBlockRenderer()
		{
			
		}

		protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
		{
			var rootView = layoutInflater.Inflate(Resource.Layout.news_block_layout, parent, false);
			Cheeseknife.Inject(this, rootView);

			return rootView;
		}

		protected override void HookListeners(View rootView)
		{
		}

		protected override void SetUpView(View rootView)
		{
		}

		public override void Render()
		{
			var card = GetCardModel();

			viewPager.SetOnPageChangeListener(this);
			if (viewPager.Adapter == null)
			{
				viewPager.Adapter = new FeedSnippetsViewPagerAdapter(((FragmentActivity) GetActivity()).SupportFragmentManager, card.Snippets.ToArray());

				// The 16dp top margin follows NeedPaddingAbove, which the mapper sets when the
				// block is not directly under a header.
				var topMargin = MultipleScreens.DpToPx(card.NeedPaddingAbove ? 16f : 0);

				var viewPagerParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
						MultipleScreens.FeedNewsCardHeight);
				viewPagerParams.SetMargins(0, topMargin, 0, 0);
				viewPager.LayoutParameters = viewPagerParams;
				circleIndicator.SetViewPager(viewPager);
			}
			else if ((viewPager.Adapter as FeedSnippetsViewPagerAdapter).UpdateData(card.Snippets.ToArray()))
			{
				viewPager.SetCurrentItem(CalculateCurrentItem(viewPager), false);
				circleIndicator.SetViewPager(viewPager);
			}
		}

		/// <summary>
		/// Moves back one page but never below 0: page 3 gives 2 and page 0 stays 0.
		/// </summary>
		private int CalculateCurrentItem(ViewPager viewPager)
		{
			if (viewPager.CurrentItem > 0)
			{
				return viewPager.CurrentItem - 1;
			}
			return viewPager.CurrentItem;
		}
		
		public void OnPageScrollStateChanged(int state)
		{
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
		}

		/// <summary>
		/// Reads the title from the current content's snippet list at the selected position, and
		/// resolves the analytics service from the container on every call.
		/// </summary>
		public void OnPageSelected(int position)
		{
			var card = GetCardModel();

			var parameters = new Dictionary<string, string>();
			parameters.Add("Title", card.Snippets[position].Title);
			IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.NEWS_CLICKED, parameters);
		}

		private FeedSnippetsCardModel GetCardModel()
		{
			var card = GetContent() as FeedSnippetsCardModel;
			if (card == null)
			{
				throw new RendererContentTypeMismatchException(string.Format("NewsBlockCardRenderer can't render instances of {0}", GetContent().GetType()));
			}
			return card;
		}
	}
}
