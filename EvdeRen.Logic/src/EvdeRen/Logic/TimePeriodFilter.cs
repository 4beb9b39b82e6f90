/*
 * Stores an optional custom date range; setting either bound or both turns the range on, and
 * resetting only clears the flag.
 */
namespace EvdeRen.Logic
{
    using System;


    public class TimePeriodFilter : ITimePeriodFilter
    {
        public TimePeriodFilter()
        {
            IsCustomPeriodEnabled = false;
        }

        public bool IsCustomPeriodEnabled { get; protected set; }
        /// <summary>
        /// Both bounds are DateTime.MinValue until set, and setting only one bound keeps the
        /// other's previous value.
        /// </summary>
        public DateTime CustomPeriodStartDateInclusive { get; protected set; }
        public DateTime CustomPeriodEndDateInclusive { get; protected set; }

        public void SetTimePeriodFilter(DateTime startDateInclusive, DateTime endDateInclusive)
        {
            CustomPeriodStartDateInclusive = startDateInclusive;
            CustomPeriodEndDateInclusive = endDateInclusive;
            IsCustomPeriodEnabled = true;
        }

        public void SetTimePeriodFilterStartDate(DateTime startDateInclusive)
        {
            CustomPeriodStartDateInclusive = startDateInclusive;
            IsCustomPeriodEnabled = true;
        }

        public void SetTimePeriodFilterEndDate(DateTime endDateInclusive)
        {
            CustomPeriodEndDateInclusive = endDateInclusive;
            IsCustomPeriodEnabled = true;
        }

        public void ResetTimePeriodFilter()
        {
            // The stored dates are kept, so a later single-bound setter re-enables the old other
            // bound.
            IsCustomPeriodEnabled = false;
        }
    }
}
