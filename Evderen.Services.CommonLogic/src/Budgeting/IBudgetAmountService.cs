/*
 * Declares budget totals over a set of categories. GetBudget also takes the period length and
 * start used by BudgetingPeriodService, while GetBalance takes only a timestamp and a default
 * currency id.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;

namespace Evderen.Services.CommonLogic.Budgeting
{
    public interface IBudgetAmountService
    {
        BudgetData GetBudget(DateTime timestamp, IEnumerable<ICategory> categories, string defaultCurrencyId,
            DurationOfPeriod durationOfPeriod, DateTime periodStartsAt);

        decimal GetBalance(DateTime timestamp, IEnumerable<ICategory> categories, string defaultCurrencyId);
    }
}
