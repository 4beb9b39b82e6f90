/*
 * Repeating transaction storage: lookup by id, running repeats overall, those due by a date or
 * tied to a category, changes after a timestamp, and writes. RepeatingTransactionRepository
 * implements the queries.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data.Transactions.RepeatingTransactions;

namespace EvdeRen.Data
{
    public interface IRepeatingTransactionRepository
    {
        RepeatingTransaction Get(string id);

        List<RepeatingTransaction> GetAllExcludeDeleted();

        List<RepeatingTransaction> GetRepeatingFor(DateTime date);

        List<RepeatingTransaction> GetRepeatingForCategory(string categoryUid);

        IEnumerable<RepeatingTransaction> GetUpdates(long timestamp);

        void Insert(RepeatingTransaction repeating);

        void Update(RepeatingTransaction repeating);

        void Clear();
    }
}
