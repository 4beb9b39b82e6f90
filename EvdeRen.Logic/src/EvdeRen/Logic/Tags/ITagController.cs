/*
 * Tag operations for callers: lookups by uid, by owner and name, or by uid list, and per-category
 * and favourite lists. Tags can be created, which requires the full category list, deleted,
 * updated singly or in bulk, and marked favourite by name.
 */
namespace EvdeRen.Logic.Tags
{
    using System.Collections.Generic;

    using EvdeRen.Data;
    using EvdeRen.Data.Tags;

    using Evderen.Services.CommonLogic.Enums;

    public interface ITagController
    {
        Tag Get(string uid);

        Tag Get(string ownerUid, string tagName);

        IList<Tag> Get(IEnumerable<string> tagUids);

        IList<Tag> GetForCategory(string ownerUId);

        IList<Tag> GetFavouritesForCategory(string ownerUId);

        Tag Create(IEnumerable<Category> allCategories, string name, string ownerUId, bool isFavourite  = false);

        void Delete(Tag tag);

        void Update(Tag tagToUpdate);

        void Update(IList<Tag> tags);

        /// <summary>
        /// Sets or clears the favourite flag on each named tag of one owner.
        /// </summary>
        void SetFavorite(string ownerUId, IEnumerable<string> names, bool isFavorite);

        bool Exist(string name);
    }
}
