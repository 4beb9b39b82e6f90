/*
 * The database operations that repositories use: raw SQL with ? parameters, lookups, row writes by
 * primary key, nestable transactions and cleanup. DbManager implements it over one locked SQLite
 * connection.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    // The app's one SQLite database.
    public interface IDbManager
    {
        void CreateTable<T>();

        void CreateIndexes();

        void ExecuteNonQuery(string sql, params object[] args);

        T ExecuteScalar<T>(string sql, params object[] args);

        List<T> Query<T>(string sql, params object[] args) where T : new();

        T FindOne<T>(string sql, params object[] args) where T : new();

        T Find<T>(object primaryKey) where T : new();

        void Insert(object item);

        void Update(object item);

        void Delete(object item);

        void DeleteAll<T>();

        void BeginTransaction();

        void CommitTransaction();

        void Rollback();

        void ClearDeletedObjects();
    }
}
