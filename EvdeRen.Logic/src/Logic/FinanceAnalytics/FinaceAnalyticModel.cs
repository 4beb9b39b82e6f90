/*
 * Carries the analytics that FinanceAnalyticsService gathers for its fixed period and then turns
 * into a server request: the transaction count, per-category expense shares, the most used tag and
 * category, and income growth.
 */
using System.Collections.Generic;

namespace Logic.FinanceAnalytics
{
    public class FinaceAnalyticModel
    {
        public int TransactionsCount { get; set; }
        public IEnumerable<FinanceAnalyticExpenseModel> Expenses { get; set; }
        public string PopularTagName { get; set; }
        public string PopularCategoryName { get; set; }
        public string PopularCategoryIcon { get; set; }
        public int IncomeGrowth { get; set; }
    }

    public class FinanceAnalyticExpenseModel
    {
        public FinanceAnalyticExpenseModel()
        {
        }

        public FinanceAnalyticExpenseModel(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        /// <summary>
        /// Set from the statistic's Percent multiplied by 100 and truncated to an int.
        /// </summary>
        public int Value { get; set; }
    }
}
