/*
 * Statistics tests over one shared fixture: three categories, one tag and six transactions
 * inserted through TestTransactions. StatisticsRepository's sums and balance deltas are checked
 * against hand-worked figures. So are OldStatisticsManager's pie slices and its per-day amounts,
 * both for the March interval. Each assertion can be traced through the fixture amounts listed in
 * the constructor.
 */
using System;
using System.Linq;
using Data.Statistics;
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Data.Helpers;
using EvdeRen.Data.Tags;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Data
{
    // Wallet starts with 100, gets a salary of 50 and pays 30 for food (10 of it tagged lunch); a planned and a
    // deleted expense do not count.
    public class StatisticsTests : DataFolder
    {
        /// <summary>
        /// The interval runs from March 1 to April 1 and covers every fixture date, Mar 1 to Mar 6.
        /// </summary>
        private static readonly DateInterval March = DateInterval.Create(new DateTime(2024, 3, 1), true, new DateTime(2024, 4, 1), false);

        private readonly CategoryCacheRepository categories;
        private readonly TransactionRepository transactions;

        public StatisticsTests()
        {
            categories = new CategoryCacheRepository(Db);
            transactions = new TransactionRepository(Db, new MobileDateTimeService());
            categories.Insert(new Category { Uid = "wallet", CategoryType = CategoryType.Account });
            categories.Insert(new Category { Uid = "salary", CategoryType = CategoryType.Income });
            categories.Insert(new Category { Uid = "food", CategoryType = CategoryType.Expense });
            Db.Insert(new Tag { UId = "lunch-food", Name = "lunch", OwnerUId = "food" });
            var factory = new TestTransactions(transactions);
            // A null source with isVirtual set is the wallet's opening balance of 100.
            factory.Add(null, "wallet", 100, new DateTime(2024, 3, 1), isVirtual: true);
            factory.Add("salary", "wallet", 50, new DateTime(2024, 3, 2));
            factory.Add("wallet", "food", 20, new DateTime(2024, 3, 3));
            factory.Add("wallet", "food", 10, new DateTime(2024, 3, 4), tagLine: "lunch-food");
            factory.Add("wallet", "food", 40, new DateTime(2024, 3, 5), complete: false);
            factory.Add("wallet", "food", 70, new DateTime(2024, 3, 6), deleted: true);
        }

        [Fact]
        public void An_accounts_balance_before_a_period_is_its_balance_after_plus_what_left_less_what_came()
        {
            var wallet = new StatisticsRepository(Db).GetExpenseAndIncomesForAccounts(new[] { "wallet" }, new string[0], March).Single();

            Assert.Equal("wallet", wallet.CategoryUid);
            // Out of the wallet: 20 + 10 = 30 in completed expenses. Into it: 100 opening + 50
            // salary = 150. Amount is therefore 30 - 150 = -120.
            Assert.Equal(30 - 150, wallet.Amount);
            // The wallet ends March at 100 + 50 - 30 = 120, and adding -120 gives 0, its balance
            // before March.
            Assert.Equal(0, 120 + wallet.Amount);
        }

        [Fact]
        public void Sums_count_completed_flows_between_the_given_categories_and_tags()
        {
            var statistics = new StatisticsRepository(Db);
            string[] wallet = { "wallet" }, food = { "food" }, salary = { "salary" }, none = new string[0];

            // Only the completed 20 and 10 are counted; the planned 40 and the deleted 70 are not.
            Assert.Equal(30, statistics.GetExpensesSum(food, wallet, none, March).Amount);
            // The tag filter takes the tag's name, "lunch", not its uid, and leaves only the 10.
            Assert.Equal(10, statistics.GetExpensesSum(food, wallet, new[] { "lunch" }, March).Amount);
            // No transaction comes from "bank", so the sum is 0 rather than an error.
            Assert.Equal(0, statistics.GetExpensesSum(food, new[] { "bank" }, none, March).Amount);
            Assert.Equal(50, statistics.GetIncomeSum(salary, wallet, none, March).Amount);
            // The 50 of salary less the 30 of food gives 20.
            Assert.Equal(20, statistics.GetNetIncome(salary, food, wallet, none, March).Amount);
            Assert.Equal(10, statistics.GetExpensesForTags(food, wallet, new[] { "lunch" }, March).Single().Amount);
        }

        [Fact]
        public void The_category_pie_splits_a_category_by_tags_only_when_it_has_tagged_transactions()
        {
            var manager = new OldStatisticsManager(Db, categories);

            var byCategory = manager.GetPeriodStatistics(March, StatisticType.PieCategoryExpenses, null);
            var incomeByCategory = manager.GetPeriodStatistics(March, StatisticType.PieCategoryIncome, null);
            var byTag = manager.GetPeriodStatistics(March, StatisticType.PieTagExpenses, null);

            // Food appears first as its total of 30 with no tag, then split into its untagged 20
            // and its 10 tagged "lunch-food".
            Assert.Equal(new[] { ((string)null, 30m), (null, 20m), ("lunch-food", 10m) }, byCategory.Select(s => (s.TagUid, s.Amount)));
            // Salary has no tagged transactions, so it gets one row only.
            Assert.Equal(new[] { ((string)null, 50m) }, incomeByCategory.Select(s => (s.TagUid, s.Amount)));
            // The tag pie lists only the split rows, without the category total.
            Assert.Equal(new[] { ((string)null, 20m), ("lunch-food", 10m) }, byTag.Select(s => (s.TagUid, s.Amount)));
            Assert.Equal(30, manager.GetAllExpensesStatistics(March, new[] { "wallet" }).Value);
            // The tag is found by its name, "lunch".
            Assert.Equal(10, manager.GetTagExpenseStatistics("lunch", March).Value);
        }

        [Fact]
        public void A_day_gives_expenses_negative_and_incomes_positive_per_category()
        {
            var manager = new OldStatisticsManager(Db, categories);

            // Mar 2 holds only the salary, so its amount is +50.
            Assert.Equal(new[] { ("salary", 50m) }, manager.GetDailyStatisticsAmount(null, new DateTime(2024, 3, 2)).Select(s => (s.CategoryUid, s.Amount)));
            // The Mar 3 food expense of 20 comes back as -20.
            Assert.Equal(new[] { ("food", -20m) }, manager.GetDailyStatisticsAmount(null, new DateTime(2024, 3, 3)).Select(s => (s.CategoryUid, s.Amount)));
            // Limiting the day to "salary" on a date that holds only food gives an empty result.
            Assert.Empty(manager.GetDailyStatisticsAmount(new[] { "salary" }, new DateTime(2024, 3, 3)));
        }

        /// <summary>
        /// Builds fixture transactions with uids t0, t1, … in insert order. Both destination fields
        /// and all three amounts get the same value, so no sum depends on which of these fields a
        /// query reads.
        /// </summary>
        private class TestTransactions
        {
            private readonly TransactionRepository repository;
            private int count;

            public TestTransactions(TransactionRepository repository)
            {
                this.repository = repository;
            }

            public void Add(string source, string destination, decimal amount, DateTime date, bool isVirtual = false, bool complete = true,
                bool deleted = false, string tagLine = null)
            {
                repository.Insert(new Transaction
                {
                    Uid = "t" + count++,
                    SourceUid = source,
                    DestinationUid = destination,
                    DestinationUidVer2 = destination,
                    SourceAmount = amount,
                    DestinationAmount = amount,
                    DefaultAmount = amount,
                    Date = date,
                    Virtual = isVirtual,
                    IsComplete = complete,
                    Deleted = deleted,
                    TagLine = tagLine
                });
            }
        }
    }
}
