/*
 * One day of transactions for the feed: entries, net change and its text, flags for hidden balance
 * and incomplete transactions, and delegates that produce the formatted balance for a date on
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvdeRen.Data;

namespace Logic.Feed.Cards
{
	public class TransactionsCard : ICard
	{
		public TransactionsCard ()
		{
		}

		public DateTime Date { get; set; }
		public IList<TransactionHistory> HistoryList { get; set; }
		public decimal Change { get; set; }
		public string FormattedChange { get; set; }
		public bool BalanceHidden { get; set; }
		public bool HasIncompleteTransactions { get; set; }

		public Func<DateTime, Task<string>> GetFormattedBalanceDelegate{ get; set; }
		public Func<DateTime, string> GetFormattedBalanceSynchronouslyDelegate{ get; set; }
	}
}
