// Stand-in of Android (Mono.Android): a date picker (month 0-11, as Android counts).
using Android.Content;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        private IOnDateChangedListener listener;

        public DatePicker(Context context) : base(context)
        {
        }

        public int Year { get; private set; }

        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            Year = year;
            Month = monthOfYear;
            DayOfMonth = dayOfMonth;
            listener = onDateChangedListener;
        }

        /// <summary>
        /// Empty here, unlike Android's, which declares OnDateChanged; the listener stored by Init
        /// is never called.
        /// </summary>
        public interface IOnDateChangedListener
        {
        }
    }
}
