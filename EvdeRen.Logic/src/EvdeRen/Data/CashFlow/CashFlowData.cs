using SQLite;

namespace Data.CashFlow
{
    // The balance at the start of a day.
    public class CashFlowData
    {
        // The day, in ticks.
        [PrimaryKey]
        public long Date { get; set; }

        public decimal Value { get; set; }
    }
}
