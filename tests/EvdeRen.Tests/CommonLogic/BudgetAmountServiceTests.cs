/*
 * Checks how BudgetAmountService builds a BudgetData from one shared set of fake categories and
 * the transactions a fake distributor holds. Each test fills the distributor and calls GetBudget
 * with a day, the categories, a default currency, a period length and a first period start. It
 * then asserts the figures and the interval the service asked for. Conversion and period maths run
 * through the real services over FakeRates, so the sums use the rates the currency tests show: 1
 * EUR is 2 USD, 1 USD is 100 RUB.
 */
using System;
using System.Linq;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Currencies;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.CommonLogic
{
    public class BudgetAmountServiceTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this distributor and the logger start
        /// empty every time; Asked and StatisticsInterval record what the service requested.
        /// </summary>
        private readonly FakeDistributor distributor = new FakeDistributor();
        private readonly FakeLogger logger = new FakeLogger();
        private readonly BudgetAmountService service;

        /// <summary>
        /// Each category type appears with the flags the service must weigh: foreign currency, a
        /// negative debt, a closed goal, an account kept out of the balance, deleted rows, an
        /// overspent expense and a subcategory.
        /// </summary>
        private readonly FakeCategory[] categories =
        {
            new FakeCategory { Uid = "cash", CategoryType = CategoryType.Account, PeriodizedLimitAmount = 1000 },
            new FakeCategory { Uid = "euro", CategoryType = CategoryType.Account, PeriodizedLimitAmount = 100, CurrencyId = "EUR" },
            new FakeCategory { Uid = "loan", CategoryType = CategoryType.DebtAccount, PeriodizedLimitAmount = -300 },
            new FakeCategory { Uid = "goal", CategoryType = CategoryType.ClassicGoal, PeriodizedLimitAmount = 50 },
            new FakeCategory { Uid = "closedGoal", CategoryType = CategoryType.ClassicGoal, PeriodizedLimitAmount = 70, GoalClosed = true },
            new FakeCategory { Uid = "hidden", CategoryType = CategoryType.Account, PeriodizedLimitAmount = 500, ExceptFromBalance = true },
            new FakeCategory { Uid = "gone", CategoryType = CategoryType.Account, PeriodizedLimitAmount = 500, Deleted = true },
            new FakeCategory { Uid = "food", CategoryType = CategoryType.Expense, LimitAmount = 400, PeriodizedLimitAmount = 400, Amount = 100 },
            new FakeCategory { Uid = "fun", CategoryType = CategoryType.Expense, LimitAmount = 100, PeriodizedLimitAmount = 100, Amount = 150, CurrencyId = "EUR" },
            new FakeCategory { Uid = "snacks", CategoryType = CategoryType.Expense, ParentUid = "food", LimitAmount = 50, PeriodizedLimitAmount = 50 },
            new FakeCategory { Uid = "free", CategoryType = CategoryType.Expense, PeriodizedLimitAmount = 30 },
            new FakeCategory { Uid = "old", CategoryType = CategoryType.Expense, LimitAmount = 80, PeriodizedLimitAmount = 80, Deleted = true },
            new FakeCategory { Uid = "salary", CategoryType = CategoryType.Income, PeriodizedLimitAmount = 2000 },
            new FakeCategory { Uid = "rent", CategoryType = CategoryType.Income, PeriodizedLimitAmount = 10000, CurrencyId = "RUB" },
            new FakeCategory { Uid = "bonus", CategoryType = CategoryType.Income, PeriodizedLimitAmount = 999, Deleted = true },
        };

        public BudgetAmountServiceTests()
        {
            service = new BudgetAmountService(new CurrencyRateService(new FakeRates()), new BudgetingPeriodService(new DateSpanCalculator()), logger, distributor);
        }

        [Fact]
        public void BudgetOfTheWeekInDollars()
        {
            var start = DateTime.Today.AddDays(-3);
            distributor.Transactions.Add(new FakeTransaction { SourceUid = "cash", DestinationUidVer2 = "food", SourceAmount = 20, DestinationAmount = 20 });
            distributor.ExpensesStatistics = 70;

            BudgetData budget = service.GetBudget(DateTime.Today, categories, "USD", DurationOfPeriod.Week, start);

            // Rest: food 400 - 100, fun overspent counts 0; subcategories, limitless and deleted ones are left out.
            Assert.Equal(300m, budget.RestExpenseBudget);
            // 600 is food's 400 plus fun's limit of 100 EUR, converted at 2 USD per euro to 200.
            Assert.Equal(600m, budget.TotalExpensesBudget);
            // 2100 is salary's 2000 plus rent's 10000 RUB at 100 RUB per dollar, 100; the deleted
            // bonus adds nothing.
            Assert.Equal(2100m, budget.IncomeBudget);
            // 950 is cash 1000, plus euro's 100 EUR as 200, minus the loan's 300, plus the open
            // goal's 50; the closed goal, the hidden account and the deleted one add nothing.
            Assert.Equal(950m, budget.CurrentBalance);
            Assert.Equal(20m, budget.CurrentSpendings);
            // One request, for the current week from its first day to the next week's first day.
            Assert.Equal((start, start.AddDays(7)), distributor.Asked.Single());
            // Forecast: last week's 70 spread over 7 days, times the 4 days left.
            Assert.Equal(start.AddDays(-7), distributor.StatisticsInterval.StartDateInclude);
            Assert.Equal(40m, budget.SpendingsForecast);
        }

        /// <summary>
        /// Every row sets DestinationUid to food; the result shows what counts. 10 EUR into fun
        /// counts as 20 USD; EUR into the dollar food counts the 25 received. IsComplete null
        /// counts like true, false does not. Deleted rows, account-to-account transfers and unknown
        /// sources give 0. An empty DestinationUidVer2 gives 0 too, so the expense is found through
        /// DestinationUidVer2.
        /// </summary>
        [Theory]
        [InlineData("euro", "fun", 10, 10, null, false, 20)]
        [InlineData("euro", "food", 10, 25, null, false, 25)]
        [InlineData("cash", "food", 5, 5, true, false, 5)]
        [InlineData("cash", "food", 5, 5, false, false, 0)]
        [InlineData("cash", "food", 5, 5, null, true, 0)]
        [InlineData("cash", "euro", 10, 5, null, false, 0)]
        [InlineData("stranger", "food", 10, 10, null, false, 0)]
        [InlineData("cash", "", 10, 10, null, false, 0)]
        public void SpendingsCountCompletedTransfersIntoExpenses(string source, string destination, double sourceAmount, double destinationAmount, bool? complete, bool deleted, double spent)
        {
            distributor.Transactions.Add(new FakeTransaction { SourceUid = source, DestinationUidVer2 = destination, DestinationUid = "food",
                SourceAmount = (decimal)sourceAmount, DestinationAmount = (decimal)destinationAmount, IsComplete = complete, Deleted = deleted });

            var budget = service.GetBudget(Day.Of("2024-03-20"), categories, "USD", DurationOfPeriod.Month, Day.Of("2024-01-01"));

            Assert.Equal((decimal)spent, budget.CurrentSpendings);
            // A monthly period counted from 1 January puts 20 March in the period from 1 March to
            // 1 April.
            Assert.Equal((Day.Of("2024-03-01"), Day.Of("2024-04-01")), distributor.Asked.Single());
        }

        [Fact]
        public void BrokenTransactionIsLoggedAndSkipped()
        {
            // A transaction without a source is logged by its uid and skipped, so only the 7 of
            // the next one is summed.
            distributor.Transactions.Add(new FakeTransaction { Uid = "t1", SourceUid = null, DestinationUidVer2 = "food", SourceAmount = 10 });
            distributor.Transactions.Add(new FakeTransaction { SourceUid = "cash", DestinationUidVer2 = "food", SourceAmount = 7 });

            var budget = service.GetBudget(Day.Of("2024-03-20"), categories, "USD", DurationOfPeriod.Month, Day.Of("2024-01-01"));

            Assert.Equal(7m, budget.CurrentSpendings);
            Assert.StartsWith("transactionId=t1", logger.Errors.Single());
        }
    }
}
