/*
 * Holds an optional custom date range whose start and end are both inclusive, with set and reset
 * calls.
 */
using System;

namespace EvdeRen.Logic
{
    public interface ITimePeriodFilter
    {
        bool IsCustomPeriodEnabled { get; }
        DateTime CustomPeriodStartDateInclusive { get; }
        DateTime CustomPeriodEndDateInclusive { get; }
        void ResetTimePeriodFilter();
        void SetTimePeriodFilter(DateTime startDateInclusive, DateTime endDateInclusive);
    }
}
