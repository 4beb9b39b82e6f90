/*
 * Goal screen callbacks: pick an account for a goal given amount and budget as strings, or cancel.
 */
namespace Feed.Ui.Interfaces
{
    public interface IGoalManagementActivity
    {
        void ShowAccountPicker(string goalUid, string amount, string budget);

        void OnGoalCancel();
    }
}
