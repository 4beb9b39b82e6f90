/*
 * Lets the user pick a date range and a set of accounts, then exports them as CSV and mails the
 * result to the sync address. The start date defaults to the earliest transaction date and the end
 * date to now. Both date fields share one picker callback, OnDateSet, which tells them apart by
 * the fragment tag given in CalendarBtnClicked. Pressing Done only starts the export. The result
 * arrives later through the service events, which are attached in OnResume and detached in
 * OnPause, so an export that finishes while the screen is paused is not mailed from here.
 */
using System;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Droid;
using EvdeRen.Logic.Categories;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Torrovan.Com.Calendardatepicker;

namespace Activities.SettingsScreen
{
	[Activity (Name = "com.torrovan.evderen.material.ExportActivity",
		ParentActivity= typeof(SettingsActivity),
		Theme = "@style/ThemeLight",
		ScreenOrientation = ScreenOrientation.Portrait,
		LaunchMode = LaunchMode.SingleTop)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.SettingsActivity")]
	public class ExportActivity: CustomActivity, IOnDateSetListener
	{
		/// <summary>
		/// OnDateSet keeps the range ordered. _endDate starts with the current time of day, so a
		/// start picked on the same calendar day (midnight) is still accepted.
		/// </summary>
		protected DateTime _startDate, _endDate;

		IExportService exportService;
		IMailSender mailSender;
		ISettingsService settingsService;

		TextView _selectAllTextView;

		protected TextView StartPeriodTextView;
		protected TextView EndPeriodTextView;

		ProgressDialog _progressDialog;

		protected ExportListAdapter ListAdapter;
		protected CheckBox SelectAll;
		protected Button DoneBtn;
		protected ListView AccountsListView;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			exportService = IoCContainer.Container.Resolve<IExportService> ();
			mailSender = IoCContainer.Container.Resolve<IMailSender>();
			settingsService = IoCContainer.Container.Resolve<ISettingsService> ();

			_startDate = DateTime.Now;
			_endDate = DateTime.Now;

			SetContentView (Resource.Layout.export_settings);

			var toolBar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolBar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
	
			AccountsListView = FindViewById<ListView> (Resource.Id.export_listView);
			// This view becomes the list header at position 0, so list click positions are one
			// higher than the adapter's item indexes.
			var listAdapter = LayoutInflater.Inflate (Resource.Layout.export_category_header, null);

			var periodLayout = listAdapter.FindViewById<TextView> (Resource.Id.export_period_layout);
			periodLayout.Text = Text.Current.TimePeriod;
			periodLayout.Click += (sender, e) =>{
				// ignore clicks on header and footer view
			};

			var textView2 = listAdapter.FindViewById<TextView> (Resource.Id.export_period_start_label);
			textView2.Text = Text.Current.Start;

			var textView3 = listAdapter.FindViewById<TextView> (Resource.Id.export_period_end_label);
			textView3.Text = Text.Current.End;

			var textView4 = listAdapter.FindViewById<TextView> (Resource.Id.export_account_layout);
			textView4.Text = Text.Current.Accounts;
			textView4.Click += (sender, e) =>{
				// ignore clicks on header and footer view
			};

			AccountsListView.AddHeaderView (listAdapter);
			AccountsListView.ItemClick += OnListItemClick;

			var periodClickable = listAdapter.FindViewById<FrameLayout> (Resource.Id.start_period_clickable); 
			periodClickable.Click += (sender, e) =>{
				// ignore clicks on header and footer view
			};


			var liveryPeriodLayout = listAdapter.FindViewById<FrameLayout> (Resource.Id.end_period_clickable);
			liveryPeriodLayout.Click += (sender, e) =>{
				// ignore clicks on header and footer view
			};

			var accountsLayout = listAdapter.FindViewById<FrameLayout> (Resource.Id.category_clickable);
			accountsLayout.Click += (sender, e) =>{
				// ignore clicks on header and footer view
			};

			DoneBtn = FindViewById<Button> (Resource.Id.export_btn_done);

			// DateTime.MinValue is treated as "no transactions", so the start falls back to today
			// rather than year 1.
			_startDate = IoCContainer.Container.Resolve<ITransactionRepository>().GetEarliestTransactionDate();
			if (_startDate == DateTime.MinValue) 
			{
				_startDate = DateTime.Now;
			}

			var startCalendarBtn = FindViewById<LinearLayout> (Resource.Id.export_period_start_clickable);
			startCalendarBtn.Click +=  (s, e) => {
				CalendarBtnClicked("export_start_date_period", _startDate);
			};

			var endCalendarBtn = FindViewById<LinearLayout> (Resource.Id.export_period_end_clickable);
			endCalendarBtn.Click +=  (s, e) => {
				CalendarBtnClicked("export_end_date_period", _endDate);
			};

			StartPeriodTextView = FindViewById<TextView> (Resource.Id.export_period_start);
			EndPeriodTextView = FindViewById<TextView> (Resource.Id.export_period_end);

			// This must run after the earliest-date lookup, or the start label would show the
			// provisional DateTime.Now.
			StartPeriodTextView.Text = _startDate.ToShortDateStringCultured();
			EndPeriodTextView.Text = _endDate.ToShortDateStringCultured ();

			SelectAll = FindViewById<CheckBox> (Resource.Id.export_select_all_chb);
			// Checked is set before the CheckedChange handler is attached, so this does not fire
			// it while ListAdapter (created in SetupData) is still null.
			SelectAll.Checked = true;

			SelectAll.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) =>  
			{
				ListAdapter.ChangeItemsChecked(e.IsChecked);
				_selectAllTextView.Text = Text.Current.SelectAll;
			};

			_selectAllTextView = FindViewById<TextView> (Resource.Id.export_select_all_text);
			_selectAllTextView.Text = Text.Current.SelectAll;

			SetupData ();
		}

