/*
 * Owns the app's single SQLite connection and serves every repository's reads and writes through
 * it. The constructor opens or creates the file and switches on double-quoted string literals. It
 * then creates each mapped table and after that the indexes, in that order because the indexes
 * name the Transaction and Category tables. Every public operation takes the same lock, so calls
 * from different threads run one after another. The transaction methods share a depth counter, so
 * code already inside a transaction can call methods such as ClearDeletedObjects that open their
 * own.
 */
using System.Collections.Generic;
using Data.CashFlow;
using EvdeRen.Data.Feed;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Repositories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using SQLite;

namespace EvdeRen.Data
{
    // One connection to the database file in the app's data folder; every table exists once it is open.
    public class DbManager : IDbManager
    {
        public const string DatabaseName = "evderen.db";

        // Dates are stored as text in this form, so that they compare in order.
        public const string DateFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffff";

        private readonly SQLiteConnection connection;
        private readonly object sync = new object();
        /// <summary>
        /// Number of BeginTransaction calls not yet matched by a commit; read and changed only
        /// under sync. Begin, Begin, Commit, Commit moves it 1, 2, 1, 0, and only the last step
        /// commits.
        /// </summary>
        private int transactionDepth;

        public DbManager()
        {
            // GetDatabasePath gives the full path for this name in the app's private database
            // folder; the file need not exist yet.
            string path = Android.App.Application.Context.GetDatabasePath(DatabaseName).Path;
            // ReadWrite with Create opens the file or makes it, and FullMutex puts SQLite in
            // serialized mode. The false argument stores DateTime values as text in DateFormat
            // instead of ticks, which matches the strings DbHelper.ToSqlDateString builds for
            // queries. The final true stores TimeSpan values as ticks.
            connection = new SQLiteConnection(new SQLiteConnectionString(path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex,
                false, null, null, null, null, DateFormat, true));

            // The app's own SQL writes strings in double quotes, which this SQLite accepts only when told to.
            int enabled;
            SQLitePCL.raw.sqlite3_db_config(connection.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DML, 1, out enabled);

            CreateTable<Category>();
            CreateTable<Transaction>();
            CreateTable<Tag>();
            CreateTable<DebtPayment>();
            CreateTable<RepeatingTransaction>();
            CreateTable<RecurringTransaction>();
            CreateTable<FeedSnippet>();
            CreateTable<CashFlowData>();
            CreateTable<Bank>();
            CreateTable<Pattern>();
            CreateTable<Linking>();
            CreateTable<SmsMetaInfo>();
            CreateTable<PhoneNumber>();
            CreateIndexes();
        }

        public void CreateTable<T>()
        {
            lock (sync)
            {
                connection.CreateTable(typeof(T));
            }
        }

        public void CreateIndexes()
        {
            // IF NOT EXISTS lets these run on every start; they index the transaction columns that
            // queries filter and sort on, and the Timestamp columns.
            ExecuteNonQuery("CREATE INDEX IF NOT EXISTS [IX_Transaction_Date] ON [Transaction] ([Date])");
            ExecuteNonQuery("CREATE INDEX IF NOT EXISTS [IX_Transaction_SourceUid] ON [Transaction] ([SourceUid])");
            ExecuteNonQuery("CREATE INDEX IF NOT EXISTS [IX_Transaction_DestinationUidVer2] ON [Transaction] ([DestinationUidVer2])");
            ExecuteNonQuery("CREATE INDEX IF NOT EXISTS [IX_Transaction_Timestamp] ON [Transaction] ([Timestamp])");
            ExecuteNonQuery("CREATE INDEX IF NOT EXISTS [IX_Category_Timestamp] ON [Category] ([Timestamp])");
        }

        public void ExecuteNonQuery(string sql, params object[] args)
        {
            lock (sync)
            {
                connection.Execute(sql, args);
            }
        }

        public T ExecuteScalar<T>(string sql, params object[] args)
        {
            lock (sync)
            {
                return connection.ExecuteScalar<T>(sql, args);
            }
        }

        public List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            lock (sync)
            {
                return connection.Query<T>(sql, args);
            }
        }

        public T FindOne<T>(string sql, params object[] args) where T : new()
        {
            lock (sync)
            {
                // Gives the first row the query returns, or null when there is none.
                return connection.FindWithQuery<T>(sql, args);
            }
        }

        public T Find<T>(object primaryKey) where T : new()
        {
            lock (sync)
            {
                // Returns null when no row has this key, which Repository.Exists relies on.
                return connection.Find<T>(primaryKey);
            }
        }

        public void Insert(object item)
        {
            lock (sync)
            {
                connection.Insert(item);
            }
        }

        public void Update(object item)
        {
            lock (sync)
            {
                connection.Update(item);
            }
        }

        public void Delete(object item)
        {
            lock (sync)
            {
                connection.Delete(item);
            }
        }

        public void DeleteAll<T>()
        {
            lock (sync)
            {
                connection.DeleteAll(connection.GetMapping(typeof(T)));
            }
        }

        // Transactions nest: only the outermost begin and commit reach the database.
        public void BeginTransaction()
        {
            lock (sync)
            {
                if (transactionDepth == 0)
                {
                    connection.BeginTransaction();
                }

                transactionDepth++;
            }
        }

        public void CommitTransaction()
        {
            lock (sync)
            {
                transactionDepth--;
                if (transactionDepth == 0)
                {
                    connection.Commit();
                }
            }
        }

        public void Rollback()
        {
            lock (sync)
            {
                // Resets the count from any depth and undoes everything since the outermost begin,
                // including work done by outer callers.
                transactionDepth = 0;
                connection.Rollback();
            }
        }

        // Once everything is synchronized, deleted rows are no longer needed; a deleted category stays while
        // transactions still name it.
        public void ClearDeletedObjects()
        {
            // The four deletes run as one unit; when a caller already has a transaction open, they
            // join it and commit with it.
            BeginTransaction();
            ExecuteNonQuery("DELETE FROM [Transaction] WHERE [Deleted] = 1");
            ExecuteNonQuery("DELETE FROM [Tag] WHERE [Deleted] = 1");
            ExecuteNonQuery("DELETE FROM [RepeatingTransaction] WHERE [Deleted] = 1");
            // Runs after the Transaction delete, so transactions already removed as deleted no
            // longer keep a category. The IS NOT NULL filters matter: in SQL, NOT IN over a list
            // that holds a NULL never matches, which would keep every deleted category.
            ExecuteNonQuery("DELETE FROM [Category] WHERE [Deleted] = 1 AND [Uid] NOT IN "
                + "(SELECT [SourceUid] FROM [Transaction] WHERE [SourceUid] IS NOT NULL "
                + "UNION SELECT [DestinationUidVer2] FROM [Transaction] WHERE [DestinationUidVer2] IS NOT NULL "
                + "UNION SELECT [DestinationUid] FROM [Transaction] WHERE [DestinationUid] IS NOT NULL)");
            CommitTransaction();
        }
    }
}
