/*
 * Declares the period arithmetic that BudgetingPeriodService implements: periods numbered from a
 * start date, their intervals and their day counts. The default-month variants take a start date
 * and always step by whole months.
 */
using System;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Evderen.Services.CommonLogic.Budgeting
{
    public interface IBudgetingPeriodService
    {
        int GetPeriodNumber(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        DateInterval CreateBudgetingDateInterval(int periodNumber, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        DateInterval CreateBudgetingDateInterval(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        DateInterval CreateDefaultMonthBudgetingDateInterval(int periodNumber, DateTime defaultPeriodStartDate);
        /// <summary>
        /// BudgetingPeriodService counts from 1, so the period's first day gives 1.
        /// </summary>
        int GetNumberOfDaysFromPeriodStart(DateTime fromDate, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        int GetNumberOfDaysInPeriod(int periodNumber, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        int GetCurrentPeriodNumber(DurationOfPeriod periodDuration, DateTime periodStart);
        DateInterval GetCurrentPeriod(DurationOfPeriod periodDuration, DateTime periodStart);
        int GetNumberOfDaysInPeriod(DateTime date, DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);
        int GetDefaultMonthPeriodNumber(DateTime date, DateTime defaultPeriodStartDate);
        /// <summary>
        /// BudgetingPeriodService returns the start of the month period after the one holding the
        /// date.
        /// </summary>
        DateTime GetPeriodEndDateExcludeForecast(DateTime date, DateTime defaultPeriodStartsAt);
    }
}
