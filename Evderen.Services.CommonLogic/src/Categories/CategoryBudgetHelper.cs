/*
 * Converts a category's stored limit to and from its value for a chosen period length. For Expense
 * and Income, the stored LimitAmount is month-scale and is divided or multiplied by fixed
 * coefficients, with four weeks counted as a month. For Account, DebtAccount and open ClassicGoal,
 * the period length is ignored and the value is Amount minus LimitAmount. Other types pass the
 * limit through unchanged. SetPeriodizedLimitAmount reverses CalculatePeriodizedLimitAmount
 * without rounding, so a round trip can drift.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Categories
{
    public class CategoryBudgetHelper : ICategoryBudgetHelper
    {
        /// <summary>
        /// Month-scale coefficients: a month counts as 30 days, 4 weeks or 2 two-week spans, and a
        /// quarter and a year count as 3 and 12 months.
        /// </summary>
        private const int periodizationCoefficientForDay = 30;
        private const int periodizationCoefficientForWeek = 4;
        private const int periodizationCoefficientForTwoWeeks = 2;
        private const int periodizationCoefficientForQuarter = 3;
        private const int periodizationCoefficientForYear = 12;

        public decimal CalculatePeriodizedLimitAmount(ICategory category, DurationOfPeriod durationOfPeriod)
        {
            if (category.CategoryType == CategoryType.Expense || category.CategoryType == CategoryType.Income)
            {
                decimal result;
                switch (durationOfPeriod)
                {
                    case DurationOfPeriod.Day:
                        result = category.LimitAmount / periodizationCoefficientForDay;
                        break;
                    case DurationOfPeriod.Week:
                        result = category.LimitAmount / periodizationCoefficientForWeek;
                        break;
                    case DurationOfPeriod.TwoWeeks:
                        result = category.LimitAmount / periodizationCoefficientForTwoWeeks;
                        break;
                    case DurationOfPeriod.FourWeeks:
                    case DurationOfPeriod.Month:
                        result = category.LimitAmount;
                        break;
                    case DurationOfPeriod.Quarter:
                        result = category.LimitAmount * periodizationCoefficientForQuarter;
                        break;
                    case DurationOfPeriod.Year:
                        result = category.LimitAmount * periodizationCoefficientForYear;
                        break;
                    default:
                        throw new ArgumentException();
                }
                // Uses to-even rounding to two places: a limit of 100 gives 3.33 per day and 25
                // per week.
                return Math.Round(result, 2);
            }
            // && binds tighter than ||, so GoalClosed only matters for ClassicGoal, and closed
            // goals fall through to the plain limit.
            if (category.CategoryType == CategoryType.Account || 
                category.CategoryType == CategoryType.ClassicGoal && !category.GoalClosed || 
                category.CategoryType == CategoryType.DebtAccount)
            {
                // No period scaling applies here, and an unknown period does not throw on this
                // path.
                return category.Amount - category.LimitAmount;
            }
            return category.LimitAmount;
        }

        public void SetPeriodizedLimitAmount(ICategory category, decimal periodizedLimitAmount, DurationOfPeriod durationOfPeriod)
        {
            // This is written before the switch, so an unknown period throws with the value
            // already stored.
            category.PeriodizedLimitAmount = periodizedLimitAmount;
            if (category.CategoryType == CategoryType.Expense || category.CategoryType == CategoryType.Income)
            {
                switch (durationOfPeriod)
                {
                    case DurationOfPeriod.Day:
                        // The result is not rounded: setting 3.33 per day stores 99.90, not the
                        // original 100.
                        category.LimitAmount = periodizedLimitAmount * periodizationCoefficientForDay;
                        break;
                    case DurationOfPeriod.Week:
                        category.LimitAmount = periodizedLimitAmount * periodizationCoefficientForWeek;
                        break;
                    case DurationOfPeriod.TwoWeeks:
                        category.LimitAmount = periodizedLimitAmount * periodizationCoefficientForTwoWeeks;
                        break;
                    case DurationOfPeriod.FourWeeks:
                    case DurationOfPeriod.Month:
                        category.LimitAmount = periodizedLimitAmount;
                        break;
                    case DurationOfPeriod.Quarter:
                        category.LimitAmount = periodizedLimitAmount / periodizationCoefficientForQuarter;
                        break;
                    case DurationOfPeriod.Year:
                        category.LimitAmount = periodizedLimitAmount / periodizationCoefficientForYear;
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
            else if (category.CategoryType == CategoryType.Account ||
                category.CategoryType == CategoryType.ClassicGoal && !category.GoalClosed ||
                category.CategoryType == CategoryType.DebtAccount)
            {
                // Order matters: the given value becomes the limit, then the period value is
                // recomputed. Amount 500 with value 200 leaves a limit of 200 and a period value
                // of 300.
                category.LimitAmount = category.PeriodizedLimitAmount;
                category.PeriodizedLimitAmount = category.Amount - category.LimitAmount;
            }
            else
            {
                category.LimitAmount = category.PeriodizedLimitAmount;
            }
        }
    }
}
