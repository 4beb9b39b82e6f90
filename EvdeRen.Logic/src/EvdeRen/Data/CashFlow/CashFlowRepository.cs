/*
 * Stores one balance row per day keyed by its ticks, with reads, range checks and a ranged delete
 * done in SQL through dbManager.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Repositories;

namespace Data.CashFlow
{
    // Daily balances kept so that they are worked out once; a day is its ticks.
    public class CashFlowRepository : Repository<CashFlowData>, ICashFlowRepository
    {
        public CashFlowRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public bool Exist(long date)
        {
            return Get(date) != null;
        }

        public CashFlowData Get(long date)
        {
            return dbManager.Find<CashFlowData>(date);
        }

        public IEnumerable<CashFlowData> GetAll()
        {
            return Query("SELECT * FROM [CashFlowData] ORDER BY [Date]");
        }

        public override void Insert(CashFlowData data)
        {
            // INSERT OR REPLACE makes a second insert for the same Date overwrite the value rather
            // than fail on the primary key.
            dbManager.ExecuteNonQuery("INSERT OR REPLACE INTO [CashFlowData] ([Date], [Value]) VALUES (?, ?)", data.Date, data.Value);
        }

        public bool AnyEarlierThan(long date)
        {
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [CashFlowData] WHERE [Date] < ?", date) > 0;
        }

        public bool AnyLaterThan(long date)
        {
            return dbManager.ExecuteScalar<int>("SELECT COUNT(*) FROM [CashFlowData] WHERE [Date] > ?", date) > 0;
        }

        public void DeleteTicksRange(DateTime fromDate, DateTime toDate)
        {
            // Both ends are inclusive, but only the start is cut back to midnight: a start of
            // 14:00 on one day still deletes that day's rows from 00:00, while the end stops at
            // toDate's exact ticks.
            dbManager.ExecuteNonQuery("DELETE FROM [CashFlowData] WHERE [Date] >= ? AND [Date] <= ?", fromDate.Date.Ticks, toDate.Ticks);
        }
    }
}
