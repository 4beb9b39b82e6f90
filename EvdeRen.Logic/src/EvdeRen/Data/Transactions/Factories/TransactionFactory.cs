/*
 * Creates Transaction objects with ids from IIdFactory and times from IDateTimeService: UTC ticks
 * for sync timestamps and the Now date for deciding completeness. Fresh rows get both
 * CreatedTimestamp and Timestamp set to now, while edits keep their uid and creation time and only
 * bump Timestamp. CreateBasedOn and CreateRestored go through the private Copy and then give the
 * copy a new uid and undelete it. Tags are joined into the comma-separated TagLine that
 * Transaction.GetTagUIds and the repository's tag queries read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Tags;
using Services.CommonLogic.Common;

namespace EvdeRen.Data.Transactions.Factories
{
    public class TransactionFactory : ITransactionFactory
    {
        private readonly IIdFactory idFactory;
        private readonly IDateTimeService dateTimeService;

        public TransactionFactory(IIdFactory idFactory, IDateTimeService dateTimeService)
        {
            this.idFactory = idFactory;
            this.dateTimeService = dateTimeService;
        }

        // A transaction dated after today is planned: it is not complete until it is confirmed.
        public Transaction Create(string sourceUid, string destinationUid, decimal sourceAmount, decimal destinationAmount, decimal defaultAmount,
            DateTime date, TransactionType transactionType, string debtorCreditor, DateTime debtDeadline, string note, IList<Tag> tags = null)
        {
            // Read once so that CreatedTimestamp and Timestamp are equal on a new row.
            long now = dateTimeService.UtcTicks;
            // Completeness compares days only: with today March 10, a date of March 10 at 23:00 is
            // complete, while March 11 is planned. DestinationUid and DestinationUidVer2 get the
            // same uid.
            return new Transaction
            {
                Uid = idFactory.Create(),
                SourceUid = sourceUid,
                DestinationUid = destinationUid,
                DestinationUidVer2 = destinationUid,
                SourceAmount = sourceAmount,
                DestinationAmount = destinationAmount,
                DefaultAmount = defaultAmount,
                Date = date,
                TransactionType = transactionType,
                DebtorCreditor = debtorCreditor,
                DebtDeadLine = debtDeadline,
                Note = note,
                TagLine = ToTagLine(tags),
                IsComplete = date.Date <= dateTimeService.Now.Date,
                CreatedTimestamp = now,
                Timestamp = now
            };
        }

        /// <summary>
        /// Keeps the given uid, creation time, completeness and counter, and stamps only Timestamp
        /// with now, so sync treats the row as changed. Fields not passed, such as Virtual, Deleted
        /// and RecurringType, start at their defaults.
        /// </summary>
        public Transaction CreateForUpdate(string uid, string sourceUid, string destinationUid, TransactionType transactionType, decimal sourceAmount,
            decimal destinationAmount, decimal defaultAmount, DateTime date, string debtorCreditor, DateTime debtDeadline, DateTime debtPaymentDate,
            string note, IList<Tag> tags, long createdTimestamp, bool isComplete, int counter, string repeatingParentId)
        {
            return new Transaction
            {
                Uid = uid,
                SourceUid = sourceUid,
                DestinationUid = destinationUid,
                DestinationUidVer2 = destinationUid,
                TransactionType = transactionType,
                SourceAmount = sourceAmount,
                DestinationAmount = destinationAmount,
                DefaultAmount = defaultAmount,
                Date = date,
                DebtorCreditor = debtorCreditor,
                DebtDeadLine = debtDeadline,
                DebtPaymentDate = debtPaymentDate,
                Note = note,
                TagLine = ToTagLine(tags),
                CreatedTimestamp = createdTimestamp,
                Timestamp = dateTimeService.UtcTicks,
                IsComplete = isComplete,
                Counter = counter,
                RepeatingParentId = repeatingParentId
            };
        }

        // The starting balance of an account: it comes from nowhere.
        public Transaction CreateVirtual(string accountUid, decimal amount)
        {
            // The account is only the destination: SourceUid stays null and all three amounts
            // equal the balance. The row is dated now with the time of day, marked virtual so that
            // Sql.NotVirtual queries skip it, and complete at once.
            long now = dateTimeService.UtcTicks;
            return new Transaction
            {
                Uid = idFactory.Create(),
                DestinationUid = accountUid,
                DestinationUidVer2 = accountUid,
                SourceAmount = amount,
                DestinationAmount = amount,
                DefaultAmount = amount,
                Date = dateTimeService.Now,
                TransactionType = TransactionType.VirtualSourceIsNull,
                Virtual = true,
                IsComplete = true,
                CreatedTimestamp = now,
                Timestamp = now
            };
        }

        /// <summary>
        /// Copies every listed field, date and completeness included. It then gives a new uid,
        /// clears Deleted and sets both timestamps to now, so the new row reads as created now.
        /// </summary>
        public Transaction CreateBasedOn(Transaction prototype)
        {
            var transaction = Copy(prototype);
            transaction.Uid = idFactory.Create();
            transaction.Deleted = false;
            transaction.CreatedTimestamp = transaction.Timestamp = dateTimeService.UtcTicks;
            return transaction;
        }

        // A deleted transaction comes back as a new one, since the deleted row stays for sync.
        public Transaction CreateRestored(Transaction deletedTransaction)
        {
            // Unlike CreateBasedOn, the copy keeps the deleted row's CreatedTimestamp; only
            // Timestamp is set to now.
            var transaction = Copy(deletedTransaction);
            transaction.Uid = idFactory.Create();
            transaction.Deleted = false;
            transaction.Timestamp = dateTimeService.UtcTicks;
            return transaction;
        }

        /// <summary>
        /// The caller supplies both timestamps, the default amount and the tag line. The row is
        /// always complete whatever its date, and TransactionType and RecurringType stay at their
        /// defaults.
        /// </summary>
        public Transaction CreateFromRecurring(RecurringTransaction recurring, decimal defaultAmount, DateTime date, long timestamp, string tagLine)
        {
            return new Transaction
            {
                Uid = idFactory.Create(),
                SourceUid = recurring.SourceUid,
                DestinationUid = recurring.DestinationUid,
                DestinationUidVer2 = recurring.DestinationUid,
                SourceAmount = recurring.SourceAmount,
                DestinationAmount = recurring.DestinationAmount,
                DefaultAmount = defaultAmount,
                Date = date,
                TagLine = tagLine,
                IsComplete = true,
                CreatedTimestamp = timestamp,
                Timestamp = timestamp
            };
        }

        /// <summary>
        /// Example: tags with uids u1 and u2 give "u1,u2"; null gives an empty line.
        /// </summary>
        private static string ToTagLine(IList<Tag> tags)
        {
            return tags == null ? string.Empty : string.Join(",", tags.Select(tag => tag.UId));
        }

        /// <summary>
        /// Copies field by field into a new object, so callers can change uid, flags and timestamps
        /// without touching the source. Both callers replace the uid copied here.
        /// </summary>
        private static Transaction Copy(Transaction source)
        {
            return new Transaction
            {
                Uid = source.Uid,
                SourceUid = source.SourceUid,
                DestinationUid = source.DestinationUid,
                DestinationUidVer2 = source.DestinationUidVer2,
                Note = source.Note,
                TagLine = source.TagLine,
                DebtorCreditor = source.DebtorCreditor,
                DebtPaymentTransactionId = source.DebtPaymentTransactionId,
                RepeatingParentId = source.RepeatingParentId,
                SourceAmount = source.SourceAmount,
                DestinationAmount = source.DestinationAmount,
                DefaultAmount = source.DefaultAmount,
                Date = source.Date,
                DebtDeadLine = source.DebtDeadLine,
                DebtPaymentDate = source.DebtPaymentDate,
                IsComplete = source.IsComplete,
                Deleted = source.Deleted,
                Virtual = source.Virtual,
                Counter = source.Counter,
                CreatedTimestamp = source.CreatedTimestamp,
                Timestamp = source.Timestamp,
                TransactionType = source.TransactionType,
                RecurringType = source.RecurringType
            };
        }
    }
}
