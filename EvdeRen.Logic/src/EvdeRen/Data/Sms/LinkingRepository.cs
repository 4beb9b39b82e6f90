/*
 * Queries Linking rows through the Repository base's Query with parameterized SQL, filtering by
 * bank uid or category uid. No ORDER BY is used, so rows come back in whatever order the database
 * returns them.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Sms
{
    public class LinkingRepository : Repository<Linking>, ILinkingRepository
    {
        public LinkingRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IEnumerable<Linking> GetAll()
        {
            return Query("SELECT * FROM [Linking]");
        }

        public IEnumerable<Linking> SelectByBank(string bankUid)
        {
            return Query("SELECT * FROM [Linking] WHERE [BankUid] = ?", bankUid);
        }

        public IEnumerable<Linking> SelectByCategory(string categoryUid)
        {
            return Query("SELECT * FROM [Linking] WHERE [CategoryUid] = ?", categoryUid);
        }

        public bool IsAny()
        {
            // Counts the rows instead of loading them, and returns true when there is at least one
            // linking.
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [Linking]") > 0;
        }
    }
}
