/*
 * Declares transaction queries bounded by fromDate and beforeDate: per-uid counts for a uid array,
 * the matching transactions, and a decimal expense total over a DateInterval.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Transactions
{
    public interface ITransactionDistributor
    {
        Dictionary<string, int> CountTransactions(string[] uids, DateTime fromDate, DateTime beforeDate);
        IList<ITransaction> SelectForPeriod(DateTime fromDate, DateTime beforeDate);
        decimal GetAllExpensesStatistics(DateInterval dateInterval);
    }
}
