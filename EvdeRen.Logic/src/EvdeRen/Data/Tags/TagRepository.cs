using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Tags
{
    // Deleted tags are kept for sync and left out of every query but Get and GetUpdates.
    public class TagRepository : Repository<Tag>, ITagRepository
    {
        private const string SelectNotDeleted = "SELECT * FROM [Tag] WHERE " + Sql.NotDeleted;

        public TagRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public bool Exist(string name)
        {
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [Tag] WHERE " + Sql.NotDeleted + " AND [Name] = ?", name) > 0;
        }

        public IList<Tag> GetByName(string name)
        {
            return Query(SelectNotDeleted + " AND [Name] = ?", name);
        }

        public IList<Tag> GetByOwnerUid(string ownerUid)
        {
            return Query(SelectNotDeleted + " AND [OwnerUId] = ? ORDER BY [Order]", ownerUid);
        }

        // One tag of each name that a category holds more than once.
        public IList<Tag> GetDuplicates()
        {
            return Query(SelectNotDeleted + " GROUP BY [OwnerUId], [Name] HAVING COUNT(*) > 1");
        }

        // One tag of each name.
        public IList<Tag> GetUniqueTags()
        {
            return Query(SelectNotDeleted + " GROUP BY [Name] ORDER BY [Name]");
        }

        public IList<Tag> GetUpdates(long timestamp)
        {
            return Query("SELECT * FROM [Tag] WHERE [TimeStamp] > ?", timestamp);
        }

        public int TagsCountForOwner(string ownerUid)
        {
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [Tag] WHERE " + Sql.NotDeleted + " AND [OwnerUId] = ?", ownerUid);
        }
    }
}
