/*
 * Equality by uid, for LINQ operations such as Distinct or Union on transactions.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    // Transactions are the same when their uids are.
    public class TransactionUniqueComparer : IEqualityComparer<Transaction>
    {
        public bool Equals(Transaction x, Transaction y)
        {
            return x?.Uid == y?.Uid;
        }

        public int GetHashCode(Transaction transaction)
        {
            // A null uid hashes to 0, matching Equals, which treats two null uids as equal.
            return transaction.Uid == null ? 0 : transaction.Uid.GetHashCode();
        }
    }
}
