/*
 * Tracks recently deleted transactions by uid, lists them for a category and date range, and
 * restores or clears them.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;

namespace EvdeRen.Logic
{
    public interface IRecentlyDeletedTransactionController
    {
        void Add(string transactionUid);
        IEnumerable<Transaction> Get(string categoryUid, DateTime fromDate, DateTime toDate, bool forFeed);
        void Restore(string transactionUid);
        void RemoveAll();
    }
}
