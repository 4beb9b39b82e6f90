using Evderen.Services.CommonLogic.Budgeting;

namespace EvdeRen.Logic
{
    public interface IBudgetController
    {
        BudgetData GetCurrentBudget();
        void RecalculatePeriodizedLimits();
        void RecalculateAmounts();
        void ChangeBaseCurrency(string currencyId);
        void UpdateBudget();
    }
}
