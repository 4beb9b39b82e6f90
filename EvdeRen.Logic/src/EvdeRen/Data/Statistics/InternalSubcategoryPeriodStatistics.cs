namespace Data.Statistics
{
    // A sum for a category, or for one tag of it when TagUid is set.
    public class InternalSubcategoryPeriodStatistics
    {
        public string CategoryUid { get; set; }

        public string TagUid { get; set; }

        public decimal Amount { get; set; }
    }
}
