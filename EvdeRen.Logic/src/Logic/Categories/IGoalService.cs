/*
 * Closes a goal into a category uid or cancels it, and looks up a closing destination by goal uid.
 */
namespace Logic.Categories
{
    public interface IGoalService
    {
        void CloseGoal(string goalUid, string categoryUid);
        void CancelGoal(string goalUid);
        string TryGetDestinationForClosing(string goalUid);
    }
}
