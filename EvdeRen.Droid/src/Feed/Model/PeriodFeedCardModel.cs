/*
 * Feed card model summarising a budget period. It holds the current balance, forecasted and
 * current expenses, the total and remaining expense budget, the income budget and the date
 * interval covered, plus the card's date and ordering value.
 */
using System;
using Evderen.Services.CommonLogic.Common;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class PeriodFeedCardModel : IModelCard
    {
        public PeriodFeedCardModel(DateTime date, decimal currentBalance, decimal forecastedExpenses, decimal totalExpensesBudget, decimal currentSpendings, decimal restExpenseBudget, decimal incomeBudget, DateInterval interval, int order)
        {
            Date = date;
            CurrentBalance = currentBalance;
            ForecastedExpenses = forecastedExpenses;
            TotalExpensesBudget = totalExpensesBudget;
            CurrentSpendings = currentSpendings;
            RestExpenseBudget = restExpenseBudget;
            IncomeBudget = incomeBudget;
            Interval = interval;
            Order = order;
        }

        public DateTime Date { get; set; }

        public decimal CurrentBalance { get; set; }

        public decimal ForecastedExpenses { get; set; }

        public decimal TotalExpensesBudget { get; set; }

        public decimal CurrentSpendings { get; set; }

        public decimal RestExpenseBudget { get; set; }

        public decimal IncomeBudget { get; set; }

        public DateInterval Interval { get; set; }

        /// <summary>
        /// Order is the only property fixed at construction; all figures, the date and the interval
        /// can be reassigned later.
        /// </summary>
        public int Order { get; private set; }
    }
}
