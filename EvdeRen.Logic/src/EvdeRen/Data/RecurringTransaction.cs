using System;
using SQLite;

namespace EvdeRen.Data
{
    // The legacy table of recurring transactions, converted to repeating transactions by the migration.
    public class RecurringTransaction
    {
        [PrimaryKey]
        public string Uid { get; set; }

        public string SourceUid { get; set; }

        public string DestinationUid { get; set; }

        public string TagLine { get; set; }

        public decimal SourceAmount { get; set; }

        public decimal DestinationAmount { get; set; }

        public DateTime LastRecurred { get; set; }

        public RecurringType RecuringType { get; set; }
    }
}
