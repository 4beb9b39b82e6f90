/*
 * Category kinds. Unknown has value zero, so it is the default.
 */
namespace Evderen.Services.CommonLogic.Enums
{
    public enum CategoryType
    {
        Unknown,
        Income,
        Account,
        Expense,
        ClassicGoal,
        DebtAccount,
        Goal
    }
}
