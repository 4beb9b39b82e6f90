/*
 * Sums completed transactions, with the filtering done in SQL. Flows builds one WHERE clause with
 * IN lists for source and destination uids and, when tag names are given, an EXISTS test over the
 * Tag table; InPeriod then appends the half-open date bounds and runs the query. Expenses and
 * Incomes only choose which list is the source: accounts pay into expenses, and incomes pay into
 * accounts. The public methods sum DefaultAmount in memory and wrap each result with its period
 * and, where the statistic is split, the category uid or tag name.
 */
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using Evderen.Services.CommonLogic.Common;

namespace Data.Statistics
{
    public class StatisticsRepository : IStatisticsRepository
    {
        private readonly IDbManager dbManager;

        public StatisticsRepository(IDbManager dbManager)
        {
            this.dbManager = dbManager;
        }

        public StatisticValueDBWrapper GetExpensesSum(IEnumerable<string> expenseUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateInterval period)
        {
            // When no transaction matches, the wrapped amount is 0.
            return Wrap(period, Expenses(expenseUids, accountUids, tagNames, period).Sum(transaction => transaction.DefaultAmount));
        }

        public StatisticValueDBWrapper GetIncomeSum(IEnumerable<string> incomeUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateInterval period)
        {
            return Wrap(period, Incomes(incomeUids, accountUids, tagNames, period).Sum(transaction => transaction.DefaultAmount));
        }

        public StatisticValueDBWrapper GetNetIncome(IEnumerable<string> incomeUids, IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period)
        {
            // Runs two separate queries. For example, incomes of 500 and expenses of 320 give 180,
            // and the result is negative when spending is higher.
            return Wrap(period, GetIncomeSum(incomeUids, accountUids, tagNames, period).Amount
                - GetExpensesSum(expenseUids, accountUids, tagNames, period).Amount);
        }

        public IEnumerable<StatisticValueDBWrapper> GetExpensesForCategories(IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period)
        {
            var expenses = Expenses(expenseUids, accountUids, tagNames, period);
            // Returns one row per uid in expenseUids, in that order, with 0 for a category that
            // has no spending. A uid listed twice gives two rows.
            return expenseUids.Select(uid => Wrap(period, expenses.Where(t => t.DestinationUidVer2 == uid).Sum(t => t.DefaultAmount), uid)).ToList();
        }

        public IEnumerable<StatisticValueDBWrapper> GetIncomesForCagories(IEnumerable<string> incomeUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period)
        {
            var incomes = Incomes(incomeUids, accountUids, tagNames, period);
            // Sums by source, because for incomes the category is where the money comes from.
            return incomeUids.Select(uid => Wrap(period, incomes.Where(t => t.SourceUid == uid).Sum(t => t.DefaultAmount), uid)).ToList();
        }

        public IEnumerable<StatisticValueDBWrapper> GetExpensesForTags(IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period)
        {
            // The same tag names both filter the query and name the output rows.
            return ByTagNames(Expenses(expenseUids, accountUids, tagNames, period), tagNames, period);
        }

        public IEnumerable<StatisticValueDBWrapper> GetIncomesForTags(IEnumerable<string> incomeUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period)
        {
            return ByTagNames(Incomes(incomeUids, accountUids, tagNames, period), tagNames, period);
        }

        // For each account and goal, what went out of it less what came in, starting balances included: the
        // balance before the period is the balance after it plus this amount.
        public IEnumerable<StatisticValueDBWrapper> GetExpenseAndIncomesForAccounts(IEnumerable<string> accountUids, IEnumerable<string> goalUids,
            DateInterval period)
        {
            // Union drops uids that appear in both lists, so each account or goal gets one row.
            var uids = accountUids.Union(goalUids).ToList();
            var args = new List<object>();
            // Virtual transactions count here, because no NotVirtual condition is added. Both IN
            // lists come from the same uids, so those values are added to args twice, matching the
            // order of the ? marks.
            string sql = "SELECT * FROM [Transaction] WHERE " + Sql.NotDeleted + " AND " + Sql.Complete + " AND ([SourceUid] IN " + Sql.In(uids, args)
                + " OR [DestinationUidVer2] IN " + Sql.In(uids, args) + ")";
            var transactions = InPeriod(sql, args, period);
            // Out minus in: paying out 40 and receiving 100 gives -60. A transfer between two
            // listed uids counts as out for one and in for the other.
            return uids.Select(uid => Wrap(period,
                transactions.Where(t => t.SourceUid == uid).Sum(t => t.DefaultAmount) - transactions.Where(t => t.DestinationUidVer2 == uid).Sum(t => t.DefaultAmount),
                uid)).ToList();
        }

        private List<Transaction> Expenses(IEnumerable<string> expenseUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames, DateInterval period)
        {
            return Flows(accountUids, expenseUids, tagNames, period);
        }

        private List<Transaction> Incomes(IEnumerable<string> incomeUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames, DateInterval period)
        {
            return Flows(incomeUids, accountUids, tagNames, period);
        }

        private List<Transaction> Flows(IEnumerable<string> sourceUids, IEnumerable<string> destinationUids, IEnumerable<string> tagNames, DateInterval period)
        {
            var args = new List<object>();
            // Args fill in the order the ? marks appear: source uids, destination uids, tag names,
            // and last the two dates that InPeriod adds. An empty list gives IN (), which SQLite
            // accepts and which matches nothing.
            string sql = "SELECT * FROM [Transaction] WHERE " + Sql.NotDeleted + " AND " + Sql.Complete + " AND " + Sql.NotVirtual
                + " AND [SourceUid] IN " + Sql.In(sourceUids, args) + " AND [DestinationUidVer2] IN " + Sql.In(destinationUids, args);
            // Null or empty tag names mean no tag filter.
            if (tagNames != null && tagNames.Any())
            {
                sql += " AND " + Sql.HasTagNamed(tagNames, args);
            }

            return InPeriod(sql, args, period);
        }

        private List<Transaction> InPeriod(string sql, List<object> args, DateInterval period)
        {
            // The dates go last because their condition is appended after every other condition.
            // args is changed in place.
            args.Add(period.StartDateInclude);
            args.Add(period.EndDateExclude);
            return dbManager.Query<Transaction>(sql + " AND [Date] >= ? AND [Date] < ?", args.ToArray());
        }

        // A transaction with several of the tags counts for each of them.
        private IEnumerable<StatisticValueDBWrapper> ByTagNames(List<Transaction> transactions, IEnumerable<string> tagNames, DateInterval period)
        {
            // Loads every tag to map uid to name. ToDictionary throws if two tags share a UId.
            var tagNamesByUid = dbManager.Query<Tag>("SELECT * FROM [Tag]").ToDictionary(tag => tag.UId, tag => tag.Name);
            // Returns one row per distinct name, with CategoryUid null. A name that matches no tag
            // sums to 0.
            return tagNames.Distinct().Select(name => Wrap(period,
                transactions.Where(t => t.GetTagUIds().Any(uid => tagNamesByUid.ContainsKey(uid) && tagNamesByUid[uid] == name)).Sum(t => t.DefaultAmount),
                null, name)).ToList();
        }

        private static StatisticValueDBWrapper Wrap(DateInterval period, decimal amount, string categoryUid = null, string tagName = null)
        {
            // The optional parameters leave CategoryUid and TagName null for plain sums.
            return new StatisticValueDBWrapper
            {
                Period = period,
                Amount = amount,
                CategoryUid = categoryUid,
                TagName = tagName
            };
        }
    }
}
