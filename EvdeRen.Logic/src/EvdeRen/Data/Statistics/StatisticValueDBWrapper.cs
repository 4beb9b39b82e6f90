using Evderen.Services.CommonLogic.Common;

namespace Data.Statistics
{
    // A sum over a period, for a category or a tag name when the statistic is split by them.
    public class StatisticValueDBWrapper
    {
        public DateInterval Period { get; set; }

        public decimal Amount { get; set; }

        public string CategoryUid { get; set; }

        public string TagName { get; set; }
    }
}
