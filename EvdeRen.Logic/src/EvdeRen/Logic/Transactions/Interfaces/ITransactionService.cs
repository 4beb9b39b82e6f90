/*
 * Declares the transaction store. It covers insert, update, delete and completion, plus queries by
 * uid, tag, category, account, period, repeating parent, debt or future status, and earliest or
 * latest dates for a category, tag and interval filter. The date parameter names mark which ends
 * of a range are inclusive, and callers must keep to them.
 */
namespace Evderen.Logic.Transactions.Interfaces
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Common;

    public interface ITransactionService
    {
        /// <summary>
        /// Virtual transactions are made from only an account uid and an amount. GetForPeriod has a
        /// withVirtual flag for them, which defaults to false.
        /// </summary>
        Transaction CreateVirtual(string accountUid, decimal amount);

        Transaction Insert(Transaction transaction);

        Transaction Get(string uid);

        /// <summary>
        /// withDeleted defaults to true here, the reverse of the default on ICategoryUiController's
        /// type-filtered Get.
        /// </summary>
        IList<Transaction> GetAll(bool withDeleted = true);

        IList<Transaction> GetByTagUid(string tagUid);

        /// <summary>
        /// The start is inclusive and the end exclusive. Two back-to-back periods sharing a
        /// boundary therefore never both hold a transaction stamped exactly at that boundary.
        /// </summary>
        IList<Transaction> GetForPeriod(DateTime startDateInclude, DateTime endDateExclude,
            bool withVirtual = false);

        IList<Transaction> GetForCategory(string categoryUid);

        IList<Transaction> GetForCategory(string categoryUid, DateTime startDate, DateTime endDate);

        IList<Transaction> GetForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate);

        IList<Transaction> GetForFeed(IEnumerable<string> categoryUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateTime startDateTimeInclude, DateTime endDateTimeEnclude);

        IList<Transaction> GetDebtTransactions();

        /// <summary>
        /// Both ends are named inclusive here, unlike GetForPeriod.
        /// </summary>
        IList<Transaction> GetForPeriodAccountSpendings(DateTime startDateTimeInclude, DateTime endDateTimeInclude,
            string categoryUid);

        IList<Transaction> GetForPeriodAccountIncomes(DateTime startDateTimeInclude, DateTime endDateTimeInclude,
            string categoryUid);

        bool Exists(string uid);

        Transaction Update(Transaction newTransaction);

        void Delete(Transaction transaction);

        /// <summary>
        /// Returns a list of transactions, matching the list that
        /// ICategoryAmountManager.UpdateDeletedCategories accepts alongside the deleted category.
        /// </summary>
        IList<Transaction> DeleteForCategory(string categoryId);

        void FixDefaultAmounts(decimal coef, string currencyId);

        int GetTransactionsCountForCategory(string categoryUid);

        /// <summary>
        /// These three date queries share the same category, tag and interval filter. The third one
        /// is limited to dates not in the future.
        /// </summary>
        DateTime GetEarliestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, 
            DateInterval interval);

        DateTime GetLatestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, 
            DateInterval interval);

        DateTime GetLatestTransactionDateNotInTheFuture(IEnumerable<string> categoryUids, IEnumerable<string> tagNames,
            DateInterval interval);

        List<Transaction> GetForRepeating(string repeatingParentId);

        bool HasOverdueTransactions();

        /// <summary>
        /// Mark transaction as completed and return if it does overlap interval.
        /// </summary>
        bool Complete(Transaction transaction);

        IEnumerable<Transaction> GetFutureTransactions();
    }
}
