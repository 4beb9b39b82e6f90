// Stand-in of the date-picker library's dialog (Java side): shown, it is the phone's open date picker
// showing its day; "date Y M D" (or the positive answer) sets the day and calls the listener's onDateSet
// through its binding, then closes.
using System;
using Android.Headless;
using Android.Views;
using Android.Widget;

namespace JavaSides
{
    /// <summary>
    /// Shows the day as plain yyyy-MM-dd text where the real dialog shows a picker.
    /// </summary>
    internal sealed class CalendarDatePickerDialog : IPhoneDialog
    {
        private const string OnDateSetSignature = "(Ltorrovan/com/calendardatepicker/CalendarDatePickerDialog;III)V";
        private readonly Java.Lang.Object listener;
        private int year;
        private int monthOfYear;
        private int dayOfMonth;

        public CalendarDatePickerDialog(Java.Lang.Object listener, int year, int monthOfYear, int dayOfMonth)
        {
            this.listener = listener;
            this.year = year;
            this.monthOfYear = monthOfYear;
            this.dayOfMonth = dayOfMonth;
        }

        public View Root { get; private set; }

        public void Show()
        {
            var window = new Window(Phone.Top);
            window.SetContentView(new TextView(Phone.Top) { Text = new DateTime(year, monthOfYear + 1, dayOfMonth).ToString("yyyy-MM-dd") });
            Root = window.DecorView;
            Phone.ShowDialog(this);
        }

        public void Answer(string which)
        {
            if (which == "positive")
            {
                Done();
            }
            else
            {
                Phone.DismissDialog(this);
            }
        }

        public void Item(int n)
        {
            throw new InvalidOperationException("The date picker has no list");
        }

        public void Date(int year, int month, int day)
        {
            this.year = year;
            monthOfYear = month - 1;
            dayOfMonth = day;
            Done();
        }

        public void Cancel()
        {
            Phone.DismissDialog(this);
        }

        private void Done()
        {
            if (listener != null)
            {
                JavaCallback.Call(listener, "onDateSet", OnDateSetSignature, this, year, monthOfYear, dayOfMonth);
            }
            Phone.DismissDialog(this);
        }
    }
}
