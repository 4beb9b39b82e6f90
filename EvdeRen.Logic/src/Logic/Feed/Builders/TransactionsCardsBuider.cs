/*
 * Turns the transaction history for a filter and period into one card per calendar day. History is
 * first reduced to one entry per transaction Uid and then grouped by the date part of
 * Transaction.Date. Each group becomes a card with newest-first entries, a signed net change, an
 * incomplete flag and a delegate that fetches the day's balance only when called. The
 * balance-hidden flag is computed once per call and shared by every card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Logic.CashFlow;
using Logic.Feed.Cards;
using Logic.Statistics;


namespace Logic.Feed.Builders
{
	public class TransactionsCardsBuider : ITransactionsCardsBuider
	{
		public TransactionsCardsBuider (ITransactionHistoryService transactionHistoryService,
                                      ICashFlowService cashFlowService,
                                      ICurrencyService currencyService,
                                      ICategoryService categoryService)
		{
		    _transactionHistoryService = transactionHistoryService;
		    _categoryService = categoryService;
		    _cashFlowService = cashFlowService;
		    _currencyService = currencyService;

		}

      
      
		public IList<TransactionsCard> BuildCards (FeedFilter filter, DateInterval forPeriod)
		{
			IList<TransactionHistory> transactionHistoryList = _transactionHistoryService.GetHistoryForPeriod(filter, forPeriod);
			return GroupTransactionsToCards (filter, transactionHistoryList);
		}



		IList<TransactionsCard> GroupTransactionsToCards(FeedFilter filter, IEnumerable<TransactionHistory> transactionHistoryList)
		{
			IEnumerable<TransactionHistory> distinctTransactionHistoryList = Distinct (transactionHistoryList);
			// Cards follow the order in which each day first appears in the history list; no sort
			// by day is applied here.
			IEnumerable<IGrouping<DateTime, TransactionHistory>> group = distinctTransactionHistoryList.GroupBy (history => history.Transaction.Date.Date);
			bool hiddenBalance = BalanceHidden (filter);

			var cards = new List<TransactionsCard> ();
			foreach (IGrouping<DateTime, TransactionHistory> grouping in group) {
				var card = new TransactionsCard ();
				card.Date = grouping.Key;
				card.HistoryList = grouping.OrderByDescending (h => h.Transaction.Date).ToList ();
				// Deleted transactions never mark a card as incomplete, even if they are not
				// complete.
				card.HasIncompleteTransactions = grouping.Any (g => !g.Transaction.Deleted && !g.Transaction.IsComplete.Value);
				card.Change = GetChange (card.HistoryList);
				card.FormattedChange = _currencyService.FormatMoneyWithSign (card.Change, null);
				// Assigning a delegate instead of a value defers the cash-flow balance query until
				// the UI asks for it.
				card.GetFormattedBalanceDelegate = GetFormattedBalanceAsync;
				card.BalanceHidden = hiddenBalance;

				cards.Add (card);
			}

			return cards;
		}

		bool BalanceHidden(FeedFilter filter)
		{

			var categories = _categoryService.GetAll(true, false).Where(category => !category.DeletedWithTransactions).Where(category => !category.IsAccountType);
			// The balance is hidden when the filter does not cover every non-deleted, non-account
			// category, or when any tag is selected. For example, a filter with 9 of 10 such
			// categories hides it. Only counts are compared, not the identities of the categories.
			return (filter.CategoryUIds.Count () != categories.Count ()) || filter.TagNames.Any ();

		}


		/// <summary>
		/// Neutral, deleted and incomplete entries contribute 0. Positive entries add DefaultAmount
		/// and others subtract it. For example, +100 positive, 30 negative and 50 deleted gives 70.
		/// </summary>
		decimal GetChange(IEnumerable<TransactionHistory> transactionHistoryList)
		{
			return transactionHistoryList.Sum (value => {
				if (value.IsNeutral || value.Transaction.Deleted || !value.Transaction.IsComplete.Value) {
					return 0;
				}

				return value.IsPositive ? value.Transaction.DefaultAmount : -value.Transaction.DefaultAmount;
			});
		}

		/// <summary>
		/// When one transaction appears in several history entries, the positive entry is kept if
		/// present, otherwise the first one. This way each transaction is counted once in the
		/// card's change.
		/// </summary>
		IEnumerable<TransactionHistory> Distinct(IEnumerable<TransactionHistory> cards)
		{
			var groups = cards.GroupBy(h => new { h.Transaction.Uid });

			var distinctTransactions = new List<TransactionHistory>();

			foreach (var group in groups) 
			{
				//get positive or first if not
				var positive = group.FirstOrDefault (h => h.IsPositive);
				if (positive != null) 
				{
					distinctTransactions.Add (positive);
				} 
				else 
				{
					distinctTransactions.Add (group.FirstOrDefault ());
				}

			}

			return distinctTransactions;
		}


		async Task<string> GetFormattedBalanceAsync(DateTime date)
		{
			var balance = await _cashFlowService.GetBalanceAsync(date);

			// Dates after today, judged by DateTime.Now rather than the injected clock, show "-".
			// The balance is still fetched first.
			string formatted = (date > DateTime.Now.Date) ? "-" : _currencyService.FormatMoney(balance, null);

			return formatted;
		}

		readonly ITransactionHistoryService _transactionHistoryService;
		readonly ICategoryService _categoryService;
		readonly ICashFlowService _cashFlowService;
		readonly ICurrencyService _currencyService;
	}
}
