/*
 * One category's amount within a day's statistics, with entries of the same shape nested for its
 * subcategories; Subcategories starts as an empty list.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    public class DayStatisticsEntry
    {
        public DayStatisticsEntry()
        {
            Subcategories = new List<DayStatisticsEntry>();
        }

        public string CategoryUid { get; set; }

        public string CategoryName { get; set; }

        public decimal Amount { get; set; }

        public IList<DayStatisticsEntry> Subcategories { get; set; }
    }
}
