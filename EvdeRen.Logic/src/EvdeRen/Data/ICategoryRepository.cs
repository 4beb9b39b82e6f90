/*
 * Category storage: lookups by uid, lists of all rows or only non-deleted ones, changes after a
 * timestamp, writes, reordering and wiping.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    public interface ICategoryRepository
    {
        bool Exists(string uid);

        Category Get(string uid);

        IEnumerable<Category> Get(IEnumerable<string> uids);

        List<Category> GetAll();

        List<Category> GetAllExcludeDeleted();

        List<Category> GetCategoriesWithBanks();

        IEnumerable<Category> GetUpdates(long timestamp);

        void Insert(Category category);

        void Update(Category category);

        bool UpdateOrders();

        void Clear();
    }
}
