/*
 * Feed card storage: lookup by uid, a filtered list by type, insert, update, delete, one
 * visibility switch for all cards, and wiping the table.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Feed
{
    public interface IPromoSnippetsRepository
    {
        FeedSnippet Get(string uid);

        IEnumerable<FeedSnippet> GetSnippets(FeedSnippetType[] types);

        void Insert(FeedSnippet snippet);

        void Update(FeedSnippet snippet);

        void Delete(FeedSnippet snippet);

        void UpdateVisibility(bool hide);

        void Clear();
    }
}
