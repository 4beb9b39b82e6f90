/*
 * Lets the user enter an amount that moves from a source category to a destination category, both
 * read from intent extras, and saves it through ITransactionController before finishing with
 * Result.Ok. OnCreate resolves services, loads both categories, then builds the toolbar, the
 * optional debt header, the amount panel, the tag strip, the calculator, the date buttons and the
 * note dialog; OnResume refreshes the tag strip. Every save button goes through CreateTransaction,
 * which either creates at once or opens a calendar picker whose OnDateSet callback creates. With
 * an active recurring model, past dates first pass a confirmation dialog. Recurrence settings come
 * back from EditRepeatingActivity under request code 2200.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.Tags;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Common;
using Services.CommonLogic.Common;
using Torrovan.Com.Calendardatepicker;
using Android.Graphics;
using Java.Lang;
using EvdeRen.Droid.Classes._Activities.AddTransactionScreen;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.AddTransactionActivity", 
        Theme = "@style/GreenThemeAddTrans", 
        Label = "AddTransactionScreenNew", 
        ScreenOrientation = ScreenOrientation.Portrait, 
        ParentActivity = typeof(MainScreenActivity),
        LaunchMode = LaunchMode.SingleTop)]
    [MetaData("android.support.PARENT_ACTIVITY",
        Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class AddTransactionActivity : CustomActivity, IOnDateSetListener
    {
        /// <summary>
        /// Stays null unless one of the categories is a debt; InflateDebtsInfoLayout uses it as the
        /// already-inflated guard.
        /// </summary>
        private LinearLayout _debtsInfoView;

        /// <summary>
        /// Both categories are loaded in InitData and re-read by FinishIfCategoriesDeleted before
        /// each save, so later code sees the fresh instances.
        /// </summary>
        protected Category _sourceCategory;
        protected Category _destCategory;
        protected TagsScrollView _tagsScrollView;
        protected CalculatorView _calculatorView;
        protected TextView _debtCreditorTextView;
        protected TextView _debtPayDateTextView;

        private TextView _sourceTextView;
        private TextView _destTextView;

        protected string Note { get; set; }
        protected string DebtCreditorName { get; set; }
        protected DateTime DebtDeadlineDate { get; set; }
        /// <summary>
        /// Starts as an empty list in ResolveDependencies.
        /// </summary>
        protected List<Category> SubcategoriesForCompatibility { get; set; }
        /// <summary>
        /// Null until EditRepeatingActivity returns Ok; a model with Deleted set is treated like no
        /// model when saving past dates and when telling the editor whether a model is initialized.
        /// </summary>
        protected RepeatingTransactionModel RepeatingModel { get; set; }

        private EditTextDialog _noteDialog;
        private EditTextDialog _debtCreditorDialog;
        private TextView _yesterdayBtn;
        private TextView _todayBtn;
        private ImageButton _doneBtn;
        private ImageButton _otherDayBtn;
        private IRepeatingTransactionService repeatingTransactionService;

        protected EditAmountView _editAmountPanel;
        protected ITransactionController TransactionController;
        protected ITagController tagController;
        protected RecurringType RecurringType;               
        protected ITransactionAmountValidator _transactionAmountValidator;
        protected IDateTimeService _dateTimeService;
        protected IDebtService _debtService;



        protected override void OnCreate(Bundle bundle)
        {
            // The order matters: InitUI reads both categories, so InitData must run first, and
            // InitData needs the activity Intent that is available by OnCreate.
            base.OnCreate(bundle);

            ResolveDependencies();
            InitData();
            InitUI();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so the tag strip is rebuilt each time the screen comes back
            // into view, including after EditRepeatingActivity returns.
            Update();
        }

        private void ResolveDependencies()        {
            TransactionController = IoCContainer.Container.Resolve<ITransactionController>();
            tagController = IoCContainer.Container.Resolve<ITagController>();
            SubcategoriesForCompatibility = new List<Category>();
            repeatingTransactionService = IoCContainer.Container.Resolve<IRepeatingTransactionService>();
            _transactionAmountValidator = IoCContainer.Container.Resolve<ITransactionAmountValidator>();
            _dateTimeService = IoCContainer.Container.Resolve<IDateTimeService>();
            _debtService = IoCContainer.Container.Resolve<IDebtService>();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected virtual void InitData()
        {
            string sourceCategoryUid = Intent.GetStringExtra("AddTransactionExtra_SourceCategoryUid");
            string destinationCategoryUid = Intent.GetStringExtra("AddTransactionExtra_DestinationCategoryUid");            

            // Both lookups must yield non-null categories, because CreateToolBar and later steps
            // dereference them without checks.
            _sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(sourceCategoryUid);
            _destCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(destinationCategoryUid);
        }

        private void InitUI()
        {
            // CreateCalculator must come after CreateEditSection because it subscribes the amount
            // panel's handlers, and CreateCustomDialogs comes last because the note handler
            // touches the calculator.
            SetLayout();
            CreateToolBar();
            CreateDebtSectionIfNeeded();
            CreateEditSection();
            CreateScrollView();
            CreateCalculator();
            CreateBottomButtons();
            CreateCustomDialogs();
        }

        protected virtual void SetLayout()
        {
            SetContentView(Resource.Layout.MaterialAddTrans);
        }

        protected virtual void CreateToolBar()
        {
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            // Removes the toolbar's default insets so the custom title view can span the full
            // width.
            toolbar.SetContentInsetsRelative(0, 0);
            SetSupportActionBar(toolbar);
            LayoutInflater inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
            // Inflated without a parent; its size comes from the layout params passed to
            // SetCustomView instead.
            View view = inflater.Inflate(Resource.Layout.windowTitleCategoryNames, null);
            Toolbar.LayoutParams lp = new Toolbar.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                MultipleScreens.ActionBarHeight);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            SupportActionBar.SetCustomView(view, lp);

            ImageButton closeBtn = view.FindViewById<ImageButton>(Resource.Id.btnCancel);
            closeBtn.Click += OnCloseBtnClick;

            _doneBtn = view.FindViewById<ImageButton>(Resource.Id.btnYes);
            // The done button saves with today's date, the same as the today button but with its
            // own analytics event.
            _doneBtn.Click += (sender, e) =>
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickDone);
                this.CreateTransaction(sender, TransactionDate.Today);
            };

            _sourceTextView = view.FindViewById<TextView>(Resource.Id.txtSourceCategory);
            _destTextView = view.FindViewById<TextView>(Resource.Id.txtDestinationCategory);

            Typeface tf = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");
            _sourceTextView.Typeface = _destTextView.Typeface = tf;

            _sourceTextView.Text = _sourceCategory.Name;
            _destTextView.Text = _destCategory.Name;
        }

        protected virtual void OnCloseBtnClick(object sender, EventArgs e)
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClose);
            Finish();
        }

        protected virtual void CreateEditSection()
        {
            _editAmountPanel = FindViewById<EditAmountView>(Resource.Id.editAmount);
            _editAmountPanel.Init(_sourceCategory, _destCategory);
        }

        protected virtual void CreateScrollView()
        {
            _tagsScrollView = FindViewById<TagsScrollView>(Resource.Id.tags_scroll_view);
        }

        private void CreateCalculator()
        {
            _calculatorView = FindViewById<CalculatorView>(Resource.Id.calculator);
            _calculatorView.NumpadBtnClicked += _editAmountPanel.HandleNumpadBtnClick;
            _calculatorView.CalcBtnClicked += _editAmountPanel.HandleCalcBtnClick;
            _calculatorView.ServiceBtnClicked += HandleServiceBtnClick;

            // The second argument is false when either category is a debt, matching
            // OnRecurringClick, which ignores debt transfers.
            _calculatorView.EnableNoteAndRecurring(true, _sourceCategory.CategoryType != CategoryType.Debt && _destCategory.CategoryType != CategoryType.Debt);
        }

        protected virtual void CreateBottomButtons()
        {
            _yesterdayBtn = FindViewById<TextView>(Resource.Id.yesterdayBtn);
            _todayBtn = FindViewById<TextView>(Resource.Id.todayBtn);
            _otherDayBtn = FindViewById<ImageButton>(Resource.Id.otherDayBtn);

            Typeface tf = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");
            _yesterdayBtn.Typeface = _todayBtn.Typeface = tf;

            _yesterdayBtn.Text = Data.Text.Current.Yesterday;
            _todayBtn.Text = Data.Text.Current.Today;

            _yesterdayBtn.Click += (object sender, EventArgs e) =>
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickYesterday);
                CreateTransaction(sender, TransactionDate.Yesterday);
            };

            _todayBtn.Click += (object sender, EventArgs e) =>
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickToday);
                CreateTransaction(sender, TransactionDate.Today);
            };

            _otherDayBtn.Click += (object sender, EventArgs e) =>
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickOtherDate);
                CreateTransaction(sender, TransactionDate.Other);
            };
        }

        private void CreateCustomDialogs()
        {
            // Note is passed as initial content here, but HandleServiceBtnClick also calls
            // SetContent before each show, so later edits are reflected.
            _noteDialog = EditTextDialog.NewInstance(Data.Text.Current.Note, Data.Text.Current.SaveButton,
                true, Data.Text.Current.NoteHint, Note);

            _noteDialog.TextSaved += (note) => UpdateTransactionNote(note);
        }

        protected virtual void UpdateTransactionNote(string note)
        {
            // A null or empty note switches the calculator's note indicator off; any other text
            // switches it on.
            this.Note = note;

            if (!string.IsNullOrEmpty(this.Note))
            {
                _calculatorView.SetNoteActive(true);
            }
            else
            {
                _calculatorView.SetNoteActive(false);
            }
        }

        private void HandleServiceBtnClick(CalcAction action)
        {
            switch (action)
            {
                case CalcAction.Note:
                    // Stays safe if a subclass skips CreateCustomDialogs and the dialog was never
                    // built.
                    if(_noteDialog != null)
                    {
                        _noteDialog.SetContent(Note);
                        _noteDialog.Show(SupportFragmentManager.BeginTransaction(), "note_dialog");
                        IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickNote);
                    }
                    break;
                case CalcAction.Recurring:
                    OnRecurringClick();
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateClickRecurring);
                    break;
            }
		}

        protected virtual void OnRecurringClick()
        {
            // Debt transfers cannot recur, so the click does nothing for them.
            if (_sourceCategory.CategoryType == CategoryType.Debt || _destCategory.CategoryType == CategoryType.Debt)
            {
                return;
            }

            var intent = new Intent(this, typeof(EditRepeatingActivity));

            // True only for a live model; a stopped model still has its settings sent below so the
            // editor opens prefilled.
            intent.PutExtra("repeating_model_initialized", RepeatingModel != null && !RepeatingModel.Deleted);

            if (RepeatingModel != null)
            {
                // Subclasses override PutTransactionExtra to report whether a stored transaction
                // exists; the base version always sends false.
                PutTransactionExtra(intent);
                intent.PutExtra("repeating_transaction_id", RepeatingModel.Id);
                intent.PutExtra("repeating_frequency", RepeatingModel.Frequency);
                intent.PutExtra("repeating_period", (int)RepeatingModel.Period);
                // DayOfWeek values travel as an int array; UpdateRepeatingModelFromIntent casts
                // them back.
                intent.PutExtra("repeating_days", RepeatingModel.RepeatingDays.Select(d => (int)d).ToArray());
                // RepeatUntil travels as Ticks and is rebuilt with new DateTime(ticks) when the
                // result returns.
                intent.PutExtra("repeating_due_date", RepeatingModel.RepeatUntil.Ticks);
            }

            // The code 2200 is matched in OnActivityResult to read the recurrence settings back.
            StartActivityForResult(intent, 2200);
        }

        protected virtual void PutTransactionExtra(Intent intent)
        {
            intent.PutExtra("repeating_transaction_exists", false);
        }

        private void CreateDebtSectionIfNeeded()
        {
            if (_sourceCategory.CategoryType == CategoryType.Debt || _destCategory.CategoryType == CategoryType.Debt)
            {
                InflateDebtsInfoLayout();
                // A debt as the source means money comes from a creditor, so the hint asks for the
                // lender; otherwise it asks for the receiver.
                if (_sourceCategory.CategoryType == CategoryType.Debt)
                {
                    _debtCreditorTextView.Hint = Data.Text.Current.FromWho;
                }
                else
                {
                    _debtCreditorTextView.Hint = Data.Text.Current.Whom;
                }
                _debtPayDateTextView.Hint = Data.Text.Current.PayDate;

                _debtCreditorTextView.Click += (object sender, EventArgs e) =>
                {
                    // The dialog is built in InflateDebtsInfoLayout, so it exists whenever this
                    // handler is attached.
                    if (_debtCreditorDialog != null)
                    {
                        _debtCreditorDialog.SetContent(DebtCreditorName);
                        _debtCreditorDialog.Show(SupportFragmentManager.BeginTransaction(), "dialog_debt_creditor");
                    }
                };

                _debtPayDateTextView.Click += ShowPayDateDatePicker;
            }
        }

        protected virtual void ShowPayDateDatePicker(object sender, EventArgs e)
        {
            // The picker takes a zero-based month: March gives DateTime.Now.Month 3, passed as 2,
            // and OnDateSet adds 1 back.
            var datePickerDialog = CalendarDatePickerDialog.NewInstance(this, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);

            // The tag "dialog_payment_date" makes OnDateSet store the debt deadline instead of
            // creating a transaction.
            datePickerDialog.Show(FragmentManager, "dialog_payment_date");
        }

        private void InflateDebtsInfoLayout()
        {
            // A ViewStub can only be inflated once, so this guard keeps a second call from looking
            // up the stub again.
            if (_debtsInfoView == null)
            {
                _debtsInfoView = (LinearLayout)FindViewById<ViewStub>(Resource.Id.viewstub_debts_header).Inflate();

                _debtCreditorTextView = _debtsInfoView.FindViewById<TextView>(Resource.Id.txtDebtCreditor);
                _debtPayDateTextView = _debtsInfoView.FindViewById<TextView>(Resource.Id.txtDebtPayDate);

                _debtCreditorTextView.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Light.ttf");
                _debtPayDateTextView.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Light.ttf");

                // Texts start empty so only the hints show until the user picks a name and a pay
                // date.
                _debtCreditorTextView.Text = string.Empty;
                _debtPayDateTextView.Text = string.Empty;

                _debtCreditorDialog = EditTextDialog.NewInstance(Data.Text.Current.DebtorName, Data.Text.Current.SaveButton,
                    false, Data.Text.Current.DebtorName, DebtCreditorName);

                _debtCreditorDialog.TextSaved += (name) => UpdateDebtorCreditorName(name);
            }
        }

        protected virtual void UpdateDebtorCreditorName(string name)
        {
            this.DebtCreditorName = name;
            _debtCreditorTextView.Text = DebtCreditorName;
        }

        /// <summary>
        /// Sets the Enabled state of the yesterday, today and done buttons to the argument; Create
        /// passes false while saving and true when saving fails. The other-day button is not
        /// touched.
        /// </summary>
        private void DisableButtons(bool enabled)
        {
            if (_yesterdayBtn != null)
            {
                _yesterdayBtn.Enabled = enabled;
            }
            if (_todayBtn != null)
            {
                _todayBtn.Enabled = enabled;
            }
            if (_doneBtn != null)
            {
                _doneBtn.Enabled = enabled;
            }
        }

        private void CreateTransaction(object sender, TransactionDate date)
        {
            // Ignores a second tap from the same sender within 500 ms, so one tap cannot save two
            // transactions.
            if (ClickHelper.PreventFastDoubleClick(sender, 500))
            {
                return;
            }

            // Runs the Result action on the amount panel before any date handling, so Create reads
            // the amounts as they stand after that action.
            _editAmountPanel.HandleCalcBtnClick(CalcAction.Result);

            if (date == TransactionDate.Other)
            {
                // Nothing is created here; OnDateSet handles the chosen date under the picker's
                // tag in its default branch.
                var datePickerDialog = CalendarDatePickerDialog.NewInstance(this, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                datePickerDialog.Show(FragmentManager, "add_transaction_date_picker_dialog");
            }
            else
            {
                if (date == TransactionDate.Today)
                {
                    Create(DateTime.Now);
                }
                else
                {
                    // Yesterday is in the past, so a live recurring model first asks whether past
                    // occurrences should also be created; today never needs that dialog.
                    if (RepeatingModel != null && !RepeatingModel.Deleted)
                    {
                        ShowRepeatingPastTransactionsDialog(DateTime.Now.AddDays(-1));
                    }
                    else
                    {
                        Create(DateTime.Now.AddDays(-1));
                    }
                }
            }
        }

        private void Create(DateTime date)
        {
            // If either category was deleted while the screen was open, the activity has already
            // finished and nothing is saved.
            bool categoriesValid = FinishIfCategoriesDeleted();
            if (!categoriesValid)
            {
                return;
            }

            date = UpdateDateForDebtTransactionIfNeeded(date);

            string sourceValue = _editAmountPanel.SourceAmount;
            string destValue = _editAmountPanel.DestinationAmount;

            // Counted before creation, so a count of 0 means the new transaction is the category's
            // first.
            var transactionsCount = IoCContainer.Container.Resolve<ITransactionRepository>().GetTransactionsCountForCategory(_destCategory.Uid);
            // Buttons stay disabled after success because the activity finishes; they are
            // re-enabled only when the controller returns null.
            DisableButtons(false);
            // ShowAlert is passed as a callback, and a null result means nothing was saved.
            Transaction transaction = TransactionController.Create(_sourceCategory, _destCategory, sourceValue, destValue,
                Note, date, DebtCreditorName, DebtDeadlineDate, GetSelectedTags(), _tagsScrollView.CategoryUid, RepeatingModel, ShowAlert);
            if (transaction != null)
            {
                UpdateAfterTransactionCreated(transaction);
            }
            else
            {
                DisableButtons(true);
            }

            // Example: the destination is an expense category with 0 prior transactions and
            // creation succeeds, so the first-expense event is logged once.
            var firstExpenseTransaction = transaction != null && transactionsCount == 0 && _destCategory.CategoryType == CategoryType.Expense;
            if (firstExpenseTransaction)
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionCreateFirstExpenseCategory);
            }
        }

        public virtual void OnDateSet(CalendarDatePickerDialog dialog, int year, int month, int day)
        {
            DateTime now = DateTime.Now;
            // The picker gives only a calendar day, so the current time of day is attached and the
            // zero-based month is shifted by one.
            DateTime date = new DateTime(year, month + 1, day, now.Hour, now.Minute, now.Second);

            switch (dialog.Tag)
            {
                case "dialog_payment_date":
                    DebtDeadlineDate = date;
                    _debtPayDateTextView.Text = date.ToShortDateStringCultured();
                    break;
                default:
                    if (RepeatingModel != null && !RepeatingModel.Deleted)
                    {
                        
                        // Compared with today's midnight: picking today at 15:00 gives today
                        // 15:00, which is not earlier, so Create runs without the dialog.
                        if (date < DateTime.Now.Date)
                        {
                            ShowRepeatingPastTransactionsDialog(date);
                        }
                        else
                        {
                            Create(date);
                        }
                    }
                    else
                    {
                        Create(date);
                    }
                    break;
            }
        }

        private void ShowRepeatingPastTransactionsDialog(DateTime dateTime)
        {
            // The count of past occurrences is shown in the warning together with the date.
            var count = repeatingTransactionService.CalculatePastTransactions(dateTime, RepeatingModel);
            DialogHelper.ShowAlert(this, string.Format(Data.Text.Current.RepeatingPastWarning, dateTime.ToShortDateStringCultured(), count),
                Data.Text.Current.AlertTitle, Data.Text.Current.Create, Data.Text.Current.CancelButton, string.Empty, 
                (action) => 
                {
                    // Create runs whichever button is pressed; only the positive button sets
                    // RepeatPastTransaction to true, any other sets it to false.
                    RepeatingModel.RepeatPastTransaction = action == ActionButtonEnum.Positive;
                    Create(dateTime);
                }, string.Empty, false, false);
        }

        protected bool FinishIfCategoriesDeleted()
        {
            // Re-reads both categories so that a deletion made elsewhere while this screen was
            // open is seen before saving.
            _sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_sourceCategory.Uid);
            _destCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_destCategory.Uid);

            if (_sourceCategory.DeletedWithTransactions || _destCategory.DeletedWithTransactions)
            {
                // Canceled tells the caller that no transaction was saved.
                SetResult(Result.Canceled);
                Finish();
                return false;
            }

            return true;
        }

        protected DateTime UpdateDateForDebtTransactionIfNeeded(DateTime date)
        {
            // A debt dated in the future is clamped to the current time, for example a debt picked
            // for tomorrow is saved as now; non-debt future dates pass unchanged.
            if (date > _dateTimeService.Now && _debtService.IsDebt(_sourceCategory.Uid, _destCategory.Uid))
            {
                return  _dateTimeService.Now;
            }
            return date;
        }

        protected List<Tag> GetSelectedTags()
        {
            // A missing tag strip yields an empty list rather than null.
            return this._tagsScrollView != null ? this._tagsScrollView.SelectedTags : new List<Tag>();
        }

        protected virtual void UpdateAfterTransactionCreated(Transaction transaction)
        {
            SoundHelper.PlaySoundAsync(Resource.Raw.transaction_save_sound);
            FinishActivityWithData(transaction);
        }

        /// <summary>
        /// The base version ignores the transaction; subclasses can override this to return it to
        /// the caller.
        /// </summary>
        protected virtual void FinishActivityWithData(Transaction trans = null)
        {
            SetResult(Result.Ok);
            Finish();
        }

        protected virtual List<Tag> GetTags()
        {
            //Only Expense or Income (source) categories passed in can have related tags
            if (_sourceCategory.CategoryType == CategoryType.Income || _destCategory.CategoryType == CategoryType.Expense)
                return _tagsScrollView.SelectedTags;
            return new List<Tag>();
        }
            
        private void ShowAlert(string alert)
        {
            DialogHelper.ShowAlert(this, alert, Data.Text.Current.Error, Data.Text.Current.AlertOK, string.Empty, string.Empty, null);   
        }

        protected virtual void Update()
        {
            SetupTagScrollView();
        }

        protected virtual void SetupTagScrollView()
        {
            // The destination expense wins over the source income when both hold, and SetCategory
            // sets the CategoryUid that Create passes to the controller.
            if (this._destCategory.CategoryType == CategoryType.Expense)
            {
                _tagsScrollView.SetCategory(_destCategory.Uid, null);
                _tagsScrollView.Visibility = ViewStates.Visible;
            }
            else if (_sourceCategory.CategoryType == CategoryType.Income)
            {
                _tagsScrollView.SetCategory(_sourceCategory.Uid, null);
                _tagsScrollView.Visibility = ViewStates.Visible;
            }
            else
            {
                _tagsScrollView.Visibility = ViewStates.Gone;
            }

            // Runs after the branches above, so a debt on either side hides the strip whatever
            // they chose.
            if (_sourceCategory.CategoryType == CategoryType.Debt || _destCategory.CategoryType == CategoryType.Debt)
            {
                _tagsScrollView.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == 2200)
            {
                if ((int)resultCode == (int)Android.App.Result.Ok)
                {
                    // Ok rebuilds or updates the model from the returned extras and turns the
                    // recurring indicator on.
                    RepeatingModel = UpdateRepeatingModelFromIntent(data);
                    _calculatorView.SetRecurringActive(true);
                }
                else
                {
                    if (data != null)
                    {
                        // On a non-Ok result with data, the stop flag marks the model deleted
                        // rather than dropping it, so a later OnRecurringClick can still prefill
                        // the editor.
                        var needToDelete = data.GetBooleanExtra("repeating_transaction_stop", false);
                        if (needToDelete)
                        {
                            RepeatingModel.Deleted = true;
                        }
                        _calculatorView.SetRecurringActive(!needToDelete);
                    }
                }
            }
        }

        private RepeatingTransactionModel UpdateRepeatingModelFromIntent(Intent data)
        {
            // Missing extras fall back to frequency 1, period 1, no days and 0 ticks, which gives
            // DateTime.MinValue for the end date.
            var freq = data.GetIntExtra("repeating_frequency", 1);
            var period = (RepeatingPeriod)data.GetIntExtra("repeating_period", 1);
            var days = data.GetIntArrayExtra("repeating_days");
            var dueDate = data.GetLongExtra("repeating_due_date", 0);

            var date = new DateTime(dueDate);
            DayOfWeek[] daysArr = Array.Empty<DayOfWeek>();
            if (days != null)
            {
                daysArr = days.Select(d => (DayOfWeek)d).ToArray();
            }
            RepeatingTransactionModel repeatingModel;
            // A first result builds a new model; later results update the same instance, so its Id
            // stays the same.
            if (RepeatingModel == null)
            {
                repeatingModel = new RepeatingTransactionModel
                {
                    Frequency = freq,
                    Period = period,
                    RepeatingDays = daysArr,
                    RepeatUntil = date
                };
            }
            else
            {
                repeatingModel = RepeatingModel;
                repeatingModel.Frequency = freq;
                repeatingModel.Period = period;
                repeatingModel.RepeatingDays = daysArr;
                repeatingModel.RepeatUntil = date;
                // The base IsRepeatModelDeleted returns false, so an Ok result revives a stopped
                // model unless a subclass overrides it.
                repeatingModel.Deleted = IsRepeatModelDeleted();
            }
            return repeatingModel;
        }

        protected virtual bool IsRepeatModelDeleted()
        {
            return false;
        }
    }
}
