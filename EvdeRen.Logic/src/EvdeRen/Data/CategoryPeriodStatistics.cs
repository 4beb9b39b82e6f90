/*
 * One statistics slice for a period: its amount, the amount's text, percentages and color, with
 * child slices of the same shape nested in SubStatistics.
 */
using System.Collections.Generic;
using EvdeRen.Data.Common;

namespace EvdeRen.Data
{
    // A slice of the pie statistics, with the slices of its tags.
    public class CategoryPeriodStatistics
    {
        public CategoryPeriodStatistics()
        {
            // Starting with an empty list makes HasSubstatistics return false rather than throw
            // for a slice with no children.
            SubStatistics = new List<CategoryPeriodStatistics>();
        }

        public string Uid { get; set; }

        public string Name { get; set; }

        public string AmountDescription { get; set; }

        public decimal Amount { get; set; }

        public decimal Percent { get; set; }

        public decimal PercentForPie { get; set; }

        public Color Color { get; set; }

        public IList<CategoryPeriodStatistics> SubStatistics { get; set; }

        public bool HasSubstatistics
        {
            get { return SubStatistics.Count > 0; }
        }
    }
}
