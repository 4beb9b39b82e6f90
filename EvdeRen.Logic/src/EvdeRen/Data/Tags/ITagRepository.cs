/*
 * Storage contract for tags: lookups by uid, name or owner, duplicate and distinct-name listings,
 * rows changed after a timestamp for sync, per-owner counts, and insert, update, delete and clear.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Tags
{
    public interface ITagRepository
    {
        bool Exist(string name);

        Tag Get(string uid);

        IList<Tag> GetByName(string name);

        IList<Tag> GetByOwnerUid(string ownerUid);

        IList<Tag> GetDuplicates();

        IList<Tag> GetUniqueTags();

        IList<Tag> GetUpdates(long timestamp);

        int TagsCountForOwner(string ownerUid);

        void Insert(Tag tag);

        void Update(Tag tag);

        void Delete(Tag tag);

        void Clear();
    }
}
