using SQLite;

namespace EvdeRen.Data.Sms
{
    // A regular expression that finds a part of a bank's SMS.
    public class Pattern
    {
        [PrimaryKey]
        public string Uid { get; set; }

        [Indexed]
        public string BankUid { get; set; }

        public string Value { get; set; }

        public PatternPurpose Purpose { get; set; }

        public long Timestamp { get; set; }

        public bool Deleted { get; set; }
    }
}
