/*
 * Lets the user edit how a transaction repeats (period, frequency, weekdays and end date) and
 * hands the edited values back to the calling activity. InitData reads the launch extras into
 * fields, the rows and the settings dialog change those fields, and UpdateTexts redraws them after
 * each change. The done button packs the fields into a result intent under the same keys it was
 * launched with. Cancel returns no data, and stop returns Canceled with a stop flag. A transaction
 * whose stored model is marked deleted is shown read-only and dimmed.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic;
using Torrovan.Com.Calendardatepicker;
using Android.Support.V7.Widget;
using Services.CommonLogic.Common;

namespace EvdeRen.Droid.Classes._Activities.AddTransactionScreen
{
    [Activity(Name = "com.torrovan.evderen.material.EditRepeatingActivity", Theme = "@style/ThemeLight", ParentActivity = typeof(MainScreenActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ConfigurationChanges = (Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation), ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class EditRepeatingActivity : CustomActivity, IOnDateSetListener
    {
        [InjectView(Resource.Id.editRepeatingPeriodicityRow)]
        private LinearLayout periodicityRow;
        [InjectView(Resource.Id.editRepeatingDueDateRow)]
        private LinearLayout dueDateRow;
        [InjectView(Resource.Id.editRepeatingStopBtn)]
        private TextView stopBtn;
        [InjectView(Resource.Id.editRepeatingPeriodicityHeader)]
        private TextView periodicityHeader;
        [InjectView(Resource.Id.editRepeatingPeriodicityValue)]
        private TextView periodicityValue;
        [InjectView(Resource.Id.editRepeatingDueDateHeader)]
        private TextView dueDateHeader;
        [InjectView(Resource.Id.editRepeatingDueDateValue)]
        private TextView dueDateValue;
        [InjectView(Resource.Id.toolbar)]
        Android.Support.V7.Widget.Toolbar toolbar;

        private IDateTimeService dateTimeService;
        private IRepeatingTransactionService repeatTransactionService;
        private RepeatingPeriod repeatingPeriod;
        private int repeatingFrequency;
        private DayOfWeek[] repeatingDays;
        private string repeatingTransactionId;
        /// <summary>
        /// The date part of DateTime.MinValue means no end date; UpdateTexts, the date picker and
        /// the done button each test for it.
        /// </summary>
        private DateTime dueDate;
        /// <summary>
        /// Copied from the stored model's Deleted flag. When true, the rows are disabled and dimmed
        /// and the stop button is hidden.
        /// </summary>
        private bool deleted;
        /// <summary>
        /// Only when this is set does the stop button call the service's Stop. Otherwise stopping
        /// is just reported back through the result.
        /// </summary>
        private bool isTransactionExist;
        private bool isRepeatingModelInitialized;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_repeating);
            // Views must be injected before anything touches them. Dependencies must be resolved
            // before InitData, which looks the transaction up through the service. UpdateTexts and
            // UpdateLockState then read the fields that InitData fills.
            Cheeseknife.Inject(this);
            this.ResolveDependencies();
            this.InitToolbar();
            this.InitData();
            this.periodicityRow.Click += this.OnPeriodicityRowClick;
            this.dueDateRow.Click += this.OnDueDateRowClick;
            this.stopBtn.Click += this.OnStopBtnClick;
            this.stopBtn.Text = Data.Text.Current.StopRepeatingTitle;
            this.UpdateTexts();
            this.UpdateLockState();
        }

        void UpdateLockState()
        {
            // A deleted transaction gets rows that ignore clicks, so neither the settings dialog
            // nor the date picker can open.
            this.periodicityRow.Enabled = !deleted;
            this.dueDateRow.Enabled = !deleted;
            // The stop button appears only for a model that was initialized and is not deleted.
            this.stopBtn.Visibility = deleted || !isRepeatingModelInitialized ? ViewStates.Gone : ViewStates.Visible;
            var c1 = Resources.GetColor(Resource.Color.common_text_color);
            // Alpha 127 out of 255 is about half opacity. The dimmed variants keep the original
            // RGB and are used only when deleted is true.
            var c2 = Color.Argb(127, c1.R, c1.G, c1.B);
            var c3 = Resources.GetColor(Resource.Color.gray_transaction_def);
            var c4 = Color.Argb(127, c3.R, c3.G, c3.B);
            var color1 = deleted ? c2 : c1;
            var color2 = deleted ? c4 : c3;
            this.periodicityHeader.SetTextColor(color1);
            this.periodicityValue.SetTextColor(color2);
            this.dueDateHeader.SetTextColor(color1);
            this.dueDateValue.SetTextColor(color2);
        }

        private void ResolveDependencies()
        {
            this.dateTimeService = IoCContainer.Container.Resolve<IDateTimeService>();
            this.repeatTransactionService = IoCContainer.Container.Resolve<IRepeatingTransactionService>();
        }

        private void InitData()
        {
            this.isRepeatingModelInitialized = Intent.GetBooleanExtra("repeating_model_initialized", false);
            this.isTransactionExist = Intent.GetBooleanExtra("repeating_transaction_exists", false);
            this.repeatingTransactionId = Intent.GetStringExtra("repeating_transaction_id");
            this.deleted = false;
            RepeatingTransactionModel repeatingTransaction = null;
            // With no id no lookup happens, and deleted stays false.
            if (!String.IsNullOrEmpty(repeatingTransactionId))
            {
                repeatingTransaction = this.repeatTransactionService.Get(repeatingTransactionId);
                deleted = repeatingTransaction.Deleted;
            }
            // Each extra has a default, so a launch without it still works: period Months,
            // frequency 1, due date at MinValue ticks (no end date), and no weekdays.
            this.repeatingPeriod = (RepeatingPeriod)Intent.GetIntExtra("repeating_period", (int)RepeatingPeriod.Months);
            this.repeatingFrequency = Intent.GetIntExtra("repeating_frequency", 1);
            this.dueDate = new DateTime(Intent.GetLongExtra("repeating_due_date", DateTime.MinValue.Date.Ticks));
            var days = Intent.GetIntArrayExtra("repeating_days");
            // Starts as an empty array so the later Select calls never see null when the extra is
            // absent.
            this.repeatingDays = new DayOfWeek[]{};
            if (days != null)
            {
                // The extra carries weekdays as their integer values; the done button and the
                // dialog launch convert them back to integers the same way.
                this.repeatingDays = days.Select(d => (DayOfWeek)d).ToArray();
            }
        }

        private void InitToolbar()
        {
            SetSupportActionBar(toolbar);
            // Zero insets let the custom title view start and end at the toolbar's edges.
            toolbar.SetContentInsetsRelative(0, 0);
            var inflater = (LayoutInflater)GetSystemService(Android.Content.Context.LayoutInflaterService);
            var customToolbarView = inflater.Inflate(Resource.Layout.toolbar_custom_with_text_title, null);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            // The custom view gets full width and the shared action bar height from
            // MultipleScreens.
            var layoutParams = new Android.Support.V7.Widget.Toolbar.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, MultipleScreens.ActionBarHeight);
            SupportActionBar.SetCustomView(customToolbarView, layoutParams);

            var titleView = customToolbarView.FindViewById<TextView>(Resource.Id.toolbarTitle);
            titleView.Text = Data.Text.Current.Periodicity;
            var leftBtn = customToolbarView.FindViewById<ImageButton>(Resource.Id.cancelButton);
            var rightBtn = customToolbarView.FindViewById<ImageButton>(Resource.Id.doneButton);
            leftBtn.Click += (sender, e) =>
            {
                // Cancel sets no result intent, so the caller receives no data with this result.
                SetResult(Result.Canceled);
                Finish();
            };
            rightBtn.Click += (sender, e) =>
            {
                // The keys match the launch extras, plus the deleted flag, so the caller reads the
                // values back the same way it passed them in.
                var result = new Intent();
                result.PutExtra("repeating_transaction_deleted", this.deleted);
                result.PutExtra("repeating_frequency", repeatingFrequency);
                result.PutExtra("repeating_period", (int)this.repeatingPeriod);
                // An unset end date is sent as the current time plus ten years, so the caller
                // always receives a concrete date.
                result.PutExtra("repeating_due_date", dueDate.Date.Equals(DateTime.MinValue.Date) ? dateTimeService.Now.AddYears(10).Ticks : dueDate.Ticks);
                result.PutExtra("repeating_days", this.repeatingDays.Select(d => (int)d).ToArray());
                SetResult(Result.Ok, result);
                Finish();
            };
        }

        private void OnPeriodicityRowClick(object sender, EventArgs e)
        {
            this.ShowRepeatingSettingsDialog();
        }

        private void OnDueDateRowClick(object sender, EventArgs e)
        {
            // An unset due date opens the calendar at the current date. The month is passed
            // zero-based (March, 3, becomes 2), and OnDateSet adds the one back.
            var today = this.dueDate.Date.Equals(DateTime.MinValue.Date) ? this.dateTimeService.Now : this.dueDate;
            var dialog = CalendarDatePickerDialog.NewInstance(this, today.Year, today.Month - 1, today.Day);
            dialog.Show(FragmentManager, "repeating_due_date_dialog");
        }

        private void OnStopBtnClick(object sender, EventArgs e)
        {
            // The service is told to stop the transaction only when the launch said it exists.
            if (isTransactionExist)
            {
                this.repeatTransactionService.Stop(this.repeatingTransactionId);
            }
            var result = new Intent();
            result.PutExtra("repeating_transaction_stop", true);
            // The result is Canceled yet carries the stop flag, so the caller has to read the
            // extras even on a canceled result.
            SetResult(Result.Canceled, result);
            Finish();
        }

        public virtual void OnDateSet(CalendarDatePickerDialog dialog, int year, int month, int day)
        {
            var currentDate = DateTime.Now;
            var newValue = new DateTime(year, month + 1, day);
            // A picked day earlier than now is replaced by now, and the time of day always comes
            // from the current clock. For example, picking yesterday stores today's date with the
            // current hour, minute and second; picking today gives the same.
            if (newValue.Date < currentDate)
            {
                newValue = currentDate;
            }
            this.dueDate = new DateTime(newValue.Year, newValue.Month, newValue.Day, currentDate.Hour, currentDate.Minute, currentDate.Second);
            UpdateTexts();
        }

        private void ShowRepeatingSettingsDialog()
        {
            // Weekdays go to the dialog as integers because it stores its arguments in a Bundle.
            var dialog = EditRepeatingSettingsDialog.NewInstance(this.repeatingPeriod, this.repeatingDays.Select(d => (int)d).ToArray(), this.repeatingFrequency, Data.Text.Current.CancelButton, Data.Text.Current.DoneButton);
            dialog.Show(SupportFragmentManager, string.Empty);
            dialog.Callback += (btn, args) =>
            {
                // Only the done button changes the fields. The negative button passes null args,
                // which are never read here.
                if (btn == ActionButtonEnum.Positive)
                {
                    this.repeatingFrequency = args.RepeatingCount;
                    this.repeatingPeriod = args.RepeatingPeriod;
                    // The checked weekdays replace the old set even when the chosen period is not
                    // Weekly.
                    this.repeatingDays = args.RepeatingDays;
                    this.UpdateTexts();
                }
            };
        }

        private void UpdateTexts()
        {
            // Weekly uses a different title form. The value line reads the frequency and then the
            // period title, for example 2 followed by the Weekly title.
            periodicityHeader.Text = (this.repeatingPeriod == RepeatingPeriod.Weekly) ?
                Data.Text.Current.RepeatEveryTitle2ndForm : Data.Text.Current.RepeatEveryTitle;
            periodicityValue.Text = string.Format("{0} {1}", this.repeatingFrequency, RepeatingPeriodExtension.ToTitle(repeatingPeriod));
            dueDateHeader.Text = Data.Text.Current.RepeatUntilTitle;
            // An unset date shows the empty placeholder; a set date uses the current culture's
            // short date format.
            dueDateValue.Text = dueDate.Date.Equals(DateTime.MinValue.Date) ? Data.Text.Current.RepeatUntilEmptyTitle : dueDate.ToShortDateString();
        }
    }
}
