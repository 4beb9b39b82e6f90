/*
 * Reads, removes by category, and wipes rows of the legacy recurring transaction table.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    public interface IRecurringTransactionRepository
    {
        IList<RecurringTransaction> GetAll();

        void DeleteForCategory(string categoryUid);

        void Clear();
    }
}
