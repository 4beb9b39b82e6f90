/*
 * Wraps the platform date picker dialog so callers get a DateChosen or DateCancel event carrying a
 * DateTime when the dialog closes. The base receives a no-op date-set handler. OnDateChanged
 * tracks the picked day, zero-based month and year itself, OnClick records whether the set button
 * was pressed, and Dismiss reads that flag to choose which event to raise.
 */
using System;
using Android.Content;
using Android.App;
using Android.Widget;

namespace EvdeRen.Droid
{
  public class FixedDatePickerDialog : DatePickerDialog
  {
    public delegate void MyDatePickerDialogEvent(DateTime date);

    private bool _callDateChosen = false;
    /// <summary>
    /// Matches the value Android passes as which for the positive button.
    /// </summary>
    private const int SetButtonWhich = -1;

    private int _d;
    private int _m;
    private int _y;

    public event MyDatePickerDialogEvent DateChosen = (DateTime bDate) => { };
    public event MyDatePickerDialogEvent DateCancel = (DateTime bDate) => { };

    public FixedDatePickerDialog(Context context, DateTime date)
      : base(context, new EventHandler<DatePickerDialog.DateSetEventArgs>((sender, e) => { }), date.Year, date.Month - 1, date.Day)
    {
      _d = date.Day;
      _m = date.Month - 1;
      _y = date.Year;
    }

    public FixedDatePickerDialog(Context context, int y, int m, int d)
      : base(context, new EventHandler<DatePickerDialog.DateSetEventArgs>((sender, e) => { }), y, m, d)
    {
      _d = d;
      _m = m;
      _y = y;
    }

    /// <summary>
    /// Clamps the day to the month's length before storing it. For example, year 2023, month 1
    /// (February) and day 31 give DaysInMonth(2023, 2) = 28. It then re-inits the picker with this
    /// dialog as its listener.
    /// </summary>
    public override void OnDateChanged(Android.Widget.DatePicker view, int year, int month, int day)
    {
      int dim = DateTime.DaysInMonth(year, month + 1);
      if (day > dim)
        day = dim;

      _d = day;
      _m = month;
      _y = year;

      System.Console.WriteLine("OnDateChanged {0} {1} {2}", _y, _m, _d);

      view.Init(_y, _m, _d, this);
    }

    public override void OnClick(IDialogInterface dialog, int which)
    {
      if (which == FixedDatePickerDialog.SetButtonWhich)
      {
        this._callDateChosen = true;
      }
      base.OnClick(dialog, which);
    }

    public override void Dismiss()
    {
      if (this._callDateChosen)
      {
        this.FireDateChosen();
      }
      else
      {
        this.FireDateCancel();
      }

      base.Dismiss();
    }

    private void FireDateChosen()
    {
      MyDatePickerDialogEvent copy = this.DateChosen;
      if (copy != null)
      {
        // The stored month is zero-based, so one is added for DateTime.
        copy(new DateTime(_y, _m + 1, _d));
      }
    }

    private void FireDateCancel()
    {
      MyDatePickerDialogEvent copy = this.DateCancel;
      if (copy != null)
      {
        copy(new DateTime(_y, _m + 1, _d));
      }
    }
  }
}
