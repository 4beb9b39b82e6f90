/*
 * Contract for getting, creating, updating, deleting and completing transactions, including those
 * generated from a repeating setting.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;

namespace EvdeRen.Logic
{
    public interface ITransactionController
    {
        Transaction Get(string uid);
        List<Transaction> GetForRepeating(string id);
        /// <summary>
        /// Amounts arrive as strings; every argument after date is optional, and debtDeadline
        /// defaults to default(DateTime).
        /// </summary>
        Transaction Create(Category source, Category destination, string sourceAmount, string destinationAmount, string note, DateTime date, string debtorCreditor = "", DateTime debtDeadline = default(DateTime), IList<Tag> tags = null, string tagsOwnerUid = "", RepeatingTransactionModel repeating = null, Action<string> errorCallback = null);
        /// <summary>
        /// Unlike Create, only repeating and errorCallback are optional here, and it also takes
        /// debtPaymentDate.
        /// </summary>
        Transaction Update(string uid, Category source, Category destination, string sourceAmount, string destinationAmount, string note, DateTime date, string debtorCreditor, DateTime debtDeadline, DateTime debtPaymentDate, IList<Tag> tags, RepeatingTransactionModel repeating = null, Action<string> errorCallback = null);
        void Delete(string uid);
        bool Complete(Transaction transaction);
    }
}
