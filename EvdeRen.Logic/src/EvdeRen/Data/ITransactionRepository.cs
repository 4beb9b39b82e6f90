/*
 * Declares the queries and writes performed on transactions: single lookups, and lists of all rows
 * or of those filtered by period, category, tag, account, debt or repeat. It also covers change
 * lists since a timestamp, earliest and latest dates, counts, and bulk edits. DateInterval comes
 * from the common logic library.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;

namespace EvdeRen.Data
{
    public interface ITransactionRepository
    {
        bool Exists(string uid);

        Transaction Get(string uid);

        IList<Transaction> GetAll();

        IList<Transaction> GetAllExcludeDeleted();

        void Insert(Transaction transaction);

        void Update(Transaction transaction);

        void DeleteForCategory(string categoryUid);

        void Clear();

        IList<Transaction> GetByTagUid(string tagUid);

        IList<Transaction> GetDebtTransactions();

        List<Transaction> GetForRepeating(string repeatingParentId);

        /// <summary>
        /// The parameter names give the bounds: the start date is included and the end date is left
        /// out, so a month is asked for as its first day up to the next month's first day.
        /// </summary>
        IList<Transaction> GetForPeriod(DateTime startDateInclude, DateTime endDateExclude, bool withVirtual);

        IList<Transaction> GetForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate);

        IList<Transaction> GetVirtualForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate);

        IList<Transaction> GetForFeed(IEnumerable<string> categoryUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateTime startDateInclude, DateTime endDateExclude);

        /// <summary>
        /// Here both ends are included, unlike GetForPeriod and GetForFeed.
        /// </summary>
        IList<Transaction> GetForPeriodAccountIncomes(DateTime startDateInclude, DateTime endDateInclude, string accountUid);

        IList<Transaction> GetForPeriodAccountSpendings(DateTime startDateInclude, DateTime endDateInclude, string accountUid);

        IEnumerable<Transaction> GetFutureTransactions();

        IEnumerable<Transaction> GetUpdates(long timestamp);

        DateTime GetEarliestTransactionDate();

        DateTime GetEarliestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval);

        DateTime GetLatestTransactionDate();

        DateTime GetLatestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval);

        /// <summary>
        /// A variant of GetLatestTransactionDate that, by its name, leaves out dates after the
        /// present moment.
        /// </summary>
        DateTime GetLatestTransactionDateNotInTheFuture(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval);

        int GetTransactionsCountForCategory(string categoryUid);

        bool HasOverdueTransactions();

        void FixDefaultAmounts(decimal rate, string currencyId);

        void RedirectToParent(string subcategoryUid);

        void RemoveRecurrenceFor(string recurringUid);

        IEnumerable<DateTime> AllOperationDays { get; }

        IEnumerable<DateTime> LastSevenOperationDays { get; }

        DateTime LastOperationDay { get; }
    }
}
