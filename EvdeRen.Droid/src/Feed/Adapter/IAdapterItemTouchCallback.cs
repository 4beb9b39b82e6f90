/*
 * Position-based questions a touch helper asks the adapter: whether a row starts a section, ends
 * the transaction history, or is a debt, complete, repeating or unstopped repeating transaction,
 * plus left and right swipe handlers.
 */
namespace Feed.Adapter
{
    public interface IAdapterItemTouchCallback
    {
        bool IsItemFirstTransactionInSection(int adapterPosition);
        bool IsItemLastInTransactionHistory(int adapterPosition);
        /// <summary>
        /// deleteRepeating defaults to false, so callers that leave it out pass false.
        /// </summary>
        void OnItemSwipeToLeft(int position, bool deleteRepeating = false);
        void OnItemSwipeToRight(int position);
        int GetItemViewSwipeDirs(int position);
        bool IsDebtTransaction(int adapterPosition);
        bool IsCompleteTransaction(int adapterPosition);
        bool IsRepeatingTransaction(int adapterPosition);
        bool IsRepeatingUnstoppedTransaction(int adapterPosition);
    }
}
