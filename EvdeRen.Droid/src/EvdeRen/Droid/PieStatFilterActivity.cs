/*
 * Reuses the export screen's layout and date picking to set the statistics filters. SetupData
 * retitles the screen, wires the done button to ApplyFilter and fills the list with every account.
 * OnDateSet notes that a date was picked. ApplyFilter adds an account filter only when some
 * accounts were left out, and sets a period only when a date was picked, before finishing.
 */
namespace EvdeRen.Droid
{
    using System.Linq;
    using Activities.SettingsScreen;
    using Android.App;
    using Android.Content.PM;
    using EvdeRen.Data;
    using EvdeRen.Logic;
    using EvdeRen.Logic.Categories;
    using Evderen.Services.CommonLogic.Enums;
    using Torrovan.Com.Calendardatepicker;

    // The statistics filter: the export screen's period and accounts, set on the statistics filters
    // instead of exported; the result is Ok when a filter is set.
    [Activity(Name = "com.torrovan.evderen.material.PieStatFilterActivity", ParentActivity = typeof(PieStatActivity), Theme = "@style/ThemeLight", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.PieStatActivity")]
    public class PieStatFilterActivity : ExportActivity
    {
        private bool periodChosen;

        protected override void SetupData()
        {
            SupportActionBar.Title = Text.Current.Filters;

            DoneBtn.Text = Text.Current.DoneButton;
            DoneBtn.Click += (sender, e) => ApplyFilter();

            var accounts = IoCContainer.Container.Resolve<ICategoryUiController>().GetForUIPanel(CategoryType.Account, false);
            // Each account row starts with Enabled set to true.
            ListAdapter = new ExportListAdapter(accounts.Select(account => new AccountForFilter { Account = account, Enabled = true }).ToList(), this);
            AccountsListView.Adapter = ListAdapter;
        }

        public override void OnDateSet(CalendarDatePickerDialog dialog, int year, int month, int day)
        {
            base.OnDateSet(dialog, year, month, day);
            // Only a picked date makes ApplyFilter set the period; otherwise _startDate and
            // _endDate are not applied.
            periodChosen = true;
        }

        private void ApplyFilter()
        {
            var accountFilter = IoCContainer.Container.Resolve<IAccountFilter>();
            var timePeriodFilter = IoCContainer.Container.Resolve<ITimePeriodFilter>();

            var selectedAccounts = ListAdapter.GetSelectedCategories();
            // Selecting every account counts as no account filter, so nothing is added.
            if (selectedAccounts.Count < ListAdapter.Count)
            {
                accountFilter.AddAccountRangeToFilter(selectedAccounts);
            }

            if (periodChosen)
            {
                timePeriodFilter.SetTimePeriodFilter(_startDate, _endDate);
            }

            // The result comes from the filters' own properties, not from whether this screen
            // changed anything.
            SetResult(accountFilter.IsAccountFilterApplied || timePeriodFilter.IsCustomPeriodEnabled ? Result.Ok : Result.Canceled);
            Finish();
        }
    }
}
