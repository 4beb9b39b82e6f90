// Stand-in of Android: what the phone needs of an open dialog (a Dialog, a date picker of a bound library).
using Android.Views;

namespace Android.Headless
{
    public interface IPhoneDialog
    {
        // The dialog's view tree, dumped in place of the activity's.
        View Root { get; }

        // Presses the dialog's "positive", "negative" or "neutral" button.
        void Answer(string which);

        // Chooses item n (from 0) of the dialog's list.
        void Item(int n);

        // Sets a date picker to a day (month 1-12) and confirms it.
        void Date(int year, int month, int day);

        // Back pressed while the dialog is open.
        void Cancel();
    }
}
