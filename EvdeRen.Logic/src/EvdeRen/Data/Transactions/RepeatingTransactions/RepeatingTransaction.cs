using System;
using Newtonsoft.Json;
using SQLite;

namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    // Repeats its prototype transaction every Frequency periods until RepeatUntil.
    public class RepeatingTransaction
    {
        [PrimaryKey]
        public string Id { get; set; }

        [Ignore]
        public Transaction Prototype { get; set; }

        public RepeatingPeriod Period { get; set; }

        public int Frequency { get; set; }

        public int Counter { get; set; }

        [Ignore]
        public DayOfWeek[] RepeatingDays { get; set; }

        // The date of the latest transaction made from the prototype.
        public DateTime LastRepeatDate { get; set; }

        public DateTime RepeatUntil { get; set; }

        public bool Deleted { get; set; }

        public long Timestamp { get; set; }

        // The stored form of Prototype.
        public string TransactionJson
        {
            get { return JsonConvert.SerializeObject(Prototype); }
            set { Prototype = JsonConvert.DeserializeObject<Transaction>(value ?? "null"); }
        }

        // The stored form of RepeatingDays.
        public string DaysJson
        {
            get { return JsonConvert.SerializeObject(RepeatingDays ?? new DayOfWeek[0]); }
            set { RepeatingDays = JsonConvert.DeserializeObject<DayOfWeek[]>(value ?? "[]"); }
        }
    }
}
