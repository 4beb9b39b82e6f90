/*
 * Returns the transaction history for a period, narrowed by a feed filter.
 */
using System.Collections.Generic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Common;
using Logic.Statistics;

namespace EvdeRen.Logic
{
    public interface ITransactionHistoryService
    {
        IList<TransactionHistory> GetHistoryForPeriod(FeedFilter filter, DateInterval forPeriod);
    }
}
