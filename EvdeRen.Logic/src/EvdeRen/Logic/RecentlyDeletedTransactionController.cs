/*
 * Keeps in-memory copies of deleted transactions so they can be put back. Add looks a transaction
 * up, marks it Deleted and files it in one of two stores. Debt payments go into a dictionary keyed
 * to the uid of their debt, and all other transactions go into a list. Deleting a debt also files
 * each of its payments against it. Get lists what can be restored for a category and date range.
 * Restore inserts a rebuilt copy, re-creates the payments through the debt service and raises the
 * main-screen update. Nothing is kept after RemoveAll or beyond this object's lifetime.
 */
namespace EvdeRen.Logic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EvdeRen.Data;
	using EvdeRen.Data.Repositories;
	using EvdeRen.Data.Transactions.Factories;
	using EvdeRen.Logic.Categories;
	using Evderen.Logic.Transactions.Interfaces;
	using global::Logic.EventBus;

	public class RecentlyDeletedTransactionController : IRecentlyDeletedTransactionController
	{
		private readonly ITransactionController transactionController;

		private readonly IDebtService debtTransactionService;	

		private readonly ICategoryUiController categoryController;

		private readonly ITransactionService transactionService;

		private readonly ITransactionFactory transactionFactory;

		private readonly IEventBus eventBus;

		public RecentlyDeletedTransactionController(
			ICategoryUiController categoryController,
			ITransactionController transactionController,
			IDebtService debtTransactionService,
			ITransactionService transactionService,
			ITransactionFactory transactionFactory,
			IEventBus eventBus)
		{
			this.eventBus = eventBus;
			this.transactionFactory = transactionFactory;
			this.transactionService = transactionService;
			this.categoryController = categoryController;
			this.debtTransactionService = debtTransactionService;
			this.transactionController = transactionController;
		}

		/// <summary>
		/// Deleted transactions that are not debt payments, in the order they were added.
		/// </summary>
		private readonly List<Transaction> _deletedTransactions = new List<Transaction>();

		/// <summary>
		/// Maps each deleted payment to the uid of the debt transaction it paid off; lookups by the
		/// payment's own uid scan the Keys.
		/// </summary>
		private readonly Dictionary<Transaction, string> _deletedDebtPaymentsTransactions = new Dictionary<Transaction, string>();

		/// <summary>
		/// A uid the debt service reports as a payment goes straight to the payment store, and
		/// anything else, a debt included, goes through AddToDeleted.
		/// </summary>
		public void Add(string transactionUid)
		{
			if (debtTransactionService.IsDebtPayment(transactionUid))
			{
				var debtTransactionUid = debtTransactionService.GetDebtTransactionUid(transactionUid);
				AddToDeletedPayments(transactionUid, debtTransactionUid);
			}
			else
			{
				AddToDeleted(transactionUid);
			}
		}

		private void AddToDeletedPayments(string paymentTransactionUid, string debtTransactionUid)
		{
			var transaction = transactionController.Get(paymentTransactionUid);

			// An unknown uid is ignored, so nothing can later be restored for it.
			if (transaction == null) return;

			transaction.Deleted = true;
			// Dictionary.Add throws if an equal key is already stored.
			_deletedDebtPaymentsTransactions.Add(transaction, debtTransactionUid);
		}

		private void AddToDeleted(string transactionUid)
		{
			var transaction = transactionController.Get(transactionUid);

			if (transaction == null) return;

			transaction.Deleted = true;
			_deletedTransactions.Add(transaction);
			// The payment uids are copied into a list on the transaction before filing, so every
			// payment is recorded against this transaction's Uid.
			transaction.DebtPaymentTransactionIds = debtTransactionService.GetDebtPaymentTransactionUids(transactionUid).ToList();

			foreach (var paymentUid in transaction.DebtPaymentTransactionIds)
			{
				AddToDeletedPayments(paymentUid, transaction.Uid);
			}
		}

		/// <summary>
		/// With forFeed only ordinary deletions are returned. Otherwise, payments are added only
		/// when their debt is not already in the result, because restoring that debt brings them
		/// back too. Example: debt D and its payment P are both deleted in category C, so the list
		/// shows D alone; if only P was deleted, P is shown.
		/// </summary>
		public IEnumerable<Transaction> Get(string categoryUid, DateTime fromDate, DateTime toDate, bool forFeed)
		{
			var transactionsToRestore = 
				_deletedTransactions.Where(transaction => IsNeedToShow(transaction, categoryUid, fromDate, toDate));

			if (forFeed)
			{
				return transactionsToRestore;
			}

			// transactionsToRestore is a lazy query, so it is re-run for each pair tested here.
			var separateTransactions = _deletedDebtPaymentsTransactions
				.Where(pair => !transactionsToRestore.Any(t => t.Uid == pair.Value))
				.Where(pair => IsNeedToShow(pair.Key, categoryUid, fromDate, toDate))
				.Select(pair => pair.Key);

			return transactionsToRestore.Union(separateTransactions);
		}

		private bool IsNeedToShow(Transaction transaction, string categoryUid, DateTime fromDate, DateTime toDate)
		{
			// Matches when the category is on either side; the date range includes fromDate but
			// excludes toDate.
			return (transaction.SourceUid == categoryUid || transaction.DestinationUidVer2 == categoryUid)
			       && transaction.Date >= fromDate && transaction.Date < toDate;
		}

		public void Restore(string transactionUid)
		{
			// The payment store is checked first; a uid found there never reaches the ordinary
			// path.
			if (!TryRestoreFromDeletedPayments(transactionUid))
			{
				var deletedTransaction = _deletedTransactions.FirstOrDefault(transaction => transaction.Uid == transactionUid);
				if (deletedTransaction == null) return;

				var newTransaction = transactionFactory.CreateRestored(deletedTransaction);
				newTransaction.Deleted = false;
				var insertedTransaction = transactionService.Insert(newTransaction);

				// ToArray takes a snapshot of the matches, because removing entries from the
				// dictionary while enumerating the lazy Where would throw.
				var deletedPayments = _deletedDebtPaymentsTransactions.Where(pair => pair.Value == deletedTransaction.Uid);
				foreach (var pair in deletedPayments.ToArray())
				{
					// Payments are tied to insertedTransaction, the newly stored debt, and not to
					// the deleted copy.
					CreateRestoredDebtPayment(pair.Key, insertedTransaction);
					_deletedDebtPaymentsTransactions.Remove(pair.Key);
				}

				_deletedTransactions.Remove(deletedTransaction);
				// Only this branch raises the update; the payment branch returns before it.
				eventBus.UpdateMainScreen();
			}
		}

		private bool TryRestoreFromDeletedPayments(string transactionUid)
		{
			var deletedPayment = _deletedDebtPaymentsTransactions.Keys.FirstOrDefault(transaction => transaction.Uid == transactionUid);
			if (deletedPayment == null) return false;

			// The debt is fetched by its stored uid when the restore happens.
			var transaction = transactionController.Get(_deletedDebtPaymentsTransactions[deletedPayment]);

			CreateRestoredDebtPayment(deletedPayment, transaction);
			_deletedDebtPaymentsTransactions.Remove(deletedPayment);

			return true;
		}

		private Transaction CreateRestoredDebtPayment(Transaction deletedDebtPaymentTransaction, Transaction debtTransaction)
		{
			var source = categoryController.Get(deletedDebtPaymentTransaction.SourceUid);
			var destination = categoryController.Get(deletedDebtPaymentTransaction.DestinationUidVer2);

			// PayOffDebt takes amounts as text, so both amounts are formatted with
			// Text.CurrentNumberFormat.
			return debtTransactionService.PayOffDebt(source, destination,
				deletedDebtPaymentTransaction.SourceAmount.ToString(Text.CurrentNumberFormat),
				deletedDebtPaymentTransaction.DestinationAmount.ToString(Text.CurrentNumberFormat), 
				debtTransaction);
		}

		/// <summary>
		/// After this, earlier deletions can no longer be restored.
		/// </summary>
		public void RemoveAll()
		{
			_deletedTransactions.Clear();
			_deletedDebtPaymentsTransactions.Clear();
		}
	}
}
