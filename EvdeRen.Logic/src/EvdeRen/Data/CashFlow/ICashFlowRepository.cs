/*
 * Contract for daily balances keyed by ticks; AnyEarlierThan and AnyLaterThan test for rows
 * strictly before or after a given tick.
 */
using System;
using System.Collections.Generic;

namespace Data.CashFlow
{
    public interface ICashFlowRepository
    {
        bool Exist(long date);

        CashFlowData Get(long date);

        IEnumerable<CashFlowData> GetAll();

        void Insert(CashFlowData data);

        bool AnyEarlierThan(long date);

        bool AnyLaterThan(long date);

        void DeleteTicksRange(DateTime fromDate, DateTime toDate);

        void Clear();
    }
}
