/*
 * Row type for the transaction table, also exposed through ITransaction. Tag membership is kept as
 * one comma-joined uid string, written by AddTagUids and read back by GetTagUIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using SQLite;

namespace EvdeRen.Data
{
    public class Transaction : ITransaction
    {
        [PrimaryKey]
        public string Uid { get; set; }

        public string SourceUid { get; set; }

        public string DestinationUid { get; set; }

        /// <summary>
        /// The repository's category queries and its parent redirection match on this column, not
        /// on DestinationUid; the factories fill both with the same uid.
        /// </summary>
        public string DestinationUidVer2 { get; set; }

        public string Note { get; set; }

        // The uids of the transaction's tags, comma separated.
        public string TagLine { get; set; }

        public string DebtorCreditor { get; set; }

        public string DebtPaymentTransactionId { get; set; }

        public string RepeatingParentId { get; set; }

        // The legacy recurring transaction this one was made from.
        public string RecurringTransactionUId { get; set; }

        public decimal SourceAmount { get; set; }

        public decimal DestinationAmount { get; set; }

        // The amount in the default currency.
        public decimal DefaultAmount { get; set; }

        public DateTime Date { get; set; }

        public DateTime DebtDeadLine { get; set; }

        public DateTime DebtPaymentDate { get; set; }

        /// <summary>
        /// Planned transactions are stored as false; a null value matches neither [IsComplete] = 0
        /// nor = 1 in SQL.
        /// </summary>
        public bool? IsComplete { get; set; }

        public bool Deleted { get; set; }

        public bool Virtual { get; set; }

        public int Counter { get; set; }

        public long CreatedTimestamp { get; set; }

        public long Timestamp { get; set; }

        public TransactionType TransactionType { get; set; }

        public RecurringType RecurringType { get; set; }

        /// <summary>
        /// Not a table column, so its value does not survive a database round trip.
        /// </summary>
        [Ignore]
        public IList<string> DebtPaymentTransactionIds { get; set; }

        public IList<string> GetTagUIds()
        {
            if (string.IsNullOrEmpty(TagLine))
            {
                return new List<string>();
            }

            // Empty pieces are dropped: "a,,b," gives [a, b]. A uid containing a comma would be
            // split apart.
            return TagLine.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        // Replaces the tag line with the given uids.
        public void AddTagUids(IList<string> tagUids)
        {
            // Repeats are dropped: [a, b, a] becomes "a,b"; null leaves an empty line.
            TagLine = tagUids == null ? string.Empty : string.Join(",", tagUids.Distinct());
        }

        public override string ToString()
        {
            return string.Format("Transaction Uid={0}, SourceUid={1}, DestinationUid={2}, SourceAmount={3}, DestinationAmount={4}, Date={5}", Uid, SourceUid, DestinationUidVer2, SourceAmount, DestinationAmount, Date);
        }
    }
}
