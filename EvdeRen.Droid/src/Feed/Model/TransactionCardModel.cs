/*
 * Immutable-by-construction data for one transaction card in the feed. The amount arrives as an
 * already formatted string with its colour. The section flags, debt flags, ForFeed and Deleted
 * keep public setters so they can change after the card is built; the other values are fixed in
 * the constructor.
 */
using System;
using Android.Graphics;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class TransactionCardModel : IModelCard
    {
        /// <summary>
        /// The comment argument is stored as Note and isOpenDebt as IsOpenedDebt. The deleted
        /// argument defaults to false, so a card is live unless the caller says otherwise.
        /// </summary>
        public TransactionCardModel(
            DateTime date,
            string transactionUid,
            string source,
            string destination,
            string amount,
            Color amountColor,
            string tagLine,
            string comment,
            int order,
            bool isComplete,
            bool fromRepeating,
            bool isClosedDebt,
            bool isOpenDebt,
            bool forFeed,
            Boolean deleted = false)
        {
            Date = date;
            TransactionUid = transactionUid;
            Source = source;
            Destination = destination;
            Amount = amount;
            AmountColor = amountColor;
            TagLine = tagLine;
            Note = comment;
            Order = order;
            IsComplete = isComplete;
            FromRepeating = fromRepeating;
            IsClosedDebt = isClosedDebt;
            IsOpenedDebt = isOpenDebt;
            ForFeed = forFeed;
            Deleted = deleted;
        }

        public DateTime Date { get; private set; }
        public string TransactionUid { get; private set; }
        public string DisplayedCategoryUid { get; private set; }
        public string Source { get; private set; }
        public string Destination { get; private set; }
        public string Amount { get; private set; }
        public Color AmountColor { get; private set; }
        public string TagLine { get; private set; }
        public string Note { get; private set; }
        public int Order { get; private set; }
        public bool IsComplete { get; private set; }
        /// <summary>
        /// The section-position flags are not constructor arguments; they stay false until set on
        /// the built card.
        /// </summary>
        public bool IsFirstInSection { get; set; }
        public bool IsLastInFeedSection { get; set; }
        public bool IsLastInHistorySection { get; set; }
        public bool IsCardItself { get; set; }
        public bool IsClosedDebt { get; set; }
        public bool IsOpenedDebt { get; set; }
        public bool ForFeed { get; set; }
        public bool Deleted { get; set; }
        public bool FromRepeating { get; private set; }
    }
}