		protected virtual void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Position 0 is the header added above. Toggling SelectAll raises its CheckedChange
			// handler, which checks or unchecks every account.
			if (e.Position == 0) 
			{
				SelectAll.Checked = !SelectAll.Checked;
			} 
			else 
			{
				// Every other row toggles only its own account, through the row view that was
				// clicked.
				ListAdapter.ToggleItem(e.View);
			}
		}

		protected virtual void SetupData ()
		{
			SupportActionBar.Title = Text.Current.Export;

			DoneBtn.Text = Text.Current.Export;
			// The export runs asynchronously and nothing is awaited here. The CSV comes back
			// through ExportToCSVCompleted, and progress comes through ShowProgress/HideProgress.
			DoneBtn.Click += (object sender, EventArgs e) => 
			{
				exportService.GetCSVExportAsync(Evderen.Services.CommonLogic.Common.DateInterval.Create(_startDate, true, _endDate, true), 
					ListAdapter.GetSelectedCategories());
			};

			var icategoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
			// Each account is wrapped as enabled, so the export starts with every account
			// selected, which matches SelectAll being checked.
			var accounts = icategoryUiController.GetForUIPanel (Evderen.Services.CommonLogic.Enums.CategoryType.Account, false);
			var list = new System.Collections.Generic.List<AccountForFilter>();
			list.AddRange(System.Linq.Enumerable.Select(accounts, (account) =>
			new AccountForFilter() { Account = account, Enabled = true }));

			ListAdapter = new ExportListAdapter(list, this);
			AccountsListView.Adapter = ListAdapter;
		}

		protected override void OnPause()
		{
			// This mirrors the subscriptions in OnResume, so the long-lived service holds no
			// handlers while the activity is paused.
			exportService.ExportToCSVCompleted -= OnExportToCSVCompleted;
			exportService.ShowProgress -= OnShowProgress;
			exportService.HideProgress -= OnHideProgress;

			base.OnPause();
		}

		protected override void OnResume()
		{
			base.OnResume();

			exportService.ExportToCSVCompleted += OnExportToCSVCompleted;
			exportService.ShowProgress += OnShowProgress;
			exportService.HideProgress += OnHideProgress;
		}

		protected virtual void CalendarBtnClicked(string tag, DateTime date)
		{
			// The picker uses zero-based months, so March (3) is passed as 2, and OnDateSet adds 1
			// back.
			var dialog = CalendarDatePickerDialog.NewInstance(this, date.Year, date.Month - 1, date.Day);
			dialog.Show(this.FragmentManager, tag);
		}

		public virtual void OnDateSet (CalendarDatePickerDialog dialog, int year, int month, int day)
		{
			switch (dialog.Tag) 
			{
				case "export_start_date_period":
					var date = new DateTime(year, month + 1, day);
					// A start after the end is rejected with an alert, and the old start stays
					// unchanged.
					if (date > _endDate) 
					{
						DialogHelper.ShowOkAlert(this, 
							Text.Current.FromDateShouldBeEarlier, 
							string.Empty);
					}
					else
					{
						_startDate = date;
						StartPeriodTextView.Text = _startDate.ToShortDateStringCultured ();
					}
					break;
				case "export_end_date_period":
					var endDate = new DateTime(year, month + 1, day);
					// The end is compared with the start's date part only, so a same-day end is
					// valid even if _startDate carries a time of day.
					if (endDate < _startDate.Date) 
					{
						DialogHelper.ShowOkAlert(this, 
							Text.Current.FromDateShouldBeEarlier, 
							string.Empty);
					}
					else
					{
						_endDate = endDate;
						EndPeriodTextView.Text = _endDate.ToShortDateStringCultured ();
					}
					break;
				default:
					// Only the two tags used in CalendarBtnClicked are expected; any other tag
					// throws.
					throw new NotImplementedException("Export Activity Calendar dialog wrong tag");
			}
		}

		void OnExportToCSVCompleted (string obj)
		{
			// The work is posted to the UI thread before showing mail UI, because the service
			// raises these events on its own terms.
			RunOnUiThread (() => {
				// The string passed with the completion event is forwarded unchanged as the third
				// argument of Send, together with the subject, the body text and the configured
				// sync email.
				mailSender.Send(Text.Current.ExportMailSubject, Text.Current.ExportData, 
					obj, settingsService.EmailForSync, this);
			});
		}

		void OnHideProgress ()
		{
			RunOnUiThread (() =>  {
				DialogHelper.DismissProgress(_progressDialog);
			});
		}

		void OnShowProgress (string obj)
		{
			RunOnUiThread (() => {
				// The dialog is kept in a field so that OnHideProgress can dismiss this same
				// instance later.
				_progressDialog = DialogHelper.ShowProgress(this, obj, false);
			});
		}
	}
}
