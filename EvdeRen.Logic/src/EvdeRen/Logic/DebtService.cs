/*
 * Keeps the links between debt transactions and the transactions that pay them off, stored through
 * the debt-payment repository. Each link pairs a payment transaction uid with a debt transaction
 * uid, and most lookups are keyed by the payment uid. PayOffDebt creates and inserts a payment
 * transaction and then records its link. The query methods walk these links to total repayments,
 * decide whether a debt is closed, and drop payment transactions from history lists and period
 * totals. The Remove methods delete only links, never the transactions themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.Factories;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions;
using Evderen.Services.CommonLogic;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Logic.Transactions.Interfaces;
using Logic.EventBus;
using Evderen.Services.CommonLogic.Common;

namespace EvdeRen.Logic
{
	public class DebtService : IDebtService
	{
		private readonly Evderen.Logic.Transactions.Interfaces.ITransactionService transactionService;
		private readonly IDebtPaymentRepository debtPaymentRepository;
		private readonly ICategoryService categoryService;
		private readonly IDebtTransactionFactory debtTransactionFactory;
		private readonly ITransactionAmountValidator transactionAmountValidator;
		private readonly EvdeRen.Logic.Services.ICurrencyService currencyService;
		private readonly ITransactionFactory transactionFactory;
		private readonly ITransactionTypeResolver typeResolver;
		private readonly IEventBus eventBus;
		private readonly ISettingsService settingsService;

		public DebtService(
			Evderen.Logic.Transactions.Interfaces.ITransactionService transactionService, 
			IDebtPaymentRepository debtPaymentRepository, 
			ICategoryService categoryService, 
			IDebtTransactionFactory debtTransactionFactory, 
			ITransactionAmountValidator transactionAmountValidator, 
			EvdeRen.Logic.Services.ICurrencyService currencyService, 
			ITransactionFactory transactionFactory, 
			ITransactionTypeResolver typeResolver, 
			IEventBus eventBus, 
			ISettingsService settingsService)
		{
            this.settingsService = settingsService;
            this.eventBus = eventBus;
			this.typeResolver = typeResolver;
			this.transactionFactory = transactionFactory;
			this.currencyService = currencyService;
			this.transactionAmountValidator = transactionAmountValidator;
			this.debtTransactionFactory = debtTransactionFactory;
			this.categoryService = categoryService;
			this.debtPaymentRepository = debtPaymentRepository;
			this.transactionService = transactionService;
		}

		/// <summary>
		/// Returns null and creates nothing if the validator rejects either amount string; the
		/// validator reports the reason through errorCallback. The new transaction is dated now and
		/// copies the debtor, deadline and note from the debt being paid.
		/// </summary>
		public Transaction PayOffDebt(Category source, Category destination, string sourceAmount, string destinationAmount, Transaction debtTransaction, Action<string> errorCallback = null)
		{
			// Item1 tells whether both amounts are valid, and Item2 and Item3 hold the parsed
			// source and destination values.
			Tuple<bool, decimal, decimal> checkResult = this.transactionAmountValidator.CheckTransaction(sourceAmount, destinationAmount, errorCallback);

			if (!checkResult.Item1)
			{
				return null;
			}

			decimal sourceAmountValue = checkResult.Item2;
			decimal destinationAmountValue = checkResult.Item3;

			decimal defaultAmount = this.currencyService.DefaultAmountForTransaction(sourceAmountValue, source.CurrencyId, destinationAmountValue, destination.CurrencyId);

			// Passes false, so the type is resolved from the two category types rather than the
			// virtual branch.
			TransactionType transactionType = this.typeResolver.Resolve(source, destination, false);

			Transaction transaction = this.transactionFactory.Create(
				source.Uid, destination.Uid, sourceAmountValue, destinationAmountValue, defaultAmount, DateTime.Now, transactionType,
				debtTransaction.DebtorCreditor, debtTransaction.DebtDeadLine, debtTransaction.Note);
			Transaction result = this.transactionService.Insert(transaction);

			// The link is written only after the insert succeeds, so a failed insert leaves no
			// link pointing at a missing transaction.
			if (result == null)
			{
				return null;
			}
			
			var debtPayment = this.debtTransactionFactory.Create(result.Uid, debtTransaction.Uid);
			this.debtPaymentRepository.Insert(debtPayment);

			// Copies the payment date from the new transaction back onto the debt and saves it.
			debtTransaction.DebtPaymentDate = result.DebtPaymentDate;
			this.transactionService.Update(debtTransaction);

            // Marks local data as unsynchronized and refreshes the main screen, after both the
            // insert and the debt update have been made.
            this.settingsService.AllChangesSynchronized = false;
            this.eventBus.UpdateMainScreen();

			return result;
		}

		/// <summary>
		/// A payment uid that already has a link is skipped, so calling this again with the same
		/// list adds no duplicate links.
		/// </summary>
		public void CreateDebtPayments(IList<string> debtPaymentTransactionUids, string debtTransactionUid)
		{
			foreach (var transactionUid in debtPaymentTransactionUids)
			{
				if (this.debtPaymentRepository.Exists(transactionUid))
				{
					continue;
				}

				var debtPayment = this.debtTransactionFactory.Create(transactionUid, debtTransactionUid);
				this.debtPaymentRepository.Insert(debtPayment);
			}
		}

		public IEnumerable<string> GetDebtPaymentTransactionUids(string debtTransactionUid)
		{
			var debts = this.debtPaymentRepository.GetByDebtTransactionUid(debtTransactionUid);
			var debtUids = debts.Select(payment => payment.DebtPaymentTransactionUid);

			return debtUids ?? new List<string>();
		}

		public string GetDebtTransactionUid(string debtPaymentTransactionUid)
		{
			var payment = this.debtPaymentRepository.Get(debtPaymentTransactionUid);

			return payment == null ? null : payment.DebtTransactionUid;
		}

		/// <summary>
		/// Sums repayments for a debt. If the debt's destination is PersonalExpense, each payment's
		/// SourceAmount is used; otherwise its DestinationAmount is used.
		/// </summary>
		public decimal GetPaymentAmount(string transactionUid)
		{
			Transaction transaction = this.transactionService.Get(transactionUid);
			return GetPaymentAmount(transaction);
		}

		private decimal GetPaymentAmount(Transaction debtTransaction)
		{
			IList<DebtPayment> paymentUidsComponent = this.debtPaymentRepository.GetByDebtTransactionUid(debtTransaction.Uid);
			decimal result = 0;
			var debtTransactionType = this.categoryService.Get(debtTransaction.DestinationUidVer2).CategoryType;
			// Iterates over an array copy, so links can be deleted from the repository inside the
			// loop.
			foreach (DebtPayment payment in paymentUidsComponent.ToArray())
			{
				Transaction componentTransaction = this.transactionService.Get(payment.DebtPaymentTransactionUid);
				// A link whose payment transaction no longer exists is deleted on the fly and adds
				// nothing to the total.
				if (componentTransaction == null)
				{
					this.debtPaymentRepository.Delete(payment);
					continue;
				}

				result += debtTransactionType == CategoryType.PersonalExpense ?
							componentTransaction.SourceAmount :
							componentTransaction.DestinationAmount;
			}

			return result;
		}

		/// <summary>
		/// Closed means repayments reach the debt's own amount. Example: the destination is
		/// PersonalExpense with DestinationAmount 100, and two payments have source amounts 60 and
		/// 40; 100 &gt;= 100, so the debt is closed. Overpayment also counts as closed.
		/// </summary>
		public bool IsDebtClosed(string transactionUid)
		{
			Transaction debtTransaction = this.transactionService.Get(transactionUid);
			var type = this.categoryService.Get(debtTransaction.DestinationUidVer2).CategoryType;
			decimal paymentAmount = GetPaymentAmount(debtTransaction);
			decimal targetDebtAmount = type == CategoryType.PersonalExpense
				? debtTransaction.DestinationAmount
				: debtTransaction.SourceAmount;

			return paymentAmount >= targetDebtAmount;
		}

		public bool IsDebtPayment(string transactionUid)
		{
			DebtPayment debtTransaction = this.debtPaymentRepository.Get(transactionUid);
			return debtTransaction != null;
		}

		public bool IsDebt(string sourceUid, string destUid)
		{
			var sourceType = this.categoryService.Get(sourceUid).CategoryType;
			var destType = this.categoryService.Get(destUid).CategoryType;
			return sourceType == CategoryType.PersonalExpense || destType == CategoryType.PersonalExpense;
		}

		/// <summary>
		/// Union removes duplicates. The private Remove looks links up by payment uid, so the debt
		/// uid itself is unlinked only if it is also recorded as a payment.
		/// </summary>
		public void Remove(string transactionUid)
		{
			var uids = new List<string> { transactionUid }.Union(GetDebtPaymentTransactionUids(transactionUid));
			Remove(uids);
		}

		/// <summary>
		/// Unlike Remove(string), this never touches a link stored under the debt uid itself.
		/// </summary>
		public void RemoveForTransaction(string transactionUid)
		{
			var uids = GetDebtPaymentTransactionUids(transactionUid);
			Remove(uids);
		}

		public void DeletePaymentsForTransactions(IEnumerable<string> transactionsUids)
		{
			foreach (var uid in transactionsUids)
			{
				// Remove(uid) deletes this payment's own link, plus the links of any payments
				// recorded against uid as a debt.
				if (IsDebtPayment(uid))
				{
					Remove(uid);
				}
			}
		}

		private void Remove(IEnumerable<string> uidsToDelete)
		{
			foreach (var uid in uidsToDelete)
			{
				var uidToDelete = this.debtPaymentRepository.Get(uid);

				// Uids with no link are skipped, so unlinked or already-removed uids are ignored.
				if (uidToDelete == null)
				{
					continue;
				}

				this.debtPaymentRepository.Delete(uidToDelete);
			}
		}

		/// <summary>
		/// Removes a history entry only when it touches a PersonalExpense category, is linked as a
		/// payment, and its debt has forCategory as source or destination. It loops over a copy so
		/// it can remove from the list it was given.
		/// </summary>
		public void ExcludeDebtPaymentTransactions(IList<TransactionHistory> transactionHistoryList, string forCategory)
		{
			foreach (var transaction in transactionHistoryList.ToList())
			{
				if (transaction == null)
				{
					continue;
				}

				if (IsDebtTransaction(transaction.Transaction.SourceUid, transaction.Transaction.DestinationUidVer2))
				{
					var uid = transaction.Transaction.Uid;
					var debt = this.debtPaymentRepository.Get(uid);
					if (debt != null)
					{
						var debtTransaction = this.transactionService.Get(debt.DebtTransactionUid);

						// If the linked debt transaction no longer exists, the entry is kept.
						if (debtTransaction == null)
						{
							continue;
						}

						if (debtTransaction.SourceUid == forCategory || debtTransaction.DestinationUidVer2 == forCategory)
						{
							transactionHistoryList.Remove(transaction);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false when either category cannot be found, so such entries stay in the history
		/// list.
		/// </summary>
		private bool IsDebtTransaction(string sourceCatUid, string destCatUid)
		{
			Category sourceCategory = this.categoryService.Get(sourceCatUid);
			Category destCategory = this.categoryService.Get(destCatUid);
			if (sourceCategory == null || destCategory == null)
			{
				return false;
			}

			return sourceCategory.CategoryType == CategoryType.PersonalExpense ||
					destCategory.CategoryType == CategoryType.PersonalExpense;
		}

		/// <summary>
		/// Drops every transaction that is linked as a payment, whatever its categories.
		/// </summary>
		private void ExcludeDebtPaymentTransactions(ICollection<Transaction> transactionList)
		{
			foreach (var transaction in transactionList.ToList())
			{
				var uid = transaction.Uid;
				var debt = this.debtPaymentRepository.Get(uid);
				if (debt != null)
				{
					transactionList.Remove(transaction);
				}
			}
		}

		/// <summary>
		/// The filter is deferred. Each enumeration of the result runs the closed and payment
		/// checks again, and these go back to the services for every debt.
		/// </summary>
		public IEnumerable<Transaction> GetOpenedDebtTransactions()
		{
			var trans = this.transactionService.GetDebtTransactions();
			var openedDebts =
				trans.Where(t => !IsDebtClosed(t.Uid) && !IsDebtPayment(t.Uid));

			return openedDebts;
		}

		/// <summary>
		/// Payment transactions are removed from the period first. Repayments linked to the
		/// remaining transactions are then subtracted by destination amount, and the result is
		/// floored at zero. Example: source amounts total 300, including a debt that has been
		/// repaid 40, giving 260; if repayments exceeded the total, the result would be 0.
		/// </summary>
		public decimal GetForPeriodAccountSpendings(DateTime startDateTimeInclude, DateTime endDateTimeInclude, string categoryUid)
		{
			IList<Transaction> transactions = this.transactionService.GetForPeriodAccountSpendings(startDateTimeInclude, endDateTimeInclude, categoryUid);
			ExcludeDebtPaymentTransactions(transactions);

			IEnumerable<Transaction> debtPayments = GetPaymentTransactions(transactions);

			decimal result = transactions.Sum(transaction => transaction.SourceAmount) - debtPayments.Sum(transaction => transaction.DestinationAmount);
			return result < 0 ? 0 : result;
		}

		/// <summary>
		/// Mirror of the spendings total: destination amounts are summed and repayment source
		/// amounts are subtracted, again floored at zero.
		/// </summary>
		public decimal GetForPeriodAccountIncomes(DateTime startDateTimeInclude, DateTime endDateTimeInclude, string categoryUid)
		{
			IList<Transaction> transactions = this.transactionService.GetForPeriodAccountIncomes(startDateTimeInclude, endDateTimeInclude, categoryUid);
			ExcludeDebtPaymentTransactions(transactions);

			IEnumerable<Transaction> debtPayments = GetPaymentTransactions(transactions);

			decimal result = transactions.Sum(transaction => transaction.DestinationAmount) - debtPayments.Sum(transaction => transaction.SourceAmount);
			return result < 0 ? 0 : result;
		}

		/// <summary>
		/// Collects the payment transactions linked to each given transaction. Links whose
		/// transaction no longer exists are dropped from the result but, unlike in
		/// GetPaymentAmount, are left in the repository.
		/// </summary>
		private IEnumerable<Transaction> GetPaymentTransactions(IEnumerable<Transaction> debtTransactions)
		{
			var debtPayments = new List<DebtPayment>();

			foreach (Transaction debtTransaction in debtTransactions)
			{
				debtPayments.AddRange(this.debtPaymentRepository.GetByDebtTransactionUid(debtTransaction.Uid));
			}

			var debtPaymentTransactions = new List<Transaction>();
			foreach (DebtPayment debtPayment in debtPayments)
			{
				debtPaymentTransactions.Add(this.transactionService.Get(debtPayment.DebtPaymentTransactionUid));
			}

			debtPaymentTransactions.RemoveAll(t => t == null);

			return debtPaymentTransactions;
		}
	}
}
