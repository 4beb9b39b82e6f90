/*
 * Contract for building Transaction objects. It covers fresh ones with new uids, rebuilds of an
 * existing uid for saving edits, virtual starting balances, copies of a prototype, restored copies
 * of deleted rows, and rows generated from a legacy recurring transaction.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data.Tags;

namespace EvdeRen.Data.Transactions.Factories
{
    public interface ITransactionFactory
    {
        /// <summary>
        /// tags is optional; leaving it out gives an empty tag line.
        /// </summary>
        Transaction Create(string sourceUid, string destinationUid, decimal sourceAmount, decimal destinationAmount, decimal defaultAmount,
            DateTime date, TransactionType transactionType, string debtorCreditor, DateTime debtDeadline, string note, IList<Tag> tags = null);

        Transaction CreateForUpdate(string uid, string sourceUid, string destinationUid, TransactionType transactionType, decimal sourceAmount,
            decimal destinationAmount, decimal defaultAmount, DateTime date, string debtorCreditor, DateTime debtDeadline, DateTime debtPaymentDate,
            string note, IList<Tag> tags, long createdTimestamp, bool isComplete, int counter, string repeatingParentId);

        Transaction CreateVirtual(string accountUid, decimal amount);

        Transaction CreateBasedOn(Transaction prototype);

        Transaction CreateRestored(Transaction deletedTransaction);

        Transaction CreateFromRecurring(RecurringTransaction recurring, decimal defaultAmount, DateTime date, long timestamp, string tagLine);
    }
}
