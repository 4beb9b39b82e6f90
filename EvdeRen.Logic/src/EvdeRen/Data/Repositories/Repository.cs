using System.Collections.Generic;

namespace EvdeRen.Data.Repositories
{
    // What every table's repository does: find a row by its key, add, change, remove and wipe rows.
    public abstract class Repository<T> where T : new()
    {
        protected readonly IDbManager dbManager;

        protected Repository(IDbManager dbManager)
        {
            this.dbManager = dbManager;
        }

        // Null when there is no such row.
        public virtual T Get(string key)
        {
            return key == null ? default(T) : dbManager.Find<T>(key);
        }

        public bool Exists(string key)
        {
            return Get(key) != null;
        }

        public virtual void Insert(T item)
        {
            dbManager.Insert(item);
        }

        public void Update(T item)
        {
            dbManager.Update(item);
        }

        public void Delete(T item)
        {
            dbManager.Delete(item);
        }

        public void Clear()
        {
            dbManager.DeleteAll<T>();
        }

        protected List<T> Query(string sql, params object[] args)
        {
            return dbManager.Query<T>(sql, args);
        }
    }
}
