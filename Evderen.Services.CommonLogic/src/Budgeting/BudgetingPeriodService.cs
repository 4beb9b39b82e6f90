/*
 * Maps dates to numbered budgeting periods counted from a start date, and maps period numbers back
 * to dates. GetPeriodNumber turns a date into a period index. The private GetPeriodStartDate turns
 * an index back into that period's first moment. Most public methods combine the two and take the
 * next index's start as the end of the current period. Day and week lengths step by fixed day
 * counts, while month, quarter and year lengths count months through IDateSpanCalculator and step
 * with AddMonths.
 */
using System;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Evderen.Services.CommonLogic.Budgeting
{
	public class BudgetingPeriodService : IBudgetingPeriodService
	{
		private readonly IDateSpanCalculator dateSpanCalculator;
		private const int daysInAWeek = 7;
	    private const int daysInTwoWeeks = 14;
	    private const int daysInFourWeeks = 28;
		private const int monthsInAQuarter = 3;
		private const int monthsInAYear = 12;

		public BudgetingPeriodService(IDateSpanCalculator dateSpanCalculator)
		{
			this.dateSpanCalculator = dateSpanCalculator;
		}

		public int GetPeriodNumber(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			// Only the date is truncated, so a time of day on periodStartsAt still shifts the
			// count. TimeSpan.Days also drops partial days toward zero.
			date = date.Date;
			var diffDays = (date - periodStartsAt).Days;
			switch (durationOfPeriod)
			{
				case DurationOfPeriod.Day:
					return (int) diffDays;
				case DurationOfPeriod.Week:
					// Floor keeps earlier dates in negative periods: 15 days gives period 2, and
					// -1 day gives -1 rather than 0.
					return (int) Math.Floor((double) diffDays/daysInAWeek);
			    case DurationOfPeriod.TwoWeeks:
                    return (int) Math.Floor((double) diffDays/daysInTwoWeeks);
                case DurationOfPeriod.FourWeeks:
                    return (int) Math.Floor((double) diffDays/daysInFourWeeks);
                case DurationOfPeriod.Month:
					return dateSpanCalculator.TotalMonth(periodStartsAt, date);
				case DurationOfPeriod.Quarter:
					double diffMonths = dateSpanCalculator.TotalMonth(periodStartsAt, date);
					// Example: 7 whole months gives quarter 2.
					return (int)Math.Floor(diffMonths / monthsInAQuarter);
				case DurationOfPeriod.Year:
                    diffMonths = dateSpanCalculator.TotalMonth(periodStartsAt, date);
                    return (int)Math.Floor(diffMonths/monthsInAYear);
                default:
					throw new ArgumentException();
			}
		}

		public DateInterval CreateBudgetingDateInterval(int periodNumber, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			var periodStartDate = GetPeriodStartDate(periodNumber, durationOfPeriod, periodStartsAt);
			// The end is the next period's start, so neighbouring intervals share a boundary.
			var periodEndDate = GetPeriodStartDate(periodNumber + 1, durationOfPeriod, periodStartsAt); 
			return DateInterval.Create(periodStartDate, true, periodEndDate, true);
		}

		public DateInterval CreateBudgetingDateInterval(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			int periodNumber = GetPeriodNumber(date, durationOfPeriod, periodStartsAt);
			DateInterval result = CreateBudgetingDateInterval(periodNumber, durationOfPeriod, periodStartsAt);
			// When the end lands on the last representable day, it is replaced with the current
			// local time.
			if (result.EndDateExclude.Date == DateTime.MaxValue.Date)
			{
				result.SetEndDateIncluded(DateTime.Now);
			}
			return result;
		}

		public int GetNumberOfDaysInPeriod(int periodNumber, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			// Month-based lengths vary: with a start on the 31st of January in a common year,
			// period 0 has 28 days.
			return (GetPeriodStartDate(periodNumber + 1, durationOfPeriod, periodStartsAt) - GetPeriodStartDate(periodNumber, durationOfPeriod, periodStartsAt)).Days;
		}

		public int GetNumberOfDaysFromPeriodStart(DateTime fromDate, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			// Counts from 1, so the period's first day returns 1.
			return (fromDate - GetPeriodStartDate(fromDate, durationOfPeriod, periodStartsAt)).Days + 1;
		}

		public int GetCurrentPeriodNumber(DurationOfPeriod periodDuration, DateTime periodStart)
		{
			// Uses local time, not UTC.
			return GetPeriodNumber(DateTime.Now.Date, periodDuration, periodStart);
		}

		public DateInterval GetCurrentPeriod(DurationOfPeriod periodDuration, DateTime periodStart)
		{
			var periodNumber = GetCurrentPeriodNumber(periodDuration, periodStart);
			return CreateBudgetingDateInterval(periodNumber, periodDuration, periodStart);
		}

		private DateTime GetPeriodStartDate(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			return GetPeriodStartDate(GetPeriodNumber(date.Date, durationOfPeriod, periodStartsAt), durationOfPeriod, periodStartsAt);
		}

		private static DateTime GetPeriodStartDate(int periodNumber, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			switch (durationOfPeriod)
			{
				case DurationOfPeriod.Day:
					return periodStartsAt.AddDays(periodNumber);
				case DurationOfPeriod.Week:
					return periodStartsAt.AddDays(periodNumber*daysInAWeek);
			    case DurationOfPeriod.TwoWeeks:
					return periodStartsAt.AddDays(periodNumber*daysInTwoWeeks);
			    case DurationOfPeriod.FourWeeks:
			        return periodStartsAt.AddDays(periodNumber*daysInFourWeeks);
                case DurationOfPeriod.Month:
                    // Each start is computed from periodStartsAt rather than from the previous
                    // period, so day clamping does not build up. From the 31st, period 1 falls on
                    // the month's last day, but period 2 is on the 31st again.
                    return periodStartsAt.AddMonths(periodNumber);
                case DurationOfPeriod.Quarter:
					return periodStartsAt.AddMonths(periodNumber * monthsInAQuarter);
                case DurationOfPeriod.Year:
                    return periodStartsAt.AddMonths(periodNumber * monthsInAYear);
                default:
					throw new ArgumentException();
			}
		}

		public DateInterval CreateDefaultMonthBudgetingDateInterval(int periodNumber, DateTime defaultPeriodStartDate)
		{
			// Uses the same month stepping as the Month case, with no period length argument.
			return DateInterval.Create(defaultPeriodStartDate.AddMonths(periodNumber), true, defaultPeriodStartDate.AddMonths(periodNumber + 1), true);
		}

		public int GetNumberOfDaysInPeriod(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt)
		{
			return GetNumberOfDaysInPeriod(GetPeriodNumber(date.Date, durationOfPeriod, periodStartsAt), durationOfPeriod, periodStartsAt);
		}

		public int GetDefaultMonthPeriodNumber(DateTime date, DateTime defaultPeriodStartDate)
		{
			return dateSpanCalculator.TotalMonth(defaultPeriodStartDate, date);
		}

		public DateTime GetPeriodEndDateExcludeForecast(DateTime date, DateTime defaultPeriodStartsAt)
		{
			int periodNumber = dateSpanCalculator.TotalMonth(defaultPeriodStartsAt, date.Date);
			// Example: a start on the 1st and a date on the 16th of that month give period 0, so
			// the result is the start plus one month.
			return defaultPeriodStartsAt.AddMonths(periodNumber + 1);
		}
	}
}
