/*
 * A single statistic value for one period; a value of exactly zero counts as empty.
 */
using System;

namespace EvdeRen.Data
{
    public class OneValueStatistics : IDateStatistics
    {
        public DateTime PeriodStartDate { get; set; }

        public decimal Value { get; set; }

        public bool IsEmpty
        {
            get { return Value == 0; }
        }
    }
}
