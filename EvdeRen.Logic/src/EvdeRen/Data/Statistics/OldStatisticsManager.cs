/*
 * Computes statistic sums in memory from transactions loaded by SQL. Select loads the not-deleted,
 * complete, non-virtual transactions dated inside the interval. Expenses keeps those whose
 * destination is an expense category, and Incomes keeps those whose source is an income category;
 * each can also be limited to given accounts on the other side. The public methods then filter,
 * group and sum DefaultAmount over these lists. Each call to Expenses or Incomes reloads all
 * categories and the period's transactions, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using Evderen.Services.CommonLogic.Common;

namespace Data.Statistics
{
    public class OldStatisticsManager : IOldStatisticsManager
    {
        private readonly IDbManager dbManager;
        private readonly ICategoryRepository categoryRepository;

        public OldStatisticsManager(IDbManager dbManager, ICategoryRepository categoryRepository)
        {
            this.dbManager = dbManager;
            this.categoryRepository = categoryRepository;
        }

        public OneValueStatistics GetExpenseStatistics(string categoryUid, DateInterval interval)
        {
            // Passing null to Expenses lifts the account filter, so spending from any account into
            // this category counts.
            return Sum(Expenses(interval, null).Where(t => t.DestinationUidVer2 == categoryUid));
        }

        public OneValueStatistics GetIncomeStatistics(string categoryUid, DateInterval interval)
        {
            return Sum(Incomes(interval, null).Where(t => t.SourceUid == categoryUid));
        }

        public OneValueStatistics GetTagExpenseStatistics(string tagName, DateInterval interval)
        {
            // Every tag with this name counts. A transaction carrying two tags of that name is
            // still counted once.
            return Sum(WithTagNamed(Expenses(interval, null), tagName));
        }

        public OneValueStatistics GetTagIncomeStatistics(string tagName, DateInterval interval)
        {
            return Sum(WithTagNamed(Incomes(interval, null), tagName));
        }

        public OneValueStatistics GetAllExpensesStatistics(DateInterval interval, IEnumerable<string> accountUids)
        {
            return Sum(Expenses(interval, accountUids));
        }

        public OneValueStatistics GetAllIncomesStatistics(DateInterval interval, IEnumerable<string> accountUids)
        {
            return Sum(Incomes(interval, accountUids));
        }

        // For the pie of categories: each category's total, then, when some of its transactions have tags, its
        // sum for each tag and for no tag. For the pie of tags: the sums for each tag and for no tag of every category.
        public IList<InternalSubcategoryPeriodStatistics> GetPeriodStatistics(DateInterval interval, StatisticType type, IEnumerable<string> accountUids)
        {
            // Any type other than the two income pies is treated as expenses, including
            // PieTagExpenses and non-pie types such as NetIncome.
            bool incomes = type == StatisticType.PieCategoryIncome || type == StatisticType.PieTagIncome;
            var transactions = incomes ? Incomes(interval, accountUids) : Expenses(interval, accountUids);
            var result = new List<InternalSubcategoryPeriodStatistics>();
            // Groups by the category on the non-account side: the source for incomes, the
            // destination for expenses.
            foreach (var category in transactions.GroupBy(t => incomes ? t.SourceUid : t.DestinationUidVer2))
            {
                // An untagged transaction gives one part with a null TagUid. A transaction with
                // two tags gives two parts, each with its full amount, so tag sums can exceed the
                // category total. For example, 10 tagged A and B plus 5 untagged gives A 10, B 10
                // and null 5, against a total of 15.
                var byTag = category
                    .SelectMany(t => t.GetTagUIds().DefaultIfEmpty(null).Select(tagUid => new { TagUid = tagUid, t.DefaultAmount }))
                    .GroupBy(part => part.TagUid)
                    .Select(part => new InternalSubcategoryPeriodStatistics { CategoryUid = category.Key, TagUid = part.Key, Amount = part.Sum(p => p.DefaultAmount) })
                    .ToList();
                bool categoryPie = type == StatisticType.PieCategoryExpenses || type == StatisticType.PieCategoryIncome;
                if (categoryPie)
                {
                    // This is the category's total row, with a null TagUid, and it goes in before
                    // that category's tag rows.
                    result.Add(new InternalSubcategoryPeriodStatistics { CategoryUid = category.Key, Amount = category.Sum(t => t.DefaultAmount) });
                }

                // A category pie gets tag rows only when at least one transaction has a tag. The
                // untagged remainder then appears as a second row with a null TagUid, next to the
                // total. Tag pies always get the rows, even a lone untagged one.
                if (!categoryPie || byTag.Any(part => part.TagUid != null))
                {
                    result.AddRange(byTag);
                }
            }

            return result;
        }

        // What each category took or gave on the day: expenses negative, incomes positive.
        public IEnumerable<InternalSubcategoryPeriodStatistics> GetDailyStatisticsAmount(IEnumerable<string> categoryUids, DateTime date)
        {
            // Covers the calendar day of date, from its midnight inclusive to the next midnight
            // exclusive; the time of day is dropped.
            var day = DateInterval.Create(date.Date, true, date.Date.AddDays(1), false);
            // Expense sums are negated: spending 30 in a category gives -30, while an income of 20
            // gives 20.
            var expenses = Expenses(day, null)
                .GroupBy(t => t.DestinationUidVer2)
                .Select(g => new InternalSubcategoryPeriodStatistics { CategoryUid = g.Key, Amount = -g.Sum(t => t.DefaultAmount) });
            var incomes = Incomes(day, null)
                .GroupBy(t => t.SourceUid)
                .Select(g => new InternalSubcategoryPeriodStatistics { CategoryUid = g.Key, Amount = g.Sum(t => t.DefaultAmount) });
            // A null categoryUids keeps every category, and an empty list keeps none.
            return expenses.Concat(incomes).Where(s => categoryUids == null || categoryUids.Contains(s.CategoryUid)).ToList();
        }

        public IEnumerable<DateTime> GetDatesForDailyStatistcs(IEnumerable<string> categoryUids, DateInterval interval)
        {
            // A transaction matches if the uid is on either side, so listing an account uid picks
            // up all its expenses and incomes. Dates are not made distinct: a day with three
            // matching transactions appears three times.
            return Expenses(interval, null).Concat(Incomes(interval, null))
                .Where(t => categoryUids == null || categoryUids.Contains(t.SourceUid) || categoryUids.Contains(t.DestinationUidVer2))
                .Select(t => t.Date)
                .OrderBy(date => date)
                .ToList();
        }

        public IEnumerable<string> GetAccountsUidsWithTransactions()
        {
            // Takes every not-deleted transaction whatever its date, completeness or virtual flag,
            // and flattens each distinct source and destination pair into one uid list.
            var used = dbManager.Query<Transaction>("SELECT DISTINCT [SourceUid], [DestinationUidVer2] FROM [Transaction] WHERE " + Sql.NotDeleted)
                .SelectMany(t => new[] { t.SourceUid, t.DestinationUidVer2 })
                .ToList();
            // Keeps only account-type categories, in the order categoryRepository returns them.
            // Expense and income uids in the used list do not appear in the result.
            return categoryRepository.GetAll().Where(c => c.IsAccountType && used.Contains(c.Uid)).Select(c => c.Uid).ToList();
        }

        private List<Transaction> Expenses(DateInterval interval, IEnumerable<string> accountUids)
        {
            // The uid list is built fresh on each call.
            var expenseUids = categoryRepository.GetAll().Where(c => c.IsExpenseType).Select(c => c.Uid).ToList();
            // accountUids limits the source side. Null means any source, and an empty list drops
            // every transaction.
            return Select(interval).Where(t => expenseUids.Contains(t.DestinationUidVer2) && (accountUids == null || accountUids.Contains(t.SourceUid))).ToList();
        }

        private List<Transaction> Incomes(DateInterval interval, IEnumerable<string> accountUids)
        {
            var incomeUids = categoryRepository.GetAll().Where(c => c.IsIncomeType).Select(c => c.Uid).ToList();
            // For incomes the account is the destination, so accountUids filters
            // DestinationUidVer2.
            return Select(interval).Where(t => incomeUids.Contains(t.SourceUid) && (accountUids == null || accountUids.Contains(t.DestinationUidVer2))).ToList();
        }

        private List<Transaction> Select(DateInterval interval)
        {
            // The period is half-open: StartDateInclude is included and EndDateExclude is not.
            // Sql.Complete also lets through rows that have no IsComplete value.
            return dbManager.Query<Transaction>("SELECT * FROM [Transaction] WHERE " + Sql.NotDeleted + " AND " + Sql.Complete + " AND " + Sql.NotVirtual
                + " AND [Date] >= ? AND [Date] < ?", interval.StartDateInclude, interval.EndDateExclude);
        }

        private IEnumerable<Transaction> WithTagNamed(IEnumerable<Transaction> transactions, string tagName)
        {
            // Finds every tag that shares the name. An unknown name gives an empty list, so the
            // sum is zero.
            var tagUids = dbManager.Query<Tag>("SELECT * FROM [Tag] WHERE [Name] = ?", tagName).Select(tag => tag.UId).ToList();
            return transactions.Where(t => t.GetTagUIds().Any(tagUids.Contains));
        }

        private static OneValueStatistics Sum(IEnumerable<Transaction> transactions)
        {
            // An empty sequence sums to 0.
            return new OneValueStatistics { Value = transactions.Sum(t => t.DefaultAmount) };
        }
    }
}
