/*
 * Converts a category's LimitAmount into a PeriodizedLimitAmount for a chosen budget period, and
 * back again, writing the results onto the category. Month and FourWeeks leave the value
 * unchanged, so LimitAmount is treated as the monthly figure. Expense and Income categories are
 * scaled by fixed per-month coefficients. Account, open ClassicGoal and DebtAccount categories
 * instead store Amount minus LimitAmount, whatever the period. Both methods are marked obsolete in
 * favour of CategoryBudgetHelper.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Categories
{
	public static class CategoryExtensions
	{
		/// <summary>
		/// Coefficients are counts per month: 30 days, 4 weeks and 2 two-week spans in a month; 3
		/// months in a quarter and 12 months in a year.
		/// </summary>
		private const int periodizationCoefficientForDay = 30;
		private const int periodizationCoefficientForWeek = 4;
		private const int periodizationCoefficientForTwoWeeks = 2;
		private const int periodizationCoefficientForQuarter = 3;
		private const int periodizationCoefficientForYear = 12;

		[Obsolete("Use CategoryBudgetHelper.CalculatePeriodizedLimitAmount instead")]
		public static void UpdatePeriodizedLimitAmount(this ICategory category, DurationOfPeriod durationOfPeriod)
		{
			// Example: a LimitAmount of 300 gives 10 for Day, 75 for Week, 150 for TwoWeeks, 900
			// for Quarter and 3600 for Year.
			if (category.CategoryType == CategoryType.Expense || category.CategoryType == CategoryType.Income)
			{
				decimal periodizedLimitAmount;
				switch (durationOfPeriod)
				{
					case DurationOfPeriod.Day:
						periodizedLimitAmount = category.LimitAmount / periodizationCoefficientForDay;
						break;
					case DurationOfPeriod.Week:
						periodizedLimitAmount = category.LimitAmount / periodizationCoefficientForWeek;
						break;
					case DurationOfPeriod.TwoWeeks:
						periodizedLimitAmount = category.LimitAmount / periodizationCoefficientForTwoWeeks;
						break;
					case DurationOfPeriod.FourWeeks:
					case DurationOfPeriod.Month:
						periodizedLimitAmount = category.LimitAmount;
						break;
					case DurationOfPeriod.Quarter:
						periodizedLimitAmount = category.LimitAmount * periodizationCoefficientForQuarter;
						break;
					case DurationOfPeriod.Year:
						periodizedLimitAmount = category.LimitAmount * periodizationCoefficientForYear;
						break;
					default:
						// Enum values not listed above throw, and the category is left unchanged.
						throw new ArgumentException();
				}
				// Only the scaled branch is rounded to two decimals; 100 per month for Day gives
				// 3.333… and is stored as 3.33.
				category.PeriodizedLimitAmount = Math.Round(periodizedLimitAmount, 2);
			}
			else if (category.CategoryType == CategoryType.Account
				|| category.CategoryType == CategoryType.ClassicGoal && !category.GoalClosed
				|| category.CategoryType == CategoryType.DebtAccount)
			{
				// && binds tighter than ||, so GoalClosed limits only ClassicGoal. Here the value
				// is the amount remaining above the limit, and durationOfPeriod is ignored.
				category.PeriodizedLimitAmount = category.Amount - category.LimitAmount;
			}
			else
			{
				// Every other category type falls through here, including a closed ClassicGoal.
				category.PeriodizedLimitAmount = category.LimitAmount;
			}
		}

		[Obsolete("Use CategoryBudgetHelper.SetPeriodizedLimitAmount instead")]
		public static void SetPeriodizedLimitAmount(this ICategory category, decimal periodizedLimitAmount, DurationOfPeriod durationOfPeriod)
		{
			// This is assigned before any branch runs, so if the switch below throws, the category
			// keeps the new PeriodizedLimitAmount with the old LimitAmount.
			category.PeriodizedLimitAmount = periodizedLimitAmount;
			if (category.CategoryType == CategoryType.Expense || category.CategoryType == CategoryType.Income)
			{
				// This is the inverse of the scaling in UpdatePeriodizedLimitAmount. A Week value
				// of 75 gives a LimitAmount of 300. Quarter and Year divide without rounding, so
				// 100 per quarter gives 33.333….
				switch (durationOfPeriod)
				{
					case DurationOfPeriod.Day:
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
			else if (category.CategoryType == CategoryType.Account
				|| category.CategoryType == CategoryType.ClassicGoal && !category.GoalClosed
				|| category.CategoryType == CategoryType.DebtAccount)
			{
				// The argument becomes the limit, and the periodized value is then recomputed.
				// With Amount 500 and an argument of 200, LimitAmount becomes 200 and
				// PeriodizedLimitAmount becomes 300.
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
