/*
 * Shows a dialog for choosing how often a transaction repeats: a period picker, a count picker
 * whose range follows the period, and weekday checkboxes that are visible only for Weekly.
 * NewInstance stores the starting values in the fragment's Arguments bundle, OnCreate reads them
 * back into fields, and OnCreateDialog builds the views from those fields. The positive button
 * reads the pickers and the checked days into an EditRepeatingSettingsActionArgs and raises
 * Callback before dismissing. The negative button raises Callback with null args.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Support.V4.App;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Transactions.Repeating.WeekCalculator;

namespace EvdeRen.Droid
{
    public class EditRepeatingSettingsActionArgs
    {
        public EditRepeatingSettingsActionArgs(RepeatingPeriod repeatingPeriod, int repeatingCount, DayOfWeek[] repeatingDays)
        {
            this.RepeatingPeriod = repeatingPeriod;
            this.RepeatingCount = repeatingCount;
            this.RepeatingDays = repeatingDays;
        }

        public RepeatingPeriod RepeatingPeriod { get; private set; }

        public int RepeatingCount { get; private set; }

        public DayOfWeek[] RepeatingDays { get; private set; }
    }

    public class EditRepeatingSettingsDialog : Android.Support.V4.App.DialogFragment
    {
        private RepeatingPeriod repeatingPeriod;
        private int repeatingCount;
        private string positiveBtnText;
        private string negativeBtnText;
        private int[] repeatingDays;

        /// <summary>
        /// Defaults to an empty handler so raising it needs no null check. Listeners must check the
        /// button before reading args, which are null for Negative.
        /// </summary>
        public event Action<ActionButtonEnum, EditRepeatingSettingsActionArgs> Callback = (b, c) => { };

        /// <summary>
        /// Values go into Arguments rather than fields so OnCreate can read them again, including
        /// when the framework recreates the fragment. The keys must match those read in OnCreate.
        /// </summary>
        public static EditRepeatingSettingsDialog NewInstance(RepeatingPeriod repeatingPeriod, int[] repeatingDays, int repeatingFrequency, string negativeBtn, string positiveBtn)
        {
            var dialog = new EditRepeatingSettingsDialog();
            var args = new Bundle();
            args.PutString("dialog_positive_btn", positiveBtn);
            args.PutString("dialog_negative_btn", negativeBtn);
            args.PutInt("repeating_frequency", repeatingFrequency);
            args.PutInt("repeating_period", (int)repeatingPeriod);
            args.PutIntArray("repeating_days", repeatingDays);
            dialog.Arguments = args;
            return dialog;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.repeatingPeriod = (RepeatingPeriod)Arguments.GetInt("repeating_period");
            this.repeatingCount = Arguments.GetInt("repeating_frequency");
            this.positiveBtnText = Arguments.GetString("dialog_positive_btn");
            this.negativeBtnText = Arguments.GetString("dialog_negative_btn");
            // May be null or empty, which is why HasRepeatingDays guards before the checkboxes
            // read it.
            this.repeatingDays = Arguments.GetIntArray("repeating_days");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Lets a tap outside the dialog cancel it.
            Dialog.SetCanceledOnTouchOutside(true);

            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var viewRepeatSettings = Activity.LayoutInflater.Inflate(Resource.Layout.view_repeating_select_settings, null);
            var countPicker = viewRepeatSettings.FindViewById<NumberPicker>(Resource.Id.countPicker);
            var recurrencyPicker = viewRepeatSettings.FindViewById<NumberPicker>(Resource.Id.recurrencyPicker);
            var dayOfWeeksCotnainer = viewRepeatSettings.FindViewById<LinearLayout>(Resource.Id.dayOfWeeksCotnainer);
            // Invisible rather than Gone keeps the weekday row's space, so the dialog does not
            // change height when the period switches.
            dayOfWeeksCotnainer.Visibility = this.repeatingPeriod == RepeatingPeriod.Weekly ? ViewStates.Visible : ViewStates.Invisible;
            ChangePickerDividerColor(countPicker);
            ChangePickerDividerColor(recurrencyPicker);
            SetupPicker(countPicker, recurrencyPicker, this.repeatingPeriod, this.repeatingCount);
            // Changing the period resets the count to 1 and rebuilds its range. Switching from
            // Days with 20 to Weekly, for example, gives 1 within 1 to 4.
            recurrencyPicker.ValueChanged += (sender, e) =>
            {
                var period = (RepeatingPeriod)e.NewVal;
                SetupPicker(countPicker, recurrencyPicker, period, 1);
                dayOfWeeksCotnainer.Visibility = period == RepeatingPeriod.Weekly ? ViewStates.Visible : ViewStates.Invisible;
            };

            var dayCheckBoxesViews = new CheckBox[7];
            var daysInWeek = DayOfWeekHelper.GetDaysInWeek();
            var thisDay = DateTime.Now.DayOfWeek;
            for (int i = 0; i < 7; i++)
            {
                var bottomCheckBoxView = (CheckBox)Activity.LayoutInflater.Inflate(Resource.Layout.view_day_of_week, null);
                dayCheckBoxesViews[i] = bottomCheckBoxView;

                // The Tag keeps the weekday's integer value, which GetCheckedDays casts back to
                // DayOfWeek.
                bottomCheckBoxView.Tag = (int)daysInWeek[i];
                bottomCheckBoxView.Text = DayOfWeekHelper.ToShortString(daysInWeek[i]);
                // When weekdays were passed in, the matching boxes are checked; when none were,
                // only today's weekday is (just Wednesday when opened on a Wednesday).
                bottomCheckBoxView.Checked = HasRepeatingDays() ?
                    this.repeatingDays.Contains((int)daysInWeek[i]) :
                    (thisDay == daysInWeek[i]);
                bottomCheckBoxView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1.0f);
                bottomCheckBoxView.Gravity = GravityFlags.Center;
                dayOfWeeksCotnainer.AddView(bottomCheckBoxView);
            }

            var positiveBtn = viewRepeatSettings.FindViewById<Button>(Resource.Id.positiveBtn);
            positiveBtn.Text = positiveBtnText;
            positiveBtn.Click += (sender, e) => {
                // The picker's index is cast directly to RepeatingPeriod, so indices 0 to 3 are
                // read as the periods in the title order of GetAvailableRecurrencyTypes.
                this.repeatingPeriod = (RepeatingPeriod)recurrencyPicker.Value;
                this.repeatingCount = countPicker.Value;
                // Checked days are collected when the button is pressed, whether or not the
                // weekday row is visible.
                var args = new EditRepeatingSettingsActionArgs(this.repeatingPeriod, this.repeatingCount, this.GetCheckedDays(dayCheckBoxesViews));
                Callback(ActionButtonEnum.Positive, args);
                Dismiss();
            };

            var negativeBtn = viewRepeatSettings.FindViewById<Button>(Resource.Id.negativeBtn);
            negativeBtn.Text = negativeBtnText;
            negativeBtn.Click += (sender, e) => {
                Callback(ActionButtonEnum.Negative, null);
                Dismiss();
            };

            // The custom view supplies its own buttons, so the builder adds none.
            var dialog = new AlertDialog.Builder((Context)this.Activity)
                .SetView(viewRepeatSettings);
            return dialog.Create();
        }

        private bool HasRepeatingDays()
        {
            return this.repeatingDays != null && this.repeatingDays.Count() > 0;
        }

        private DayOfWeek[] GetCheckedDays(CheckBox[] dayCheckBoxes)
        {
            return dayCheckBoxes
                .Where(cBox => cBox.Checked)
                .Select(cBox => (DayOfWeek)(int)cBox.Tag)
                .ToArray();
        }

        private void SetupPicker(NumberPicker countPicker, NumberPicker repeatingPeriodPicker, RepeatingPeriod repPeriod, int repCount)
        {
            // Four entries, indices 0 to 3, one for each title from GetAvailableRecurrencyTypes.
            repeatingPeriodPicker.MinValue = 0;
            repeatingPeriodPicker.MaxValue = 3;
            repeatingPeriodPicker.Value = (int)repPeriod;
            repeatingPeriodPicker.SetDisplayedValues(this.GetAvailableRecurrencyTypes());

            // count picker
            switch (repPeriod)
            {
                case RepeatingPeriod.Days:
                    countPicker.MinValue = 1;
                    countPicker.MaxValue = 30;
                    countPicker.Value = repCount;
                    break;
                case RepeatingPeriod.Weekly:
                    countPicker.MinValue = 1;
                    countPicker.MaxValue = 4;
                    countPicker.Value = repCount;
                    break;
                case RepeatingPeriod.Months:
                    countPicker.MinValue = 1;
                    countPicker.MaxValue = 11;
                    countPicker.Value = repCount;
                    break;
                case RepeatingPeriod.Years:
                    countPicker.MinValue = 1;
                    countPicker.MaxValue = 10;
                    countPicker.Value = repCount;
                    break;
            }
        }

        private RepeatingPeriod GetRepeatingPeriod(object sender)
        {
            var dialog = sender as AlertDialog;
            return (RepeatingPeriod)(dialog != null ? dialog.FindViewById<NumberPicker>(Resource.Id.recurrencyPicker).Value : 0);
        }

        private int GetRepeatingCount(object sender)
        {
            var dialog = sender as AlertDialog;
            return dialog != null ? dialog.FindViewById<NumberPicker>(Resource.Id.countPicker).Value : 1;
        }

        private string[] GetAvailableRecurrencyTypes()
        {
            return new string[] { RepeatingPeriod.Days.ToTitle()
                , RepeatingPeriod.Weekly.ToTitle()
                , RepeatingPeriod.Months.ToTitle()
                , RepeatingPeriod.Years.ToTitle() };
        }

        private void ChangePickerDividerColor(NumberPicker picker)
        {
            // Java reflection replaces NumberPicker's private mSelectionDivider field with a
            // washed-out blue drawable. This depends on that field name existing on the running
            // platform, since GetDeclaredField throws when it does not.
            var numberPickerClass = Java.Lang.Class.FromType(typeof(NumberPicker));
            var selectionDivider = numberPickerClass.GetDeclaredField("mSelectionDivider");
            selectionDivider.Accessible = true;
            var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(Resources.GetColor(Resource.Color.dd_view_color_blue_washed_out));
            selectionDivider.Set(picker, colorDrawable);
        }
    }
}
