/*
 * Drives paging of the feed as the user scrolls down; upward or zero scrolls are ignored. The
 * listener first waits until the item count has grown past the last recorded total, then asks the
 * adapter to load more once the unseen tail is no longer than visibleThreshold past the first
 * visible position. Example: with 40 items, 6 visible and the first visible at 29, 40 - 6 = 34 <=
 * 29 + 5, so a load fires.
 */
using Android.Support.V7.Widget;
using Feed.Adapter;
using Logic.Feed.Cards;

namespace Feed.Ui
{
	public class FeedOnScrollListener : RecyclerView.OnScrollListener
	{
		private readonly FeedAdapter<ICard> adapter;
		private readonly LinearLayoutManager layoutManager;

		private int previousTotal;
		private int firstVisibleItem;
		private int visibleItemCount;
		private int totalItemCount;
		private int visibleThreshold = 5;
		/// <summary>
		/// Set again after each request, so no new request fires until ItemCount exceeds
		/// previousTotal. If a load adds no items, the count never grows and no further request is
		/// made.
		/// </summary>
		private bool loading = true;

		public FeedOnScrollListener(FeedAdapter<ICard> adapter, LinearLayoutManager layoutManager)
		{
			this.layoutManager = layoutManager;
			this.adapter = adapter;
		}

		public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
		{
			base.OnScrolled(recyclerView, dx, dy);
			if (dy > 0)
			{
				visibleItemCount = recyclerView.ChildCount;
				totalItemCount = layoutManager.ItemCount;
				firstVisibleItem = layoutManager.FindFirstVisibleItemPosition();

				if (loading && (totalItemCount > previousTotal))
				{
					loading = false;
					previousTotal = totalItemCount;
				}
				if (!loading && (totalItemCount - visibleItemCount) <= (firstVisibleItem + visibleThreshold))
				{
					adapter.LoadMoreData();
					adapter.NotifyDataSetChanged();
					loading = true;
				}
			}
		}
	}
}
