using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Transactions.RepeatingTransactions;

namespace EvdeRen.Data
{
    public class RepeatingTransactionRepository : Repository<RepeatingTransaction>, IRepeatingTransactionRepository
    {
        public RepeatingTransactionRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public List<RepeatingTransaction> GetAllExcludeDeleted()
        {
            return Query("SELECT * FROM [RepeatingTransaction] WHERE " + Sql.NotDeleted);
        }

        // The running repeats whose latest transaction is due by the date, so that the next one is to be made.
        public List<RepeatingTransaction> GetRepeatingFor(DateTime date)
        {
            return Query("SELECT * FROM [RepeatingTransaction] WHERE " + Sql.NotDeleted + " AND [LastRepeatDate] <= ?", date);
        }

        // The running repeats that take from or give to the category.
        public List<RepeatingTransaction> GetRepeatingForCategory(string categoryUid)
        {
            return GetAllExcludeDeleted()
                .Where(repeating => repeating.Prototype != null
                    && (repeating.Prototype.SourceUid == categoryUid || repeating.Prototype.DestinationUidVer2 == categoryUid))
                .ToList();
        }

        public IEnumerable<RepeatingTransaction> GetUpdates(long timestamp)
        {
            return Query("SELECT * FROM [RepeatingTransaction] WHERE [Timestamp] > ?", timestamp);
        }
    }
}
