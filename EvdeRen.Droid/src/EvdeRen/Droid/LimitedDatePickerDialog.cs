/*
 * A date picker dialog that keeps the picked date from passing a maximum set through SetMaxDate,
 * then hands the adjusted date to the base for day clamping and tracking.
 */
using System;
using Android.Content;

namespace EvdeRen.Droid
{
  public class LimitedDatePickerDialog : FixedDatePickerDialog
  {
    int _maxYear = -1;
    int _maxMonth = -1;
    int _maxDay = -1;

    public LimitedDatePickerDialog(Context context, int y, int m, int d)
      : base(context, y, m, d)
    {
    }

    public LimitedDatePickerDialog(Context context, DateTime date)
      : base(context, date)
    {
    }

    public void SetMaxDate(int maxYear, int maxMonth, int maxDay)
    {
      this._maxYear = maxYear;
      this._maxMonth = maxMonth;
      this._maxDay = maxDay;
    }

    public override void OnDateChanged(Android.Widget.DatePicker view, int year, int month, int day)
    {
      if ((this._maxYear == -1) || (this._maxMonth == -1) || (this._maxDay == -1))
      {
        return;
      }

      // A part is capped only when the larger parts have already reached the maximum. With a
      // maximum of 2020/5/10, 2021/7/15 becomes 2020/5/10, but 2020/3/20 is kept. The month is
      // compared unchanged, so maxMonth uses the picker's zero-based months.
      if (year >= this._maxYear)
      {
        year = this._maxYear;
        if (month >= this._maxMonth)
        {
          month = this._maxMonth;
          if (day > this._maxDay)
          {
            day = this._maxDay;
          }
        }
      }

      base.OnDateChanged(view, year, month, day);
    }
  }
}
