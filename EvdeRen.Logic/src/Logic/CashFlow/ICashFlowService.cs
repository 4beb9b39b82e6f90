/*
 * Answers balance questions for a date, either directly or as a Task, and returns account
 * statistics for a filter. Loaded reports readiness, while Remove and Clear drop data from a given
 * date onward or entirely.
 */
namespace Logic.CashFlow
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Statistics;

    public interface ICashFlowService
    {
        bool Loaded { get; }

        void Remove(DateTime fromDate);

        Task<decimal> GetBalanceAsync(DateTime date);

        decimal GetBalance(DateTime date);

        [Obsolete]
        IList<OneValueStatistics> GetDailyBalanceStatistic();

        IEnumerable<Statistic> GetAccountsStatistic(Filter statisticFilter);

        void Clear();
    }
}
