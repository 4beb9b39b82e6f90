/*
 * Reads patterns with parameterized SQL. The by-bank queries build on SelectNotDeleted, so
 * soft-deleted rows are skipped, but GetAll returns every row, deleted ones included.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Sms
{
    public class PatternRepository : Repository<Pattern>, IPatternRepository
    {
        private const string SelectNotDeleted = "SELECT * FROM [Pattern] WHERE " + Sql.NotDeleted;

        public PatternRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IEnumerable<Pattern> GetAll()
        {
            return Query("SELECT * FROM [Pattern]");
        }

        public IEnumerable<Pattern> SelectByBank(string bankUid)
        {
            return Query(SelectNotDeleted + " AND [BankUid] = ?", bankUid);
        }

        public IEnumerable<Pattern> SelectByBankWithPurpose(string bankUid, PatternPurpose purpose)
        {
            // Arguments bind in the order of the ? marks. Purpose is passed as its int, so
            // Currency binds 1.
            return Query(SelectNotDeleted + " AND [BankUid] = ? AND [Purpose] = ?", bankUid, (int)purpose);
        }
    }
}
