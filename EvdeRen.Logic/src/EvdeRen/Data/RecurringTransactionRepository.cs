/*
 * Reads and deletes rows of the legacy RecurringTransaction table through the generic Repository.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data
{
    public class RecurringTransactionRepository : Repository<RecurringTransaction>, IRecurringTransactionRepository
    {
        public RecurringTransactionRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IList<RecurringTransaction> GetAll()
        {
            return Query("SELECT * FROM [RecurringTransaction]");
        }

        public void DeleteForCategory(string categoryUid)
        {
            // The uid is passed twice because each ? placeholder takes its own argument; a row is
            // removed if the category is either its source or its destination.
            dbManager.ExecuteNonQuery("DELETE FROM [RecurringTransaction] WHERE [SourceUid] = ? OR [DestinationUid] = ?", categoryUid, categoryUid);
        }
    }
}
