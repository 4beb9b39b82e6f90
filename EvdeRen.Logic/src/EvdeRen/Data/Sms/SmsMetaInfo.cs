using System;
using SQLite;

namespace EvdeRen.Data.Sms
{
    // What was read from a bank SMS.
    public class SmsMetaInfo
    {
        [PrimaryKey]
        public string Uid { get; set; }

        public string CategoryUid { get; set; }

        public string CardNumber { get; set; }

        public string Currency { get; set; }

        public string Merchant { get; set; }

        // The text of the SMS.
        public string Message { get; set; }

        public decimal Amount { get; set; }

        public SmsType Type { get; set; }

        public DateTime Date { get; set; }

        public SmsParsingStatus Status { get; set; }
    }
}
