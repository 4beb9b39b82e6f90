/*
 * Checks how CategoryColorManager colours a category from its spent amount against an even pace
 * through the period, and from how many transactions the fake distributor counts for it.
 * ColorOn11January fixes the day, the monthly period and its start, so each case changes only the
 * category and its count.
 */
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Categories;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.CommonLogic
{
    public class CategoryColorManagerTests
    {
        private readonly FakeDistributor distributor = new FakeDistributor();
        private readonly CategoryColorManager manager;

        public CategoryColorManagerTests()
        {
            manager = new CategoryColorManager(new BudgetingPeriodService(new DateSpanCalculator()), distributor);
        }

        private ExpenseColor ColorOn11January(FakeCategory category, int transactions)
        {
            // This count for the uid is what moves an ahead-of-pace expense from orange to red.
            distributor.Counts[category.Uid] = transactions;
            // Month from 1 January: day 11 of 31, so the even pace is 11/31 of the limit.
            return manager.ColorForExpenseFromService(Day.Of("2024-01-11"), DurationOfPeriod.Month, Day.Of("2024-01-01"), new[] { category })[category.Uid];
        }

        [Fact]
        public void ExpenseAheadOfItsPaceTurnsOrange()
        {
            // The pace on day 11 is 100 × 11 / 31, about 35.5, so 40 is ahead of it.
            var food = new FakeCategory { Uid = "food", CategoryType = CategoryType.Expense, PeriodizedLimitAmount = 100, Amount = 40, CreatedDate = Day.Of("2023-12-01") };

            Assert.Equal(ExpenseColor.Orange, ColorOn11January(food, 0));
            // The test expects the distributor to be asked for 1 January to 2 February.
            Assert.Equal((Day.Of("2024-01-01"), Day.Of("2024-02-02")), distributor.Asked[0]);
        }

        /// <summary>
        /// 30 under the pace of about 35.5 is green. 50 above it stays orange at 5 transactions and
        /// turns red at 6, the monthly minimum. 120 over the limit is red even with none. A zero
        /// limit or an income type stays green. From 6 January the pace is about 19.4, so 30 is
        /// ahead.
        /// </summary>
        [Theory]
        [InlineData(CategoryType.Expense, 100, 30, "2023-12-01", 0, ExpenseColor.Green)]
        [InlineData(CategoryType.Expense, 100, 50, "2023-12-01", 5, ExpenseColor.Orange)]
        [InlineData(CategoryType.Expense, 100, 50, "2023-12-01", 6, ExpenseColor.Red)]
        [InlineData(CategoryType.Expense, 100, 120, "2023-12-01", 0, ExpenseColor.Red)]
        [InlineData(CategoryType.Expense, 0, 50, "2023-12-01", 9, ExpenseColor.Green)]
        [InlineData(CategoryType.Income, 100, 500, "2023-12-01", 9, ExpenseColor.Green)]
        // Created after the day asked about: too new to judge.
        [InlineData(CategoryType.Expense, 100, 120, "2024-01-20", 9, ExpenseColor.Green)]
        // Created on 6 January: the pace counts from then, 6 days of 31.
        [InlineData(CategoryType.Expense, 100, 30, "2024-01-06", 0, ExpenseColor.Orange)]
        [InlineData(CategoryType.Expense, 100, 30, "2024-01-06", 6, ExpenseColor.Red)]
        public void ColourFollowsSpendingPace(CategoryType type, int limit, int amount, string created, int transactions, ExpenseColor color)
        {
            var category = new FakeCategory { Uid = "c", CategoryType = type, PeriodizedLimitAmount = limit, Amount = amount, CreatedDate = Day.Of(created) };

            Assert.Equal(color, ColorOn11January(category, transactions));
        }

        [Theory]
        [InlineData(DurationOfPeriod.Day, 1)]
        [InlineData(DurationOfPeriod.Week, 2)]
        [InlineData(DurationOfPeriod.TwoWeeks, 4)]
        [InlineData(DurationOfPeriod.FourWeeks, 6)]
        [InlineData(DurationOfPeriod.Month, 6)]
        [InlineData(DurationOfPeriod.Quarter, 18)]
        [InlineData(DurationOfPeriod.Year, 36)]
        public void RedNeedsMoreTransactionsInLongerPeriods(DurationOfPeriod duration, int count)
        {
            Assert.Equal(count, manager.GetMinTransactionCountForRedColor(duration));
        }
    }
}
