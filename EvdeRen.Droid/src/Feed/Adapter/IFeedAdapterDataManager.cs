/*
 * Declares the data source behind the feed adapter: Setup with a Context and an optional category
 * filter, ReloadData, paging through LoadMoreCards, and cards fetched by position or by
 * transaction uid. Dismiss, restore and date update calls return lists of TransactionRange.
 * UpdateTransactionAction names four kinds of change: delete or update a section, remove or add an
 * item.
 */
using System;
using System.Collections.Generic;
using Logic.Feed.Cards;
using Feed.Adapter;

namespace Feed.Adapter
{
    public interface IFeedAdapterDataManager
    {
        int GetTodayItemIndex();
        /// <summary>
        /// categoryUids defaults to null, so callers may leave the filter out.
        /// </summary>
        void Setup(Android.Content.Context context, IEnumerable<string> categoryUids = null);
        int Count();
        bool NeedShowGuide();
        void ReloadData();
        // manual id generation
        long GetItemId(int position);

        /// <summary>
        /// Cards can be fetched by int position or by string transaction uid, and GetItemPosition
        /// and GetTransactionUid convert between the two.
        /// </summary>
        ICard GetItem(int position);

        ICard GetItem(string transactionUid);

        bool IsValidPosition(int position);

        int GetItemPosition(string transactionUid);

        /// <summary>
        /// deleteRepeating defaults to false, as in IAdapterItemTouchCallback.OnItemSwipeToLeft, so
        /// a swipe handler can pass its value straight through.
        /// </summary>
        List<TransactionRange> OnItemDismiss(int position, bool deleteRepeating = false);
        void OnItemDismissToRight(int position);
        /// <summary>
        /// Restoring a right dismissal returns an int, while RestoreLastDeletedTransaction returns
        /// ranges like OnItemDismiss.
        /// </summary>
        int RestoreFromItemDismissToRight();
        List<TransactionRange> RestoreLastDeletedTransaction();

        /// <summary>
        /// Loads new page and appends adapter with it
        /// </summary>
        /// <returns>If new page was loaded</returns>
        bool LoadMoreCards();

        bool IsOpenDebtTransaction(int adapterPosition);
        bool IsClosedDebtTransaction(int adapterPosition);
        bool IsCompleteTransaction(int adapterPosition);
        bool IsRepeatingUnstoppedTransaction(int adapterPosition);
        bool IsRepeatingTransaction(int adapterPosition);
        /// <summary>
        /// position defaults to 0 when left out.
        /// </summary>
        List<TransactionRange> UpdateCardsOnDate(DateTime date, int position = 0);
        string GetTransactionUid(int position);
    }

    public enum UpdateTransactionAction
    {
        DeleteSection,
        UpdateSection,
        RemoveItem,
        AddItem
    }
}
