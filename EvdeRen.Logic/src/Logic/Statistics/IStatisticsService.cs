/*
 * Contract for querying statistics by Filter: each method takes a CancellationToken and returns a
 * sequence of Statistic, covering expense and income sums, expenses and incomes with their tag
 * breakdowns, accounts and net income.
 */
using System.Collections.Generic;
using System.Threading;

namespace Logic.Statistics
{
    public interface IStatisticsService
    {
        IEnumerable<Statistic> GetExpenseAndIncomeSumsStatistics(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetExpensesStatistics(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetExpenseTagsStatistics(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetIncomesStatistics(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetIncomeTagsStatistics(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetAccountsStatistic(Filter filter, CancellationToken token);

        IEnumerable<Statistic> GetNetIncomeStatistics(Filter filter, CancellationToken token);
    }
}
