/*
 * Holds the budget summary figures that BudgetAmountService.GetBudget computes, each in the
 * caller's default currency.
 */
namespace Evderen.Services.CommonLogic.Budgeting
{
    public class BudgetData
    {
        public decimal RestExpenseBudget { get; set; }

        public decimal IncomeBudget { get; set; }
        
        public decimal CurrentSpendings { get; set; }
        
        public decimal CurrentBalance { get; set; }

        public decimal TotalExpensesBudget { get; set; }

        public decimal SpendingsForecast { get; set; }
    }
}
