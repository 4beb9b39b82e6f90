/*
 * Two decimal totals for the period starting at PeriodStartDate.
 */
using System;

namespace EvdeRen.Data
{
    public class TwoValueStatistics : IDateStatistics
    {
        public DateTime PeriodStartDate { get; set; }

        public decimal FirstValue { get; set; }

        public decimal SecondValue { get; set; }

        /// <summary>
        /// Both must be zero; values 5 and -5 still count as non-empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return FirstValue == 0 && SecondValue == 0; }
        }
    }
}
