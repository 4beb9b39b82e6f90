/*
 * Feeds a RecyclerView from an IFeedAdapterDataManager and builds view holders through a shared
 * RendererBuilder. Each item is bound by setting it as its renderer's content and then rendering
 * it. Swipe callbacks and transaction updates change the data manager, which returns
 * TransactionRange lists; ProcessItemUpdate turns those lists into RecyclerView change
 * notifications. Work the host UI must do, such as dialogs, snack bars and scrolling, is raised as
 * events. Transactions are read and completed through an ITransactionController resolved from the
 * IoC container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Logic;
using Feed.Model;
using Feed.Renderer;
using FeedRenderer.Exceptions;
using Logic.Feed.Cards;

namespace Feed.Adapter
{
	public class FeedAdapter<T> : RecyclerView.Adapter, IAdapterItemTouchCallback
		where T : class 
	{
		public delegate void SnackBarAction ();

		/// <summary>
		/// The events start with empty handlers so they can be raised without null checks when the
		/// host has not subscribed.
		/// </summary>
		public event Action<string> ShowRepeatTransactionDialog = (string b) => {};
		public event Action<string> ShowDebtPayOffActivity = (string b) => {};
		public event Action<SnackBarAction> ShowSnackBar = (SnackBarAction b) => {};
		public event Action<int> ScrollToPosition = (int b) => {};

		private RendererBuilder<T> rendererBuilder;
		private readonly IFeedAdapterDataManager dataManager;
		private readonly ITransactionController transactionController;

		public FeedAdapter(RendererBuilder<T> rendererBuilder, IFeedAdapterDataManager dataManager)
		{
			this.dataManager = dataManager;
			this.rendererBuilder = rendererBuilder;
			transactionController = IoCContainer.Container.Resolve<ITransactionController>();
		}

		public override int ItemCount
		{
			get { return dataManager.Count(); }
		}

		public override long GetItemId(int position)
		{
			return dataManager.GetItemId(position);
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// The builder is shared and keeps state, so parent, inflater and view type are set
			// again on every call before building.
			rendererBuilder
				.WithParent(parent)
				.WithLayoutInflater(LayoutInflater.From(parent.Context))
				.WithViewType(viewType);
			RendererViewHolder<T> viewHolder = rendererBuilder.BuildRendererViewHolder();
			// A null holder is turned into an exception here rather than being handed to
			// RecyclerView.
			if (viewHolder == null)
			{
				throw new RendererAdapterNullViewHolderException("RendererBuilder have to return a not null viewHolder");
			}
			return viewHolder;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// GetItem throws if the data manager returns null or a non-T item, so a type mismatch
			// surfaces at bind time.
			T content = GetItem(position);
			var viewHolder = holder as RendererViewHolder<T>;
			if (viewHolder == null)
			{
				throw new RendererAdapterNullRendererBuilderException("holder type is not RendererViewholder");
			}
			var renderer = viewHolder.GetRenderer();

			if (renderer == null)
			{
				throw new RendererAdapterNullRendererBuilderException("RendererBuilder have to return a not null renderer");
			}

			// Content is set before Render so the renderer draws the item at this position.
			renderer.SetContent(content);
			UpdateRendererExtraValues(content, renderer, position);
			renderer.Render();
		}

		public override int GetItemViewType(int position)
		{
			T content = GetItem(position);
			// The builder picks the view type from the content; OnCreateViewHolder later receives
			// that same value.
			return rendererBuilder.GetItemViewType(content);
		}

		protected void UpdateRendererExtraValues(T content, Renderer<T> renderer, int position)
		{
		}
			
		public T GetItem(int position)
		{
			// Uses as, so both a null item and an item of another type end in the exception below.
			var item = dataManager.GetItem(position) as T;
			if (item == null)
			{
				throw new RendererAdapterGetItemTypeMismatchException("dataManager return non T type (GetItem method)");
			}
			return item;
		}
			
		#region IAdapterItemTouchCallback

		public void OnItemSwipeToLeft(int position, bool deleteRepeating = false)
		{
			// The data manager removes the item and returns the affected ranges; the snack bar is
			// given UndoDeleteTransaction to restore it.
			List<TransactionRange> rangeses = dataManager.OnItemDismiss(position, deleteRepeating);
			ProcessItemUpdate(rangeses);
			ShowSnackBar(UndoDeleteTransaction);
		}

		public void OnItemSwipeToRight(int position)
		{
			// Flags and uid are read before the dismiss, while position still refers to this item.
			var isDebtTransaction = dataManager.IsOpenDebtTransaction(position);
			var isCompleteTransaction = dataManager.IsCompleteTransaction(position);
			string transactionUid = dataManager.GetTransactionUid(position);

			dataManager.OnItemDismissToRight(position);
			NotifyItemRemoved(position);

			Transaction transaction = transactionController.Get(transactionUid);
			// Completed transactions are not changed here: debt ones open the pay-off screen and
			// others the repeat dialog. This branch does not restore the item; CancelSwipeAction
			// is the method that puts it back.
			if (isCompleteTransaction)
			{
				if (isDebtTransaction)
				{
					ShowDebtPayOffActivity(transactionUid);
				}
				else
				{
					ShowRepeatTransactionDialog(transactionUid);
				}
			}
			else
			{
				// Open transactions: the item is put back, the transaction is completed, its cards
				// are refreshed and the list scrolls to the position it now occupies.
				CancelSwipeAction();

				transactionController.Complete(transaction);
				int newItemPosition = UpdateTransaction(transactionUid);

				ScrollToPosition(newItemPosition);
			}
		}

		public void CancelSwipeAction()
		{
			// The data manager returns the index where the dismissed item was restored, and that
			// index is announced as an insert.
			int positionWithDismissedItem = dataManager.RestoreFromItemDismissToRight();

			NotifyItemInserted(positionWithDismissedItem);
		}

		public int UpdateTransaction(string transactionUid, IEnumerable<DateTime> datesToUpdate = null)
		{
			if (datesToUpdate != null)
			{
				UpdateCardsOnDates(datesToUpdate);
			}

			ICard card = dataManager.GetItem(transactionUid);
			Transaction transaction = transactionController.Get(transactionUid);

			DateTime transactionDate = transaction.Date;
			// The card still in the feed gives the old date; with no card, the transaction date
			// serves as both dates, so only one day is refreshed.
			DateTime removeDate = (card != null) ? card.Date : transactionDate;

			List<TransactionRange> ranges;

			// On the same day there is a single refresh. On different days the old date is
			// refreshed and notified first, then the new date, whose ranges give the result.
			if (removeDate.Date == transactionDate.Date)
			{
				ranges = dataManager.UpdateCardsOnDate(removeDate);
			}
			else
			{
				ProcessItemUpdate(dataManager.UpdateCardsOnDate(removeDate));
				ranges = dataManager.UpdateCardsOnDate(transactionDate);
			}
			ProcessItemUpdate(ranges);
			// Requires at least one range; an empty list throws here. The returned start index is
			// where callers such as OnItemSwipeToRight scroll.
			return ranges[ranges.Count - 1].StartIndex;
		}

		public int CreateTransaction(string transactionUid)
		{
			DateTime transactionDate = transactionController.Get(transactionUid).Date;
			List<TransactionRange> ranges = dataManager.UpdateCardsOnDate(transactionDate);
			ProcessItemUpdate(ranges);
			// As in UpdateTransaction, the data manager must return at least one range for the new
			// transaction's date.
			return ranges[ranges.Count - 1].StartIndex;
		}

		public void ReloadData()
		{
			dataManager.ReloadData();
			NotifyDataSetChanged();
		}

		#endregion

		private void UndoDeleteTransaction()
		{
			List<TransactionRange> ranges = dataManager.RestoreLastDeletedTransaction();
			ProcessItemUpdate(ranges);
		}

		/// <summary>
		/// Each range becomes one notification: a section delete removes a span of items, a single
		/// removal removes one item, and a section update redraws the whole list. Other actions are
		/// ignored.
		/// </summary>
		private void ProcessItemUpdate(List<TransactionRange> ranges)
		{
			foreach (TransactionRange range in ranges)
			{
				switch (range.Action)
				{
					case UpdateTransactionAction.DeleteSection:
						NotifyItemRangeRemoved(range.StartIndex, range.Length);
						break;
					case UpdateTransactionAction.UpdateSection:
						NotifyDataSetChanged();
						break;
					case UpdateTransactionAction.RemoveItem:
						NotifyItemRemoved(range.StartIndex);
						break;
				}
			}
		}

		/// <summary>
		/// Invalid positions return 0, and only view type 0 can return anything else. Closed debt
		/// transactions and completed repeating ones return 16; other type-0 items return 48, which
		/// is 16 plus 32.
		/// </summary>
		public int GetItemViewSwipeDirs(int position)
		{
			if (!dataManager.IsValidPosition(position))
			{
				return 0;
			}

			int valueResult = 0;
			int type = GetItemViewType(position);
			if (type == 0)
			{
				valueResult = dataManager.IsClosedDebtTransaction(position)
				              || (dataManager.IsRepeatingTransaction(position) && dataManager.IsCompleteTransaction(position))
					? 16
					: 48;
			}
			return valueResult;
		}

		public void UpdateCardsOnDate(DateTime date)
		{
			List<TransactionRange> ranges = dataManager.UpdateCardsOnDate(date);
			ProcessItemUpdate(ranges);
		}

		public void UpdateCardsOnDates(IEnumerable<DateTime> dates)
		{
			foreach(var date in dates)
			{
				var ranges = dataManager.UpdateCardsOnDate(date);
				ProcessItemUpdate(ranges);
			}
		}

		public bool IsItemLastInTransactionHistory(int adapterPosition)
		{
			var card = dataManager.GetItem(adapterPosition) as TransactionCardModel;
			// Items that are not transaction cards answer false.
			return card != null && card.IsLastInHistorySection;
		}

		public bool IsItemFirstTransactionInSection(int adapterPosition)
		{
			var card = dataManager.GetItem(adapterPosition) as TransactionCardModel;
			return card != null && card.IsFirstInSection;
		}

		public bool IsDebtTransaction(int adapterPosition)
		{
			return dataManager.IsOpenDebtTransaction(adapterPosition);
		}

		public void LoadMoreData()
		{
			dataManager.LoadMoreCards();
		}

		public override void OnAttachedToRecyclerView(Android.Support.V7.Widget.RecyclerView p0)
		{
			base.OnAttachedToRecyclerView(p0);

			// -1 means there is no today item, and the list is not scrolled.
			var todayItemIndex = dataManager.GetTodayItemIndex();
			if (todayItemIndex != -1)
			{
				ScrollToPosition(todayItemIndex);
			}
		}

		public bool IsCompleteTransaction(int adapterPosition)
		{
			return dataManager.IsCompleteTransaction(adapterPosition);
		}
		public bool IsRepeatingUnstoppedTransaction(int adapterPosition)
		{
			return dataManager.IsRepeatingUnstoppedTransaction(adapterPosition);
		}
		public bool IsRepeatingTransaction(int adapterPosition)
		{
			return dataManager.IsRepeatingTransaction(adapterPosition);
		}
	}
}
