using System;
using System.Collections.Generic;
using System.Linq;
using Data.Statistics;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using Evderen.Services.CommonLogic.Transactions;

namespace EvdeRen.Data
{
    // The transactions that budgets and expense colours are worked out from.
    public class TransactionDistributor : ITransactionDistributor
    {
        private readonly ITransactionRepository transactionRepository;
        private readonly IOldStatisticsManager statisticsManager;

        public TransactionDistributor(ITransactionRepository transactionRepository, IOldStatisticsManager statisticsManager)
        {
            this.transactionRepository = transactionRepository;
            this.statisticsManager = statisticsManager;
        }

        // How many transactions each category has from fromDate until beforeDate.
        public Dictionary<string, int> CountTransactions(string[] uids, DateTime fromDate, DateTime beforeDate)
        {
            var transactions = transactionRepository.GetForCategories(uids, fromDate, DateTime.MaxValue).Where(t => t.Date < beforeDate).ToList();
            return uids.Distinct().ToDictionary(uid => uid, uid => transactions.Count(t => t.SourceUid == uid || t.DestinationUidVer2 == uid));
        }

        // The budget passes the last day of its period, which is included.
        public IList<ITransaction> SelectForPeriod(DateTime fromDate, DateTime beforeDate)
        {
            return transactionRepository.GetForPeriod(fromDate, Sql.DayAfter(beforeDate), false).Cast<ITransaction>().ToList();
        }

        public decimal GetAllExpensesStatistics(DateInterval dateInterval)
        {
            return statisticsManager.GetAllExpensesStatistics(dateInterval, null).Value;
        }
    }
}
