/*
 * Assigns each category a traffic-light colour for the budgeting period containing fromDate by
 * comparing how much of its periodized limit is spent with how much of the period has elapsed.
 * Period bounds, day counts and per-category transaction counts are fetched once before the loop.
 * Non-expense categories and expense ones without a limit are always Green. A category spending
 * faster than time passes turns Orange. It turns Red when it exceeds its limit, or when it
 * outpaces time by more than a factor of 1.2 and has at least the transaction count returned by
 * GetMinTransactionCountForRedColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using Evderen.Services.CommonLogic.Transactions;

namespace Evderen.Services.CommonLogic.Categories
{
    public class CategoryColorManager : ICategoryColorManager
    {
        private readonly IBudgetingPeriodService budgetingPeriodService;
        private readonly ITransactionDistributor transactionDistributor;

        public CategoryColorManager(IBudgetingPeriodService budgetingPeriodService, ITransactionDistributor transactionDistributor)
        {
            this.budgetingPeriodService = budgetingPeriodService;
            this.transactionDistributor = transactionDistributor;
        }

        public Dictionary<string, ExpenseColor> ColorForExpenseFromService(DateTime fromDate, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt, IEnumerable<ICategory> categories)
        {
            var result = new Dictionary<string, ExpenseColor>();
            var periodNumber = budgetingPeriodService.GetPeriodNumber(fromDate, durationOfPeriod, periodStartsAt);
            var period = budgetingPeriodService.CreateBudgetingDateInterval(periodNumber, durationOfPeriod,
                periodStartsAt);
            var catIds = categories.Select(x => x.Uid).ToArray();
            // Counts cover the period up to its exclusive end date; a category missing from the
            // result is treated as having 0 transactions.
            var transactionCounts = transactionDistributor.CountTransactions(catIds, period.StartDateInclude, period.EndDateExclude);
            var daysInPeriod = budgetingPeriodService.GetNumberOfDaysInPeriod(periodNumber, durationOfPeriod,
                   periodStartsAt);
            var daysFromPeriodStart = budgetingPeriodService.GetNumberOfDaysFromPeriodStart(fromDate, durationOfPeriod,
                   periodStartsAt);
            // Resolved before the loop, so an unsupported duration throws even when no category is
            // an expense.
            var minTCountForRedColor = GetMinTransactionCountForRedColor(durationOfPeriod);
            foreach (ICategory cat in categories)
            {
                if (cat.CategoryType != CategoryType.Expense)
                {
                    result[cat.Uid] = ExpenseColor.Green;
                    continue;
                }

                // Fraction of the periodized limit already spent, e.g. amount 70 of limit 100
                // gives 0.7; a zero limit yields 1, but such categories end up Green below.
                var actualSpendingsPart = cat.PeriodizedLimitAmount == 0 ? 1 : (float)(cat.Amount / cat.PeriodizedLimitAmount);
                int daysFromCategoryCreated;
                int daysFromPeriodStartDelta;
                // A category created during the period measures elapsed time from its creation:
                // created 5 days after the start with 12 days elapsed gives 7, and created after
                // fromDate gives a negative value.
                if (cat.CreatedDate >= period.StartDateInclude)
                {
                    daysFromCategoryCreated = (int) Math.Round((cat.CreatedDate - period.StartDateInclude).TotalDays);
                    daysFromPeriodStartDelta = daysFromPeriodStart - daysFromCategoryCreated;
                }
                else
                {
                    daysFromPeriodStartDelta = daysFromPeriodStart;
                }
                // Zero-length periods and categories that did not yet exist at fromDate are Green,
                // which keeps the division below from using zero or negative time.
                if (daysInPeriod == 0 || daysFromPeriodStartDelta < 0)
                {
                    result[cat.Uid] = ExpenseColor.Green;
                    continue;
                }

                if ((cat.PeriodizedLimitAmount == 0))
                {
                    result[cat.Uid] = ExpenseColor.Green;
                    continue;
                }

                // Fraction of the period elapsed, e.g. 15 of 30 days gives 0.5.
                var averangeSpendingsPart = (float)daysFromPeriodStartDelta / (float)daysInPeriod;

                var periodTransactionCount = !transactionCounts.ContainsKey(cat.Uid) ? 0 : transactionCounts[cat.Uid];
                
                if (actualSpendingsPart > 1)
                {
                    result[cat.Uid] = ExpenseColor.Red;
                    continue;
                }
                // Red when spending runs more than 1.2 times ahead of time with enough
                // transactions: 0.7 / 1.2 ≈ 0.583 exceeds 0.5, so 70 of 100 at mid-period is Red
                // with enough transactions and Orange otherwise.
                if ((averangeSpendingsPart < actualSpendingsPart / 1.2f) && (periodTransactionCount >= minTCountForRedColor))
                {
                    result[cat.Uid] = ExpenseColor.Red;
                    continue;
                }
                // Spending at or behind the elapsed fraction, such as 40 of 100 at mid-period,
                // stays Green.
                if (averangeSpendingsPart >= actualSpendingsPart)
                {
                    if (Math.Abs(actualSpendingsPart - 1) < 0.001)
                    {
                        result[cat.Uid] = ExpenseColor.Green;
                        continue;
                    }
                    result[cat.Uid] = ExpenseColor.Green;
                    continue;
                }
                if (averangeSpendingsPart < actualSpendingsPart)
                {
                    result[cat.Uid] = ExpenseColor.Orange;
                    continue;
                }
                result[cat.Uid] = ExpenseColor.Green;
            }
            return result;
        }

        /// <summary>
        /// Minimum transaction count in the period before fast spending can turn Red, growing with
        /// period length; durations not listed throw ArgumentException.
        /// </summary>
        public int GetMinTransactionCountForRedColor(DurationOfPeriod durationOfPeriod)
        {
            switch (durationOfPeriod)
            {
                case DurationOfPeriod.Day:
                    return 1;
                case DurationOfPeriod.Week:
                    return 2;
                case DurationOfPeriod.TwoWeeks:
                    return 4;
                case DurationOfPeriod.FourWeeks:
                case DurationOfPeriod.Month:
                    return 6;
                case DurationOfPeriod.Quarter:
                    return 18;
                case DurationOfPeriod.Year:
                    return 36;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
