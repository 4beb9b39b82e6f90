/*
 * One category's figure for a day: its amount, its share as a percent, the amount already
 * formatted as text, and a color.
 */
using EvdeRen.Data.Common;

namespace Data.Statistics
{
    public class CategoryDailyStatistics
    {
        public string CategoryUid { get; set; }

        public string CategoryName { get; set; }

        public string FormattedAmount { get; set; }

        public decimal Amount { get; set; }

        public decimal Percent { get; set; }

        public Color Color { get; set; }
    }
}
