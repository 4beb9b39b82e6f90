/*
 * Reads and updates feed cards on top of the generic Repository: a list filtered by type and
 * visibility, and a switch that hides or shows every card.
 */
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Feed
{
    public class PromoSnippetsRepository : Repository<FeedSnippet>, IPromoSnippetsRepository
    {
        public PromoSnippetsRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        // The cards of the given types that the user has not hidden, the most important first.
        public IEnumerable<FeedSnippet> GetSnippets(FeedSnippetType[] types)
        {
            var args = new List<object>();
            // Types are cast to int to match how the enum column is stored; args is filled by
            // Sql.In and then bound as the query's parameters.
            string sql = "SELECT * FROM [FeedSnippet] WHERE [Hidden] = 0 AND [IsDeleted] = 0 AND [Type] IN "
                + Sql.In(types.Select(type => (int)type), args) + " ORDER BY [Priority]";
            return Query(sql, args.ToArray());
        }

        public void UpdateVisibility(bool hide)
        {
            dbManager.ExecuteNonQuery("UPDATE [FeedSnippet] SET [Hidden] = ?", hide);
        }
    }
}
