/*
 * Holds a transaction's repeat settings in the same shape as RepeatingTransaction, without Counter
 * or Timestamp.
 */
using System;

namespace EvdeRen.Data.Transactions.RepeatingTransactions
{
    // The repeat settings as the screens edit them.
    public class RepeatingTransactionModel
    {
        public string Id { get; set; }

        public Transaction Prototype { get; set; }

        public RepeatingPeriod Period { get; set; }

        public int Frequency { get; set; }

        public DayOfWeek[] RepeatingDays { get; set; }

        public DateTime LastRepeatDate { get; set; }

        public DateTime RepeatUntil { get; set; }

        /// <summary>
        /// Has no counterpart in RepeatingTransaction; RepeatingModelConverter leaves it false.
        /// </summary>
        public bool RepeatPastTransaction { get; set; }

        public bool Deleted { get; set; }
    }
}
