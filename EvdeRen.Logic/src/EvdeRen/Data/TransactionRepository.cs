/*
 * Reads and writes transaction rows through IDbManager. The SQL uses ? placeholders, and each
 * argument list must stay in the same order as the text. Shared Sql fragments filter out deleted,
 * virtual or incomplete rows. Date ranges are half-open, and inclusive end days are turned into
 * exclusive bounds through Sql.DayAfter. Bulk changes that sync must see stamp rows with the UTC
 * ticks from IDateTimeService, while today's boundaries come from its Now.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Repositories;
using Evderen.Services.CommonLogic.Common;
using Services.CommonLogic.Common;

namespace EvdeRen.Data
{
    // Transactions are deleted by marking them, so that sync can pass the deletion on; the queries leave
    // deleted ones out, except Get, GetAll and GetUpdates.
    public class TransactionRepository : Repository<Transaction>, ITransactionRepository
    {
        private const string Select = "SELECT * FROM [Transaction] WHERE ";
        private const string OrderByDate = " ORDER BY [Date]";

        private readonly IDateTimeService dateTimeService;

        public TransactionRepository(IDbManager dbManager, IDateTimeService dateTimeService) : base(dbManager)
        {
            this.dateTimeService = dateTimeService;
        }

        public IList<Transaction> GetAll()
        {
            return Query("SELECT * FROM [Transaction]" + OrderByDate);
        }

        public IList<Transaction> GetAllExcludeDeleted()
        {
            return Query(Select + Sql.NotDeleted + OrderByDate);
        }

        public void DeleteForCategory(string categoryUid)
        {
            // Only rows not yet deleted get the new timestamp, so GetUpdates picks up exactly this
            // deletion; the uid fills both placeholders of the OR.
            dbManager.ExecuteNonQuery("UPDATE [Transaction] SET [Deleted] = 1, [Timestamp] = ? WHERE " + Sql.NotDeleted
                + " AND ([SourceUid] = ? OR [DestinationUidVer2] = ?)", dateTimeService.UtcTicks, categoryUid, categoryUid);
        }

        public IList<Transaction> GetByTagUid(string tagUid)
        {
            // Both the line and the uid are wrapped in commas so only whole entries match. For the
            // line "t1,t12", uid t1 matches as ",t1,", while uid 1 does not match inside either
            // entry.
            return Query(Select + Sql.NotDeleted + " AND instr(',' || [TagLine] || ',', ?) > 0" + OrderByDate, "," + tagUid + ",");
        }

        public IList<Transaction> GetDebtTransactions()
        {
            return Query(Select + Sql.NotDeleted + " AND [DebtorCreditor] IS NOT NULL AND [DebtorCreditor] <> ''" + OrderByDate);
        }

        public List<Transaction> GetForRepeating(string repeatingParentId)
        {
            return Query(Select + Sql.NotDeleted + " AND [RepeatingParentId] = ?" + OrderByDate, repeatingParentId);
        }

        public IList<Transaction> GetForPeriod(DateTime startDateInclude, DateTime endDateExclude, bool withVirtual)
        {
            // Example: a January range passes January 1 and February 1. With withVirtual false,
            // virtual rows such as account starting balances are also dropped.
            return Query(Select + Sql.NotDeleted + (withVirtual ? string.Empty : " AND " + Sql.NotVirtual)
                + " AND [Date] >= ? AND [Date] < ?" + OrderByDate, startDateInclude, endDateExclude);
        }

        public IList<Transaction> GetForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate)
        {
            // Here the end day counts: the query uses Sql.DayAfter(endDate) as its exclusive
            // bound.
            return GetForCategories(categoryUids, startDate, endDate, Sql.NotVirtual);
        }

        public IList<Transaction> GetVirtualForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate)
        {
            // Same query as GetForCategories, but it returns only the virtual rows, such as
            // starting balances.
            return GetForCategories(categoryUids, startDate, endDate, "[Virtual] = 1");
        }

        public IList<Transaction> GetForFeed(IEnumerable<string> categoryUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateTime startDateInclude, DateTime endDateExclude)
        {
            // Arguments are added in the order their placeholders appear: category uids twice,
            // account uids twice, whatever Sql.HasTagNamed adds, then the two dates.
            var args = new List<object>();
            string sql = Select + Sql.NotDeleted + " AND " + Sql.NotVirtual + " AND " + OfCategories(categoryUids, args);
            if (accountUids != null && accountUids.Any())
            {
                // Accounts are ANDed with categories, so a row must touch both a chosen category
                // and a chosen account.
                sql += " AND " + OfCategories(accountUids, args);
            }

            if (tagNames != null && tagNames.Any())
            {
                sql += " AND " + Sql.HasTagNamed(tagNames, args);
            }

            args.Add(startDateInclude);
            args.Add(endDateExclude);
            return Query(sql + " AND [Date] >= ? AND [Date] < ?" + OrderByDate, args.ToArray());
        }

        public IList<Transaction> GetForPeriodAccountIncomes(DateTime startDateInclude, DateTime endDateInclude, string accountUid)
        {
            // Incomes are rows arriving in the account, matched on DestinationUidVer2.
            // endDateInclude becomes the exclusive bound Sql.DayAfter(endDateInclude).
            return Query(Select + Sql.NotDeleted + " AND " + Sql.NotVirtual + " AND [DestinationUidVer2] = ? AND [Date] >= ? AND [Date] < ?"
                + OrderByDate, accountUid, startDateInclude, Sql.DayAfter(endDateInclude));
        }

        public IList<Transaction> GetForPeriodAccountSpendings(DateTime startDateInclude, DateTime endDateInclude, string accountUid)
        {
            // Spendings are rows leaving the account, matched on SourceUid, with the same date
            // bounds as the incomes query.
            return Query(Select + Sql.NotDeleted + " AND " + Sql.NotVirtual + " AND [SourceUid] = ? AND [Date] >= ? AND [Date] < ?"
                + OrderByDate, accountUid, startDateInclude, Sql.DayAfter(endDateInclude));
        }

        // Planned transactions from today on.
        public IEnumerable<Transaction> GetFutureTransactions()
        {
            // Today starts at Now.Date, so a planned transaction dated earlier today still counts.
            // HasOverdueTransactions takes the rows dated before that point.
            return Query(Select + Sql.NotDeleted + " AND [IsComplete] = 0 AND [Date] >= ?" + OrderByDate, dateTimeService.Now.Date);
        }

        // Everything changed after the timestamp, deleted rows included.
        public IEnumerable<Transaction> GetUpdates(long timestamp)
        {
            return Query("SELECT * FROM [Transaction] WHERE [Timestamp] > ?" + OrderByDate, timestamp);
        }

        // The day of the earliest transaction (the daily bills and periods start at its beginning); today when there is none yet.
        public DateTime GetEarliestTransactionDate()
        {
            // A result of DateTime.MinValue is taken to mean there are no rows, and today is
            // returned instead.
            var date = dbManager.ExecuteScalar<DateTime>("SELECT MIN([Date]) FROM [Transaction] WHERE " + Sql.NotDeleted);
            return date == DateTime.MinValue ? dateTimeService.Now.Date : date.Date;
        }

        // The day of the earliest one: the feed's and statistics' periods start at a day's beginning.
        public DateTime GetEarliestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            return GetDate("MIN", categoryUids, tagNames, interval.StartDateInclude, interval.EndDateExclude).Date;
        }

        public DateTime GetLatestTransactionDate()
        {
            // Unlike the earliest date, the time of day is kept.
            return dbManager.ExecuteScalar<DateTime>("SELECT MAX([Date]) FROM [Transaction] WHERE " + Sql.NotDeleted);
        }

        public DateTime GetLatestTransactionDate(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            return GetDate("MAX", categoryUids, tagNames, interval.StartDateInclude, interval.EndDateExclude);
        }

        public DateTime GetLatestTransactionDateNotInTheFuture(IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateInterval interval)
        {
            // The search stops at whichever comes first, the interval's end or Sql.DayAfter(now).
            // Example: for March with today March 10, a planned transaction on March 20 is not the
            // result.
            var tomorrow = Sql.DayAfter(dateTimeService.Now);
            return GetDate("MAX", categoryUids, tagNames, interval.StartDateInclude, interval.EndDateExclude < tomorrow ? interval.EndDateExclude : tomorrow);
        }

        public int GetTransactionsCountForCategory(string categoryUid)
        {
            // A row counts once even when the category is both its source and its destination.
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [Transaction] WHERE " + Sql.NotDeleted
                + " AND ([SourceUid] = ? OR [DestinationUidVer2] = ?)", categoryUid, categoryUid);
        }

        // A planned transaction whose day has passed.
        public bool HasOverdueTransactions()
        {
            // Counts planned rows dated before today's Now.Date; one planned for later today is
            // not overdue.
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [Transaction] WHERE " + Sql.NotDeleted
                + " AND [IsComplete] = 0 AND [Date] < ?", dateTimeService.Now.Date) > 0;
        }

        // The default currency became currencyId: amounts kept in it are taken as they are, the rest are
        // converted at the rate.
        public void FixDefaultAmounts(decimal rate, string currencyId)
        {
            // Cases are tried in order, destination first. Example with rate 2 and new currency
            // EUR: a row into a EUR account takes its DestinationAmount, and one from a EUR
            // account takes its SourceAmount. Any other row has a DefaultAmount of 50 become 100.
            // Every row is updated, deleted ones included.
            dbManager.ExecuteNonQuery("UPDATE [Transaction] SET [DefaultAmount] = CASE "
                + "WHEN [DestinationUidVer2] IN (SELECT [Uid] FROM [Category] WHERE [CurrencyId] = ?) THEN [DestinationAmount] "
                + "WHEN [SourceUid] IN (SELECT [Uid] FROM [Category] WHERE [CurrencyId] = ?) THEN [SourceAmount] "
                + "ELSE [DefaultAmount] * ? END", currencyId, currencyId, rate);
        }

        // The transactions of a subcategory move to its parent.
        public void RedirectToParent(string subcategoryUid)
        {
            // The subquery takes the subcategory uid as its own argument, so each update passes
            // that uid twice around the timestamp, matching the placeholder order.
            const string Parent = "(SELECT [ParentUid] FROM [Category] WHERE [Uid] = ?)";
            // One timestamp serves both updates, so every moved row carries the same change time.
            long now = dateTimeService.UtcTicks;
            dbManager.ExecuteNonQuery("UPDATE [Transaction] SET [DestinationUidVer2] = " + Parent + ", [Timestamp] = ? WHERE [DestinationUidVer2] = ?",
                subcategoryUid, now, subcategoryUid);
            // A row whose two sides were both the subcategory is moved on each side, one side by
            // each update.
            dbManager.ExecuteNonQuery("UPDATE [Transaction] SET [SourceUid] = " + Parent + ", [Timestamp] = ? WHERE [SourceUid] = ?",
                subcategoryUid, now, subcategoryUid);
        }

        public void RemoveRecurrenceFor(string recurringUid)
        {
            // Only the link and its type are cleared; the rows stay and keep their timestamps.
            dbManager.ExecuteNonQuery("UPDATE [Transaction] SET [RecurringTransactionUId] = NULL, [RecurringType] = ? WHERE [RecurringTransactionUId] = ?",
                (int)RecurringType.None, recurringUid);
        }

        // The days with a completed transaction, latest first.
        public IEnumerable<DateTime> AllOperationDays
        {
            get
            {
                // Only the Date column is read. Each call scans every completed, non-virtual,
                // non-deleted row, and the time of day is cut off before repeats are dropped.
                return Query("SELECT [Date] FROM [Transaction] WHERE " + Sql.NotDeleted + " AND " + Sql.NotVirtual + " AND " + Sql.Complete
                    + " ORDER BY [Date] DESC").Select(transaction => transaction.Date.Date).Distinct().ToList();
            }
        }

        public IEnumerable<DateTime> LastSevenOperationDays
        {
            // Returns fewer than seven when fewer days exist, and it runs the full
            // AllOperationDays query on each call.
            get { return AllOperationDays.Take(7).ToList(); }
        }

        // DateTime.MinValue when nothing was done yet.
        public DateTime LastOperationDay
        {
            get { return AllOperationDays.FirstOrDefault(); }
        }

        private IList<Transaction> GetForCategories(IEnumerable<string> categoryUids, DateTime startDate, DateTime endDate, string kind)
        {
            var args = new List<object>();
            // kind is pasted in as raw SQL; callers pass only Sql.NotVirtual or "[Virtual] = 1".
            string sql = Select + Sql.NotDeleted + " AND " + kind + " AND " + OfCategories(categoryUids, args) + " AND [Date] >= ? AND [Date] < ?";
            args.Add(startDate);
            // The end day is included by using the following day as the exclusive bound.
            args.Add(Sql.DayAfter(endDate));
            return Query(sql + OrderByDate, args.ToArray());
        }

        private DateTime GetDate(string function, IEnumerable<string> categoryUids, IEnumerable<string> tagNames, DateTime startDateInclude,
            DateTime endDateExclude)
        {
            var args = new List<object>();
            // function is pasted in as raw text; callers pass only MIN or MAX.
            string sql = "SELECT " + function + "([Date]) FROM [Transaction] WHERE " + Sql.NotDeleted + " AND " + Sql.NotVirtual
                + " AND " + OfCategories(categoryUids, args);
            if (tagNames != null && tagNames.Any())
            {
                sql += " AND " + Sql.HasTagNamed(tagNames, args);
            }

            args.Add(startDateInclude);
            args.Add(endDateExclude);
            return dbManager.ExecuteScalar<DateTime>(sql + " AND [Date] >= ? AND [Date] < ?", args.ToArray());
        }

        private static string OfCategories(IEnumerable<string> categoryUids, List<object> args)
        {
            // Sql.In runs twice, once per column, so args gets the uids twice: for [a, b] it
            // receives a, b, a, b.
            return "([SourceUid] IN " + Sql.In(categoryUids, args) + " OR [DestinationUidVer2] IN " + Sql.In(categoryUids, args) + ")";
        }
    }
}
