using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;

namespace Data.Statistics
{
    // Sums of the completed transactions of a period, in the default currency. An expense goes from one of the
    // accounts to one of the expenses, an income from one of the incomes to one of the accounts; with tag
    // names, only transactions with one of those tags count.
    public interface IStatisticsRepository
    {
        StatisticValueDBWrapper GetExpensesSum(IEnumerable<string> expenseUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateInterval period);

        StatisticValueDBWrapper GetIncomeSum(IEnumerable<string> incomeUids, IEnumerable<string> accountUids, IEnumerable<string> tagNames,
            DateInterval period);

        StatisticValueDBWrapper GetNetIncome(IEnumerable<string> incomeUids, IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period);

        IEnumerable<StatisticValueDBWrapper> GetExpensesForCategories(IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period);

        IEnumerable<StatisticValueDBWrapper> GetIncomesForCagories(IEnumerable<string> incomeUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period);

        IEnumerable<StatisticValueDBWrapper> GetExpensesForTags(IEnumerable<string> expenseUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period);

        IEnumerable<StatisticValueDBWrapper> GetIncomesForTags(IEnumerable<string> incomeUids, IEnumerable<string> accountUids,
            IEnumerable<string> tagNames, DateInterval period);

        IEnumerable<StatisticValueDBWrapper> GetExpenseAndIncomesForAccounts(IEnumerable<string> accountUids, IEnumerable<string> goalUids,
            DateInterval period);
    }
}
