using System;

namespace EvdeRen.Data
{
    // A value of a statistic for the period that starts at PeriodStartDate.
    public interface IDateStatistics
    {
        DateTime PeriodStartDate { get; set; }

        bool IsEmpty { get; }
    }
}
