/*
 * Groups Account, DebtAccount and ClassicGoal as account kinds. ClassicGoal counts here whatever
 * its GoalClosed value, unlike the CategoryBudgetHelper checks.
 */
namespace Evderen.Services.CommonLogic.Enums
{
    public static class CategoryTypeExtensions
    {
        public static bool IsAccount(this CategoryType categoryType)
        {
            return categoryType == CategoryType.Account || categoryType == CategoryType.DebtAccount || categoryType == CategoryType.ClassicGoal;
        }
    }
}
