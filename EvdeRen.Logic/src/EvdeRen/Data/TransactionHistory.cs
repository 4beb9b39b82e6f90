/*
 * Pairs a transaction with the side it sits on for one category, plus display fields that callers
 * fill in afterwards.
 */
namespace EvdeRen.Data
{
    // A transaction as the history of one category shows it.
    public class TransactionHistory
    {
        /// <summary>
        /// When the category is not the source, the destination amount is used. Example: 100 USD
        /// sent from account A that arrives as 90 EUR in B shows 100 for A and 90 for B.
        /// </summary>
        public TransactionHistory(Transaction transaction, Category forCategory)
        {
            Transaction = transaction;
            IsInSourceCategory = transaction.SourceUid == forCategory.Uid;
            TransactionAmount = IsInSourceCategory ? transaction.SourceAmount : transaction.DestinationAmount;
        }

        public Transaction Transaction { get; }

        // The amount in the currency of the category the history is for.
        public decimal TransactionAmount { get; }

        public bool IsInSourceCategory { get; }

        public string Amount { get; set; }

        public string AdditionalInfo { get; set; }

        public string SourceCategoryName { get; set; }

        public string DestinationCategoryName { get; set; }

        public bool IsPositive { get; set; }

        public bool IsNeutral { get; set; }

        public bool IsClosedDebt { get; set; }

        public bool IsOpenedDebt { get; set; }

        public bool IsComplete { get; set; }

        public bool ForFeed { get; set; }

        public bool FromRepeating { get; set; }
    }
}
