/*
 * Holds a day's summary row: a preformatted change amount with its colour, and a delegate that
 * produces the formatted balance for a date asynchronously. Keeping the balance as a delegate lets
 * it be computed only when awaited.
 */
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class TransactionCardSummaryModel : IModelCard
    {
        public TransactionCardSummaryModel(DateTime date,
            Func<DateTime, Task<string>> getFormattedBalanceDelegate,
            string formattedChange,
            Color amountSummaryColor,
            int order)
        {
            Date = date;
            // The formattedChange argument is exposed as FormattedSummary.
            FormattedSummary = formattedChange;
            SummaryColor = amountSummaryColor;
            GetFormattedBalanceDelegate = getFormattedBalanceDelegate;
            Order = order;
        }

        public DateTime Date { get; private set; }
        public Func<DateTime, Task<string>> GetFormattedBalanceDelegate { get; private set; }
        public string FormattedSummary { get; private set; }
        public Color SummaryColor { get; private set; }
        public int Order { get; private set; }
    }
}
