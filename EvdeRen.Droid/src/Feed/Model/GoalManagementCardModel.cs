/*
 * Feed card model for goal management. It holds the goal's uid, whether the full amount is
 * accumulated, and the amount, limit and percentage as ready-made strings that the goal renderer
 * shows without further formatting.
 */
using System;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class GoalManagementCardModel:IModelCard
    {
        public GoalManagementCardModel(int order, DateTime date, string amountPercent, bool isFullAmountAccumulated, string goalUid, string amount, string limitAmount)
        {
            Order = order;
            Date = date;
            AmountPercent = amountPercent;
            IsFullAmountAccumulated = isFullAmountAccumulated;
            GoalUid = goalUid;
            Amount = amount;
            LimitAmount = limitAmount;
        }

        /// <summary>
        /// Order and Date stay settable after construction; every other property is fixed by the
        /// constructor.
        /// </summary>
        public int Order { get; set; }

        public DateTime Date { get; set; }

        public string AmountPercent { get; private set; }

        public bool IsFullAmountAccumulated { get; private set; }

        public string GoalUid { get; private set; }

        public string Amount { get; private set; }

        public string LimitAmount { get; private set; }
    }
}
