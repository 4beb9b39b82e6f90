using System;
using System.Collections.Generic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Common;

namespace Data.Statistics
{
    // Sums of completed transactions in the default currency: expenses go to an expense category, incomes come
    // from an income category. Account uids, where given, keep only the transactions of those accounts.
    public interface IOldStatisticsManager
    {
        OneValueStatistics GetExpenseStatistics(string categoryUid, DateInterval interval);

        OneValueStatistics GetIncomeStatistics(string categoryUid, DateInterval interval);

        OneValueStatistics GetTagExpenseStatistics(string tagName, DateInterval interval);

        OneValueStatistics GetTagIncomeStatistics(string tagName, DateInterval interval);

        OneValueStatistics GetAllExpensesStatistics(DateInterval interval, IEnumerable<string> accountUids);

        OneValueStatistics GetAllIncomesStatistics(DateInterval interval, IEnumerable<string> accountUids);

        IList<InternalSubcategoryPeriodStatistics> GetPeriodStatistics(DateInterval interval, StatisticType type, IEnumerable<string> accountUids);

        IEnumerable<InternalSubcategoryPeriodStatistics> GetDailyStatisticsAmount(IEnumerable<string> categoryUids, DateTime date);

        IEnumerable<DateTime> GetDatesForDailyStatistcs(IEnumerable<string> categoryUids, DateInterval interval);

        IEnumerable<string> GetAccountsUidsWithTransactions();
    }
}
