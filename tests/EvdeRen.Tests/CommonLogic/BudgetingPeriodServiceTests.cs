/*
 * Pins the period arithmetic of BudgetingPeriodService and the whole-month count of
 * DateSpanCalculator beneath it. From a first period start and a length, GetPeriodNumber says
 * which numbered period holds a date. CreateBudgetingDateInterval gives that period's first day
 * and the next period's first day, and the day counts give its length and a date's place in it.
 * Week-based lengths step by fixed days; month-based ones step by calendar months from the start's
 * day, clamped in short months.
 */
using System;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.CommonLogic
{
    public class BudgetingPeriodServiceTests
    {
        private readonly BudgetingPeriodService service = new BudgetingPeriodService(new DateSpanCalculator());

        [Fact]
        public void MonthPeriodOfADateRunsFromTheStartDayToTheSameDayNextMonth()
        {
            // 20 March is two whole months past 10 January, so it falls in the period starting 10
            // March.
            var interval = service.CreateBudgetingDateInterval(Day.Of("2024-03-20"), DurationOfPeriod.Month, Day.Of("2024-01-10"));

            Assert.Equal(Day.Of("2024-03-10"), interval.StartDateInclude);
            Assert.Equal(Day.Of("2024-04-10"), interval.EndDateInclude);
        }

        /// <summary>
        /// Week-based numbers are the days since the start divided by the length, rounded down: 15
        /// days give week 2, and 31 December, one day before the start, gives -1. Month-based
        /// numbers count whole months, so with a 15th start the 14th of a later month stays in the
        /// period before; 20 August, seven months on, is quarter 2.
        /// </summary>
        [Theory]
        [InlineData(DurationOfPeriod.Day, "2024-01-01", "2024-01-10", 9, "2024-01-10", "2024-01-11")]
        [InlineData(DurationOfPeriod.Week, "2024-01-01", "2024-01-16", 2, "2024-01-15", "2024-01-22")]
        [InlineData(DurationOfPeriod.Week, "2024-01-01", "2024-01-14", 1, "2024-01-08", "2024-01-15")]
        [InlineData(DurationOfPeriod.Week, "2024-01-01", "2023-12-31", -1, "2023-12-25", "2024-01-01")]
        [InlineData(DurationOfPeriod.TwoWeeks, "2024-01-01", "2024-01-28", 1, "2024-01-15", "2024-01-29")]
        [InlineData(DurationOfPeriod.TwoWeeks, "2024-01-01", "2024-01-29", 2, "2024-01-29", "2024-02-12")]
        [InlineData(DurationOfPeriod.FourWeeks, "2024-01-01", "2024-02-01", 1, "2024-01-29", "2024-02-26")]
        [InlineData(DurationOfPeriod.Month, "2024-01-15", "2024-03-14", 1, "2024-02-15", "2024-03-15")]
        [InlineData(DurationOfPeriod.Month, "2024-01-15", "2024-03-15", 2, "2024-03-15", "2024-04-15")]
        [InlineData(DurationOfPeriod.Quarter, "2024-01-15", "2024-08-20", 2, "2024-07-15", "2024-10-15")]
        [InlineData(DurationOfPeriod.Quarter, "2024-01-15", "2024-07-14", 1, "2024-04-15", "2024-07-15")]
        [InlineData(DurationOfPeriod.Year, "2024-01-15", "2025-01-14", 0, "2024-01-15", "2025-01-15")]
        [InlineData(DurationOfPeriod.Year, "2024-01-15", "2025-01-15", 1, "2025-01-15", "2026-01-15")]
        // Only the date is truncated: a start at 10:00 keeps the next morning in period 0.
        [InlineData(DurationOfPeriod.Day, "2024-01-01 10:00", "2024-01-02 09:00", 0, "2024-01-01 10:00", "2024-01-02 10:00")]
        public void DateFallsInItsNumberedPeriod(DurationOfPeriod duration, string start, string date, int number, string from, string to)
        {
            Assert.Equal(number, service.GetPeriodNumber(Day.Of(date), duration, Day.Of(start)));
            var interval = service.CreateBudgetingDateInterval(Day.Of(date), duration, Day.Of(start));
            Assert.Equal(Day.Of(from), interval.StartDateInclude);
            // The end is the next period's first day, so neighbouring periods share it.
            Assert.Equal(Day.Of(to), interval.EndDateInclude);
        }

        /// <summary>
        /// Numbers follow DateSpanCalculator: 31 January to 28 February is 0 months because 28 is
        /// before 31, so that day stays in period 0, which runs 28 days. From 29 February 2024, 28
        /// February 2025 is 11 months on; period 11 starts 29 January 2025 and runs 30 days.
        /// </summary>
        [Theory]
        // From the 31st the starts are Feb 28, then Mar 31 again: clamping does not build up.
        [InlineData("2023-01-31", "2023-02-27", 0, "2023-01-31", 28)]
        [InlineData("2023-01-31", "2023-02-28", 0, "2023-01-31", 28)]
        [InlineData("2023-01-31", "2023-03-01", 1, "2023-02-28", 31)]
        [InlineData("2023-01-31", "2023-03-31", 2, "2023-03-31", 30)]
        [InlineData("2024-01-31", "2024-02-15", 0, "2024-01-31", 29)]
        [InlineData("2024-02-29", "2025-02-28", 11, "2025-01-29", 30)]
        public void MonthPeriodsFromAMonthEnd(string start, string date, int number, string from, int days)
        {
            Assert.Equal(number, service.GetPeriodNumber(Day.Of(date), DurationOfPeriod.Month, Day.Of(start)));
            // This overload takes the period number instead of a date.
            Assert.Equal(Day.Of(from), service.CreateBudgetingDateInterval(number, DurationOfPeriod.Month, Day.Of(start)).StartDateInclude);
            Assert.Equal(days, service.GetNumberOfDaysInPeriod(Day.Of(date), DurationOfPeriod.Month, Day.Of(start)));
        }

        /// <summary>
        /// A period's first day counts as 1: 8 January opens the second week, and 29 February is
        /// day 29 of the February period.
        /// </summary>
        [Theory]
        [InlineData(DurationOfPeriod.Week, "2024-01-08", 1)]
        [InlineData(DurationOfPeriod.Week, "2024-01-10", 3)]
        [InlineData(DurationOfPeriod.Week, "2024-01-14", 7)]
        [InlineData(DurationOfPeriod.Month, "2024-02-29", 29)]
        public void DaysFromPeriodStartCountFromOne(DurationOfPeriod duration, string date, int days)
        {
            Assert.Equal(days, service.GetNumberOfDaysFromPeriodStart(Day.Of(date), duration, Day.Of("2024-01-01")));
        }

        [Fact]
        public void DefaultMonthPeriodEndsAtTheNextMonthStart()
        {
            // 16 January at 18:00 gives the end 1 February, the first day of the next period.
            Assert.Equal(Day.Of("2024-02-01"), service.GetPeriodEndDateExcludeForecast(Day.Of("2024-01-16 18:00"), Day.Of("2024-01-01")));
            Assert.Equal(2, service.GetDefaultMonthPeriodNumber(Day.Of("2024-03-05"), Day.Of("2024-01-05")));
            var interval = service.CreateDefaultMonthBudgetingDateInterval(2, Day.Of("2024-01-05"));
            Assert.Equal(Day.Of("2024-03-05"), interval.StartDateInclude);
            Assert.Equal(Day.Of("2024-04-05"), interval.EndDateInclude);
        }
    }

    public class DateSpanCalculatorTests
    {
        /// <summary>
        /// Whole months are the calendar months between the dates, less one when the end's day of
        /// month is before the start's: 15 January to 14 March is 2 less 1. Reversed, 20 March to
        /// 15 January is 2 apart and 15 is before 20, so 1.
        /// </summary>
        [Theory]
        [InlineData("2024-01-15", "2024-03-15", 2)]
        [InlineData("2024-01-15", "2024-03-14", 1)]
        [InlineData("2024-01-31", "2024-02-29", 0)]
        [InlineData("2023-11-10", "2024-02-10", 3)]
        [InlineData("2024-01-15", "2024-01-15", 0)]
        // Either order gives the calendar months apart; the day check still compares start with end.
        [InlineData("2024-03-15", "2024-01-15", 2)]
        [InlineData("2024-03-14", "2024-01-15", 2)]
        [InlineData("2024-03-20", "2024-01-15", 1)]
        public void CountsWholeMonths(string start, string end, int months)
        {
            Assert.Equal(months, new DateSpanCalculator().TotalMonth(Day.Of(start), Day.Of(end)));
        }
    }
}
