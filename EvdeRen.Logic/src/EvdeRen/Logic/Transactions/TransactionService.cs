/*
 * Wraps the transaction repository for reads and writes. Every write keeps category totals in step
 * through the amount manager, but only for complete transactions, with DestinationUidVer2 used as
 * the destination. Totals are reversed by applying negated amounts from the stored state. Creating
 * a virtual transaction removes the cash-flow entry for its date, and fixing default amounts
 * clears the cash flow completely.
 */
namespace Evderen.Logic.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvdeRen.Data;
    using EvdeRen.Data.Transactions.Factories;
    using global::Logic.Categories;
    using global::Logic.CashFlow;
    using Evderen.Logic.Transactions.Interfaces;
    using Evderen.Services.CommonLogic.Common;
    using Evderen.Services.CommonLogic.Enums;
    using global::Services.CommonLogic.Common;

    public class TransactionService : ITransactionService
    {
        private readonly ITransactionRepository transactionRepository;

        private readonly IDateTimeService dateTimeService;

        private readonly ITransactionFactory transactionFactory;

        private readonly global::Logic.CashFlow.ICashFlowService cashFlowService;

        private readonly ICategoryAmountManager categoryAmountManager;

        public TransactionService(
            ITransactionRepository transactionRepository,
            IDateTimeService dateTimeService,
            ITransactionFactory transactionFactory,
            global::Logic.CashFlow.ICashFlowService cashFlowService,
            ICategoryAmountManager categoryAmountManager)
        {
            this.categoryAmountManager = categoryAmountManager;
            this.cashFlowService = cashFlowService;
            this.transactionFactory = transactionFactory;
            this.dateTimeService = dateTimeService;
            this.transactionRepository = transactionRepository;
        }

        public Transaction Get(string uid)
        {
            return this.transactionRepository.Get(uid);
        }

        public int GetTransactionsCountForCategory(string categoryUid)
        {
            return this.transactionRepository.GetTransactionsCountForCategory(categoryUid);
        }

        public bool Exists(string uid)
        {
            return this.transactionRepository.Exists(uid);
        }

        public IList<Transaction> GetAll(bool withDeleted = true)
        {
            return withDeleted ? this.transactionRepository.GetAll() : this.transactionRepository.GetAllExcludeDeleted();
        }

        /// <summary>
        /// Both bounds are cut to midnight before the query, and deleted rows are filtered out
        /// afterwards.
        /// </summary>
        public IList<Transaction> GetForPeriod(DateTime startDateInclude, DateTime endDateExclude, bool withVirtual = false)
        {
            return
                this.transactionRepository.GetForPeriod(startDateInclude.Date, endDateExclude.Date, withVirtual)
                    .Where(t => !t.Deleted)
                    .ToList();
        }

        public IList<Transaction> GetByTagUid(string tagUid)
        {
            return this.transactionRepository.GetByTagUid(tagUid);
        }

        public IList<Transaction> GetForCategory(string categoryUid)
        {
            // DateTime.MinValue and MaxValue make the range cover every date.
            return this.GetForCategories(new[] { categoryUid }, DateTime.MinValue.Date, DateTime.MaxValue.Date);
        }

        public IList<Transaction> GetForCategory(string categoryUid, DateTime startDate, DateTime endDate)
        {
            return this.GetForCategories(new[] { categoryUid }, startDate, endDate);
        }

        public IList<Transaction> GetForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate)
        {
            return this.transactionRepository.GetForCategories(categoryUids, startDate, endDate);
        }

        public IList<Transaction> GetForFeed(IEnumerable<string> categoryUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames, DateTime startDateTimeInclude, DateTime endDateTimeEnclude)
        {
            return this.transactionRepository.GetForFeed(categoryUids, accountUids, tagNames, startDateTimeInclude, endDateTimeEnclude);
        }

        public IList<Transaction> GetForPeriodAccountSpendings(
                                       DateTime startDateTimeInclude,
                                       DateTime endDateTimeInclude,
                                       string categoryUid)
        {
            return this.transactionRepository.GetForPeriodAccountSpendings(startDateTimeInclude, endDateTimeInclude, categoryUid);
        }

        public IList<Transaction> GetForPeriodAccountIncomes(
                                       DateTime startDateTimeInclude,
                                       DateTime endDateTimeInclude,
                                       string categoryUid)
        {
            return this.transactionRepository.GetForPeriodAccountIncomes(startDateTimeInclude, endDateTimeInclude, categoryUid);
        }

        public IList<Transaction> GetDebtTransactions()
        {
            return this.transactionRepository.GetDebtTransactions();
        }

        /// <summary>
        /// Incomplete transactions are stored without touching the category totals, and they are
        /// counted later when Complete runs.
        /// </summary>
        public Transaction Insert(Transaction transaction)
        {
            this.transactionRepository.Insert(transaction);

            if (transaction.IsComplete.Value)
            {
                this.categoryAmountManager.UpdateCategoriesForTransaction(
                    transaction.SourceUid,
                    transaction.DestinationUidVer2,
                    transaction.SourceAmount,
                    transaction.DestinationAmount,
                    transaction.Date);
            }

            return transaction;
        }

        /// <summary>
        /// The cash-flow entry for the transaction's date is removed before the insert, and no
        /// category totals change.
        /// </summary>
        public Transaction CreateVirtual(string accountUid, decimal amount)
        {
            var transaction = this.transactionFactory.CreateVirtual(accountUid, amount);
            this.cashFlowService.Remove(transaction.Date);
            this.transactionRepository.Insert(transaction);
            return transaction;
        }

        /// <summary>
        /// The stored version is read before the overwrite so that its effect can be undone. With
        /// both versions complete, an edit from 100 to 120 removes 100 and adds 120, a net +20.
        /// Switching from complete to incomplete only removes the old amounts.
        /// </summary>
        public Transaction Update(Transaction newTransaction)
        {
            var oldTransaction = this.Get(newTransaction.Uid);
            newTransaction.Timestamp = this.dateTimeService.UtcNow.Ticks;
            this.transactionRepository.Update(newTransaction);

            if (oldTransaction.IsComplete.Value)
            {
                this.categoryAmountManager.UpdateCategoriesForTransaction(
                    oldTransaction.SourceUid,
                    oldTransaction.DestinationUidVer2,
                    -oldTransaction.SourceAmount,
                    -oldTransaction.DestinationAmount,
                    oldTransaction.Date);
            }

            if (newTransaction.IsComplete.Value)
            {
                this.categoryAmountManager.UpdateCategoriesForTransaction(
                    newTransaction.SourceUid,
                    newTransaction.DestinationUidVer2,
                    newTransaction.SourceAmount,
                    newTransaction.DestinationAmount,
                    newTransaction.Date);
            }

            return newTransaction;
        }

        /// <summary>
        /// A soft delete: the record stays with Deleted set, and a complete transaction's amounts
        /// are taken out of the totals.
        /// </summary>
        public void Delete(Transaction transaction)
        {
            transaction.Deleted = true;
            transaction.Timestamp = this.dateTimeService.UtcTicks;
            this.transactionRepository.Update(transaction);

            if (transaction.IsComplete.Value)
            {
                this.categoryAmountManager.UpdateCategoriesForTransaction(
                    transaction.SourceUid,
                    transaction.DestinationUidVer2,
                    -transaction.SourceAmount,
                    -transaction.DestinationAmount,
                    transaction.Date);
            }
        }

        public IList<Transaction> DeleteForCategory(string categoryId)
        {
            // The matching transactions are read before deletion so they can be returned, and this
            // method changes no category totals.
            var transactions = this.GetForCategories(
                                   new List<string> { categoryId },
                                   DateTime.MinValue,
                                   DateTime.MaxValue);

            this.transactionRepository.DeleteForCategory(categoryId);
            return transactions;
        }

        public void FixDefaultAmounts(decimal coef, string currencyId)
        {
            // The cash flow is cleared afterwards, since its stored values come from the amounts
            // that were just rescaled.
            this.transactionRepository.FixDefaultAmounts(coef, currencyId);
            this.cashFlowService.Clear();
        }

        public DateTime GetEarliestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            return this.transactionRepository.GetEarliestTransactionDate(categoryUids, tagNames, interval);
        }

        public DateTime GetLatestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            return this.transactionRepository.GetLatestTransactionDate(categoryUids, tagNames, interval);
        }

        public DateTime GetLatestTransactionDateNotInTheFuture(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            return this.transactionRepository.GetLatestTransactionDateNotInTheFuture(categoryUids, tagNames, interval);
        }

        public List<Transaction> GetForRepeating(string repeatingParentId)
        {
            return this.transactionRepository.GetForRepeating(repeatingParentId);
        }

        public bool HasOverdueTransactions()
        {
            return this.transactionRepository.HasOverdueTransactions();
        }

        // makes the transaction complete and changes its timestamp or time if it needs to.
        public bool Complete(Transaction transaction)
        {
            transaction.IsComplete = true;
            bool changedDateAndTime = false;

            // A future date is moved to today, keeping the hour and dropping the minutes. Example:
            // a transaction three days ahead at 14:30 becomes today at 14:00, and the method
            // returns true.
            if (transaction.Date.Date > this.dateTimeService.Now.Date)
            {
                transaction.Date = this.dateTimeService.Now.Date.AddHours(transaction.Date.Hour);
                changedDateAndTime = true;
            }

            transaction.Timestamp = this.dateTimeService.UtcTicks;
            this.transactionRepository.Update(transaction);

            // Totals are added with the date as it stands after any move to today.
            this.categoryAmountManager.UpdateCategoriesForTransaction(
                transaction.SourceUid,
                transaction.DestinationUidVer2,
                transaction.SourceAmount,
                transaction.DestinationAmount,
                transaction.Date);

            return changedDateAndTime;
        }

        public IEnumerable<Transaction> GetFutureTransactions()
        {
            return this.transactionRepository.GetFutureTransactions();
        }
    }
}
