/*
 * Pairs a display name for a period with its per-category statistics.
 */
namespace EvdeRen.Logic
{
    using System.Collections.Generic;

    using EvdeRen.Data;

    public class PeriodData
    {
        public string PeriodName { get; set; }
        public IEnumerable<CategoryPeriodStatistics> Statistics { get; set; }
    }
}
