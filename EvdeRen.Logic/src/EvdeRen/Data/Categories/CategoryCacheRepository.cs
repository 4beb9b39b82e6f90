/*
 * Loads the whole Category table on first use into a uid-keyed cache, alongside savedOrders, the
 * Order each category had when last written. Every access to both goes through the sync lock, and
 * writes go to the database first and then to the cache.
 */
using System.Collections.Generic;
using System.Linq;

namespace EvdeRen.Data.Categories
{
    // Keeps every category in memory and hands out the same objects, so that screens that reorder them
    // can save the new orders with UpdateOrders.
    public class CategoryCacheRepository : ICategoryRepository
    {
        private readonly IDbManager dbManager;
        private readonly object sync = new object();
        private Dictionary<string, Category> cache;
        /// <summary>
        /// Filled together with cache, so every cached uid has an entry; UpdateOrders relies on
        /// that when it indexes it without a check.
        /// </summary>
        private Dictionary<string, int> savedOrders;

        public CategoryCacheRepository(IDbManager dbManager)
        {
            this.dbManager = dbManager;
        }

        public bool Exists(string uid)
        {
            return Get(uid) != null;
        }

        public Category Get(string uid)
        {
            lock (sync)
            {
                Category category;
                // A null uid returns null instead of reaching the dictionary, which would throw on
                // a null key.
                return uid != null && Cache.TryGetValue(uid, out category) ? category : null;
            }
        }

        public IEnumerable<Category> Get(IEnumerable<string> uids)
        {
            return uids.Select(Get).Where(category => category != null).ToList();
        }

        public List<Category> GetAll()
        {
            lock (sync)
            {
                // A new list but the same objects, so a caller that changes Order changes the
                // cached category.
                return Cache.Values.ToList();
            }
        }

        public List<Category> GetAllExcludeDeleted()
        {
            return GetAll().Where(category => !category.Deleted).ToList();
        }

        public List<Category> GetCategoriesWithBanks()
        {
            return GetAll().Where(category => !string.IsNullOrEmpty(category.BankUid)).ToList();
        }

        public IEnumerable<Category> GetUpdates(long timestamp)
        {
            return GetAll().Where(category => category.Timestamp > timestamp).ToList();
        }

        public void Insert(Category category)
        {
            lock (sync)
            {
                dbManager.Insert(category);
                // Touching Cache here loads both dictionaries if needed, so savedOrders is not
                // null on the next line; if the database write above throws, the cache stays as it
                // was.
                Cache[category.Uid] = category;
                savedOrders[category.Uid] = category.Order;
            }
        }

        public void Update(Category category)
        {
            lock (sync)
            {
                dbManager.Update(category);
                Cache[category.Uid] = category;
                savedOrders[category.Uid] = category.Order;
            }
        }

        // Saves the categories whose order changed since they were last saved; true when there were any.
        public bool UpdateOrders()
        {
            lock (sync)
            {
                // Example: a category saved with Order 3 that a screen set to 5 is saved here, and
                // savedOrders then holds 5, so a second call returns false.
                var changed = Cache.Values.Where(category => savedOrders[category.Uid] != category.Order).ToList();
                if (!changed.Any())
                {
                    return false;
                }

                dbManager.BeginTransaction();
                foreach (var category in changed)
                {
                    dbManager.ExecuteNonQuery("UPDATE [Category] SET [Order] = ? WHERE [Uid] = ?", category.Order, category.Uid);
                    savedOrders[category.Uid] = category.Order;
                }

                dbManager.CommitTransaction();
                return true;
            }
        }

        public void Clear()
        {
            lock (sync)
            {
                // Clear before any load still works: the Cache getter on the next line reads the
                // now empty table, so both dictionaries end up empty and not null.
                dbManager.DeleteAll<Category>();
                Cache.Clear();
                savedOrders.Clear();
            }
        }

        private Dictionary<string, Category> Cache
        {
            get
            {
                if (cache == null)
                {
                    var categories = dbManager.Query<Category>("SELECT * FROM [Category]");
                    // ToDictionary throws on a duplicate Uid.
                    cache = categories.ToDictionary(category => category.Uid);
                    savedOrders = categories.ToDictionary(category => category.Uid, category => category.Order);
                }

                return cache;
            }
        }
    }
}
