/*
 * Computes the figures of a budget summary in the default currency from a set of categories and
 * the transactions of a budgeting period. GetBudget materializes the categories once and fills
 * each BudgetData field from a separate helper. Category amounts are converted one by one through
 * the currency rate service. The period service turns a date into a numbered interval, and the
 * transaction distributor is queried with that interval. The helpers share no state beyond the
 * injected services, so their order inside GetBudget does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Currencies;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using Evderen.Services.CommonLogic.Transactions;

namespace Evderen.Services.CommonLogic.Budgeting
{
    public class BudgetAmountService : IBudgetAmountService
    {
        private readonly ICurrencyRateService currencyRateService;
        private readonly IBudgetingPeriodService budgetingPeriodService;
        private readonly ILogger logger;
        private readonly ITransactionDistributor transactionDistributor;

        /// <summary>
        /// The four services are only stored here; every computation happens later in the public
        /// and private methods.
        /// </summary>
        public BudgetAmountService(ICurrencyRateService currencyRateService, IBudgetingPeriodService budgetingPeriodService, ILogger logger, ITransactionDistributor transactionDistributor)
        {
            this.currencyRateService = currencyRateService;
            this.budgetingPeriodService = budgetingPeriodService;
            this.logger = logger;
            this.transactionDistributor = transactionDistributor;
        }

        public BudgetData GetBudget(DateTime timestamp, IEnumerable<ICategory> categories, string defaultCurrencyId, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
        {
            // Reuses the caller's array when one is passed, otherwise copies once, so the helpers
            // below don't each re-enumerate a possibly lazy sequence.
            var cats = categories as ICategory[] ?? categories.ToArray();

            var budgetData = new BudgetData();
            budgetData.RestExpenseBudget = GetPlannedExpensesAmount(cats, defaultCurrencyId);
            budgetData.IncomeBudget = GetPlannedIncomeAmount(cats, defaultCurrencyId);

            // Spendings use the period containing timestamp, whereas the forecast below works from
            // the current date and ignores timestamp.
            budgetData.CurrentSpendings = GetSpendings(cats, timestamp, durationOfPeriod, periodStartsAt, defaultCurrencyId);
            budgetData.CurrentBalance = GetBalance(timestamp, cats, defaultCurrencyId);
            budgetData.TotalExpensesBudget = GetTotalExpensesBudget(cats, defaultCurrencyId);
            budgetData.SpendingsForecast = GetAverageDaySpendingsForMonth(durationOfPeriod, periodStartsAt);
            return budgetData;
        }

        /// <summary>
        /// Sums PeriodizedLimitAmount, converted to the default currency, over accounts, debt
        /// accounts and classic goals that are still open, skipping deleted categories and those
        /// marked ExceptFromBalance; an empty input gives 0.
        /// </summary>
        public decimal GetBalance(DateTime timestamp, IEnumerable<ICategory> categories, string defaultCurrencyId)
        {
            return categories.Where(
                c =>
                    (c.CategoryType == CategoryType.Account || c.CategoryType == CategoryType.DebtAccount ||
                     (c.CategoryType == CategoryType.ClassicGoal && !c.GoalClosed)) &&
                    !c.ExceptFromBalance && !c.Deleted)
                .ToArray()
                .Sum(cat => currencyRateService.ConvertToDefault(cat.PeriodizedLimitAmount, cat.CurrencyId, defaultCurrencyId));
        }

        private decimal GetPlannedExpensesAmount(IEnumerable<ICategory> categories, string defaultCurrencyId)
        {
            // Only top-level expense categories with a positive LimitAmount take part, although
            // the amount used is PeriodizedLimitAmount.
            var expenseLimits = categories.Where(c => c.CategoryType == CategoryType.Expense && string.IsNullOrEmpty(c.ParentUid)
                    && !c.Deleted && c.LimitAmount > 0).ToArray();

            decimal result = 0;
            foreach (var expanse in expenseLimits)
            {
                decimal limit = currencyRateService.ConvertToDefault(expanse.PeriodizedLimitAmount, expanse.CurrencyId, defaultCurrencyId);
                decimal spended = currencyRateService.ConvertToDefault(expanse.Amount, expanse.CurrencyId, defaultCurrencyId);
                // Each category adds its remaining limit clamped at zero, so overspending in one
                // category does not reduce the others: limit 100 and spent 40 adds 60, spent 130
                // adds 0.
                result += (limit - spended) < 0 ? 0 : limit - spended;
            }

            return result;
        }

        private decimal GetPlannedIncomeAmount(IEnumerable<ICategory> categories, string defaultCurrencyId)
        {
            // Unlike expenses, income includes child categories and those with zero or negative
            // limits.
            var incomeLimits = categories.Where(c => c.CategoryType == CategoryType.Income && !c.Deleted);

            decimal result = 0;
            foreach (var incomeLimit in incomeLimits)
            {
                result += currencyRateService.ConvertToDefault(incomeLimit.PeriodizedLimitAmount, incomeLimit.CurrencyId,
                    defaultCurrencyId);
            }

            return result;
        }

        private decimal GetSpendings(IEnumerable<ICategory> categories, DateTime timestamp, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt, string defaultCurrencyId)
        {
            // Maps timestamp to its period number and then to that period's inclusive date range,
            // which bounds the transactions fetched.
            var periodNum = budgetingPeriodService.GetPeriodNumber(timestamp, durationOfPeriod, periodStartsAt);
            var period = budgetingPeriodService.CreateBudgetingDateInterval(periodNum, durationOfPeriod, periodStartsAt);
            var transactions = transactionDistributor.SelectForPeriod(period.StartDateInclude,
                period.EndDateInclude
                );

            // A null IsComplete counts as completed; only transactions explicitly marked
            // incomplete are dropped.
            var resolvedTransactions = transactions.Where(x => x.IsComplete == null
                || (x.IsComplete.HasValue && x.IsComplete.Value));

            var sum = 0.0M;

            // Keyed by Uid for the lookups below; duplicate Uids make ToDictionary throw
            // ArgumentException, which happens outside the per-transaction try.
            var catDict = categories.ToDictionary(x => x.Uid, x => x);

            foreach (ITransaction transaction in resolvedTransactions.Where(transaction => !transaction.Deleted && !string.IsNullOrEmpty(transaction.DestinationUidVer2)))
            {
                try
                {
                    // A transaction counts only when its destination is an expense category in the
                    // given set and its source is also in the set; any other transaction is
                    // skipped without logging.
                    if (catDict.ContainsKey(transaction.DestinationUidVer2))
                    {
                        var destCat = catDict[transaction.DestinationUidVer2];

                        if (destCat.CategoryType != CategoryType.Expense)
                        {
                            continue;
                        }

                        if (catDict.ContainsKey(transaction.SourceUid))
                        {
                            var source = catDict[transaction.SourceUid];
                            // Both sides' amounts and currencies go to the rate service, which
                            // returns the transaction's value in the default currency.
                            sum +=
                                currencyRateService.DefaultAmountForTransaction(transaction.SourceAmount,
                                    source.CurrencyId,
                                    transaction.DestinationAmount, destCat.CurrencyId, defaultCurrencyId);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // A failure on one transaction is logged with its ids and every category Uid,
                    // and the loop goes on with that transaction left out of the sum.
                    logger.Error(string.Format("transactionId={0}, SourceUid={1}, DestUid={2}, DestUidV2={3}, categoryUids={4}", transaction.Uid, transaction.SourceUid, transaction.DestinationUid, transaction.DestinationUidVer2, string.Join(";", catDict.Select(x => x.Key))), exception);
                }

            }

            return sum;
        }

        private decimal GetTotalExpensesBudget(IEnumerable<ICategory> categories, string defaultCurrencyId)
        {
            // Same filter as GetPlannedExpensesAmount, but sums the full periodized limits without
            // subtracting what was spent.
            var expenseLimits =
                 categories.Where(
                    c =>
                        c.CategoryType == CategoryType.Expense && string.IsNullOrEmpty(c.ParentUid) && !c.Deleted &&
                        c.LimitAmount > 0).ToList();
            return expenseLimits.Sum(e => currencyRateService.ConvertToDefault(e.PeriodizedLimitAmount, e.CurrencyId, defaultCurrencyId));
        }


        public decimal GetAverageDaySpendingsForMonth(DurationOfPeriod periodDuration, DateTime periodStart)
        {
            // Works from the current period as given by DateTime.Now; the previous period is the
            // one numbered one lower.
            int currentPeriodNumber = budgetingPeriodService.GetCurrentPeriodNumber(periodDuration, periodStart);
            DateInterval lastPeriodInterval = budgetingPeriodService.CreateBudgetingDateInterval(currentPeriodNumber - 1, periodDuration, periodStart);
            DateInterval thisPeriodInterval = budgetingPeriodService.GetCurrentPeriod(periodDuration, periodStart);
            // Holds the days remaining from today to the period's inclusive end date, with the
            // sign flipped from End minus Today.
            int daysFromPeriodStart = - (DateTime.Now.Date - thisPeriodInterval.EndDateInclude).Days;
            // Day span between the inclusive start and end dates, one less than the number of days
            // covered; a single-day period makes it 0, and the division below then throws
            // DivideByZeroException.
            int period = (thisPeriodInterval.EndDateInclude - thisPeriodInterval.StartDateInclude).Days;
            // Projects last period's expense total at its daily rate over the remaining days: for
            // a period running from the 1st to the 30th, the span is 29; today the 20th leaves 10
            // days, so a previous total of 2900 gives 2900 / 29 * 10 = 1000.
            return (transactionDistributor.GetAllExpensesStatistics(lastPeriodInterval) / period) * daysFromPeriodStart;
        }
    }
}
