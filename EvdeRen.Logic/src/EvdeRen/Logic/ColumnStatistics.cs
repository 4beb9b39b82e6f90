/*
 * Simple holders for column statistics: a date interval paired with its period type, and two lists
 * of date-based statistics that can be read together.
 */
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public class ColumnStatPeriodInfo
    {
        public ColumnStatPeriodInfo()
        { 
        }
        public Evderen.Services.CommonLogic.Common.DateInterval DateInterval { get; set; }
        public ColumnStatPeriodType NetStatType { get; set; }
    }

    public class ColumnStatistics<TStatistics> where TStatistics : IDateStatistics
    {
        public IList<TStatistics> OtherStats = new List<TStatistics>();
        public IList<TStatistics> FullStats = new List<TStatistics>();

        public ColumnStatistics()
        {
        }

        public IEnumerable<TStatistics> GetAll()
        {
            // Union skips duplicates under default equality and runs lazily, so it reflects later
            // changes to either list.
            return OtherStats.Union(FullStats);
        }
    }
}
