using System.Collections.Generic;

namespace EvdeRen.Data
{
    // What came in and went out on one day; expenses are negative.
    public class DayStatistics
    {
        public DayStatistics()
        {
            Stats = new List<DayStatisticsEntry>();
        }

        public decimal IncomeAmount { get; set; }

        public decimal ExpenseAmount { get; set; }

        public decimal TotalAmount { get; set; }

        public IList<DayStatisticsEntry> Stats { get; set; }
    }
}
