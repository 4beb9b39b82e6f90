// Stand-in of Android (Mono.Android): a dialog with a date picker; the phone's "date Y M D" sets the date
// and presses its set button.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// The phone's Date takes a 1-based month and stores it 0-based (12 becomes 11), then presses
    /// the positive button, so the callback gets the 0-based month, as in Android.
    /// </summary>
    public class DatePickerDialog : AlertDialog, DatePicker.IOnDateChangedListener
    {
        private const int ButtonPositive = -1;
        private readonly DatePicker picker;
        private readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            picker = new DatePicker(context);
            picker.Init(year, monthOfYear, dayOfMonth, this);
            AddContent(picker, -1);
        }

        public virtual void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            view.Init(year, monthOfYear, dayOfMonth, this);
        }

        public virtual void OnClick(IDialogInterface dialog, int which)
        {
            if (which == ButtonPositive)
            {
                callBack?.Invoke(this, new DateSetEventArgs(picker.Year, picker.Month, picker.DayOfMonth));
            }
            Dismiss();
        }

        public override void Date(int year, int month, int day)
        {
            OnDateChanged(picker, year, month - 1, day);
            OnClick(this, ButtonPositive);
        }

        public override void Answer(string which)
        {
            OnClick(this, which == "positive" ? ButtonPositive : -2);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year;
                MonthOfYear = monthOfYear;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; }

            public int MonthOfYear { get; }

            public int DayOfMonth { get; }
        }
    }
}
