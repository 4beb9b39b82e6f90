/*
 * Mutable category record that CategoryBudgetHelper reads and writes. For Expense and Income,
 * LimitAmount is the month-scale limit. For account types, PeriodizedLimitAmount becomes Amount
 * minus LimitAmount.
 */
using System;
using Evderen.Services.CommonLogic.Enums;

namespace Evderen.Services.CommonLogic.Interfaces.Objects
{
    public interface ICategory
    {
        string ParentUid { get; set; }
        string Uid { get; set; }
        CategoryType CategoryType { get; set; }
        decimal PeriodizedLimitAmount { get; set; }
        decimal LimitAmount { get; set; }
        decimal Amount { get; set; }
        DateTime CreatedDate { get; set; }
        bool GoalClosed { get; set; }
        bool ExceptFromBalance { get; set; }
        bool Deleted { get; set; }
        string CurrencyId { get; set; }
    }
}
