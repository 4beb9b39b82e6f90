/*
 * Provides the current budget, recalculates limits and amounts, changes the base currency, and
 * announces updates through BudgetUpdated.
 */
using System;
using Evderen.Services.CommonLogic.Budgeting;

namespace EvdeRen.Logic
{
    public interface IBudgetController
    {
        event Action<BudgetData> BudgetUpdated;
        BudgetData GetCurrentBudget();
        void RecalculatePeriodizedLimits();
        void RecalculateAmounts();
        void ChangeBaseCurrency(string currencyId);
        void UpdateBudget();
    }
}
