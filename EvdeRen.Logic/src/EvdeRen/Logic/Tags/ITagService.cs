/*
 * Tag storage operations keyed by uid, owner and name. It covers lookups, listing all names,
 * creation, creation and deletion per category, deletion by name, updates, insertion with order
 * update, and counting an owner's tags.
 */
namespace EvdeRen.Logic.Tags
{
    using System.Collections.Generic;

    using EvdeRen.Data;
    using EvdeRen.Data.Tags;

    public interface ITagService
    {
        Tag Get(string tagUid);

        Tag Get(string ownerUid, string tagName);

        IList<Tag> Get(IEnumerable<string> tagUids);

        IList<Tag> GetByName(string tagName);

        List<string> GetAllNames();
        
        Tag Create(IEnumerable<Category> allCategories, string name, string ownerUId, bool isFavourite = false);

        void CreateForCategory(Category category);

        bool Exist(string name);

        /// <summary>
        /// Deletes by name alone, unlike DeleteForCategory, which takes an owner uid.
        /// </summary>
        void Delete(string name);

        void DeleteForCategory(string ownerUId);

        IList<Tag> GetForCategory(string ownerUId);
        
        void Update(Tag tag);

        void InsertAndUpdateOrder(Tag tag);
        
        int TagsCountForOwner(string uid);
    }
}
