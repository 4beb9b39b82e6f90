/*
 * Lets the user edit one stored transaction and returns the outcome to the calling screen.
 * InitData loads the transaction named by the intent's uid, its source and destination categories
 * and, for a member of a repeating series, the series model. UI handlers write edits straight back
 * into the loaded _transaction, because Update() and UpdateTransactionInfo() redraw every field
 * from that object. On save, UpdateTransaction either creates a new transaction (repeat mode) or
 * updates the stored one, optionally across the series. FinishActivityWithData then returns the
 * uid, an "Update" operation and the ticks of every calendar day the change touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views.Animations;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Transactions.Repeating;
using Torrovan.Com.Calendardatepicker;
using Android.Content;
using Android.Animation;
using Views = Android.Views;
using Android.Views;
using Android.Graphics;
using EvdeRen.Logic.Tags;
using Evderen.Services.CommonLogic.Enums;
using Logic.Extensions;

namespace EvdeRen.Droid
{
	/// <summary>
	/// Locked to portrait, with FeedActivity as the Up-navigation parent; the same activity name is
	/// used in the support-library metadata.
	/// </summary>
	[Activity(Theme = "@style/GreenThemeAddTrans", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Name = "com.torrovan.evderen.material.EditTransactionActivity",ParentActivity=typeof(FeedActivity)), MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.FeedActivity")]
    public class EditTransactionActivity : AddTransactionActivity
	{
		/// <summary>
		/// Toolbar labels that show the current category names and open the category panels when
		/// tapped.
		/// </summary>
		protected TextView SourceBtn;
		protected TextView DestBtn;
		private System.DateTime _date;
		/// <summary>
		/// Lazily inflated from view stubs on the first tap of the matching toolbar label.
		/// </summary>
		private SelectCategoryPanelView _sourcePanel, _destPanel;
		/// <summary>
		/// Track which panel is slid in; the click handlers keep at most one of them true.
		/// </summary>
		private bool _sourcePanelOpen, _destPanelOpen;
		/// <summary>
		/// Working copy of the edited transaction; handlers mutate it so that redraws keep the
		/// user's edits.
		/// </summary>
		private Transaction _transaction;
		private View _toolbar;

		private TextView _debtPayOffBtn;
		/// <summary>
		/// Starts as the stored payment date and is replaced by the date returned from the pay-off
		/// screen.
		/// </summary>
		private DateTime _debtPaymentDate;

		private string _transactionUid;
		/// <summary>
		/// When true, saving creates a new transaction from the edited values instead of updating
		/// this one.
		/// </summary>
		private bool _repeatTransction = false;
        private IRepeatingTransactionService repeatingTransactionService;
        private TextView _chooseDateBtn;

        protected bool TransactionFromSms { get; set; }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // Subscribed after base.OnCreate, which is where the amount panel becomes available to
            // this class.
            _editAmountPanel.AmountChanged += OnAmountChanged;
        }

        /// <summary>
        /// Reads the target uid and the repeat flag from the intent, then resolves the transaction
        /// and both categories by uid. The debt fields are copied into the base properties so the
        /// base debt UI starts from the stored values.
        /// </summary>
        protected override  void InitData()
        {
            _transactionUid = Intent.GetStringExtra("EditTransactionExtra_TransactionUid");
            _repeatTransction = Intent.GetBooleanExtra("EditTransactionActivityRepeatTransaction", false);

            _transaction = IoCContainer.Container.Resolve<ITransactionController>().Get(_transactionUid);
            _sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_transaction.SourceUid);
            _destCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(_transaction.DestinationUidVer2);
            repeatingTransactionService = IoCContainer.Container.Resolve<IRepeatingTransactionService>();

            _debtPaymentDate = _transaction.DebtPaymentDate;
            DebtDeadlineDate = _transaction.DebtDeadLine;
            DebtCreditorName = _transaction.DebtorCreditor;

            // Only members of a repeating series load a RepeatingModel; standalone transactions
            // leave it as it was.
            if (!string.IsNullOrEmpty(_transaction.RepeatingParentId))
            {
                RepeatingModel = IoCContainer.Container.Resolve<IRepeatingTransactionService>().Get(_transaction.RepeatingParentId);
            }
        }

        /// <summary>
        /// Validates the two amount strings and, only when they pass, stores the parsed amounts in
        /// _transaction. Without this write-back, a category change (which calls Update and
        /// re-inits the amount panel from _transaction) would reset the typed amounts.
        /// </summary>
        protected virtual void OnAmountChanged()
        {
            if (_transaction != null)
            {
                var result = _transactionAmountValidator.CheckTransaction(_editAmountPanel.SourceAmount, _editAmountPanel.DestinationAmount, null);
                if (result.Item1) //if the transaction is validated
                {
                    _transaction.SourceAmount = result.Item2;
                    _transaction.DestinationAmount = result.Item3;
                }
            }
        }

        protected override void SetLayout()
        {
            SetContentView(Resource.Layout.EditTransactionActivity);
        }

        protected override void CreateToolBar()
        {
            ImageButton closeBtn = FindViewById<ImageButton>(Resource.Id.add_transaction_toolbar_BackBtn);
            ImageButton doneBtn = FindViewById<ImageButton>(Resource.Id.add_transaction_toolbar_DoneBtn);
            SourceBtn = FindViewById<TextView>(Resource.Id.add_transaction_toolbar_SourceLabel);
            DestBtn = FindViewById<TextView>(Resource.Id.add_transaction_toolbar_DestinationLabel);
            _toolbar = FindViewById(Resource.Id.add_transaction_toolbar);

            closeBtn.Click += OnCloseBtnClick;
            doneBtn.Click += OnDoneBtnClick;

            // Opens or closes the source category panel. It does nothing for series members and
            // for debt transactions, so their source category cannot be changed here.
            SourceBtn.Click += (sender, e) =>
            {
                if (_transaction != null && !string.IsNullOrEmpty(_transaction.RepeatingParentId)) {
                    return;
                }

                if(_sourceCategory.CategoryType == CategoryType.Debt
                    || _destCategory.CategoryType == CategoryType.Debt) {
                    return;
                }

                // First tap inflates the panel from its stub and wires its selection handler once.
                if (_sourcePanel == null)
                {
                    _sourcePanel = (SelectCategoryPanelView)((ViewStub)FindViewById(Resource.Id.add_transaction_SelectSourcePanelViewStub)).Inflate();

                    // SMS-originated transactions get the SMS-specific panel setup instead of
                    // preselecting the current source category.
                    if (TransactionFromSms)
                    {
                        _sourcePanel.SetupForSms();
                    }
                    else
                    {
                        _sourcePanel.SetCategory(_sourceCategory.CategoryType, _sourceCategory.Uid);
                    }

                    _sourcePanel.Update(4);
                    _sourcePanel.CategorySelected += (categoryUid) =>
                    {
                        // Picking the category already used as destination is rejected with an
                        // alert, and the panel stays open.
                        if (categoryUid == _destCategory.Uid)
                        {
                            DialogHelper.ShowOkAlert(this, Text.Current.FromAndToShouldBeDifferent);
                        }
                        else
                        {
                            // On a valid pick the category is reloaded by uid, the panel slides
                            // out and Update redraws labels, amounts and tags for the new pair.
                            _sourceCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(categoryUid);
                            ChangePanelVisibility(_sourcePanel, false);
                            _sourcePanelOpen = false;
                            Update();
                        }
                    };
                }

                if (_sourcePanelOpen)
                {
                    ChangePanelVisibility(_sourcePanel, false);
                    _sourcePanelOpen = false;
                }
                else
                {
                    // Closes the destination panel first so both panels never slide in together.
                    if (_destPanelOpen)
                    {
                        ChangePanelVisibility(_destPanel, false);
                        _destPanelOpen = false;
                    }

                    ChangePanelVisibility(_sourcePanel, true);
                    _sourcePanelOpen = true;
                }
            };

            // Mirror of the source handler for the destination panel, with the same series and
            // debt guards.
            DestBtn.Click += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(_transaction.RepeatingParentId))
                {
                    return;
                }

                if(_sourceCategory.CategoryType == CategoryType.Debt
                    || _destCategory.CategoryType == CategoryType.Debt) {
                    return;
                }

                if (_destPanel == null)
                {
                    _destPanel = (SelectCategoryPanelView)((ViewStub)FindViewById(Resource.Id.add_transaction_SelectDestinationPanelViewStub)).Inflate();
                    _destPanel.SetCategory(_destCategory.CategoryType, _destCategory.Uid);
                    _destPanel.Update(4);
                    // Rejects the uid already used as source, otherwise applies the new
                    // destination and redraws.
                    _destPanel.CategorySelected += (categoryUid) =>
                    {
                        if (categoryUid == _sourceCategory.Uid)
                        {
                            DialogHelper.ShowOkAlert(this, Text.Current.FromAndToShouldBeDifferent);
                        }
                        else
                        {
                            _destCategory = IoCContainer.Container.Resolve<ICategoryUiController>().Get(categoryUid);
                            ChangePanelVisibility(_destPanel, false);
                            _destPanelOpen = false;
                            Update();
                        }
                    };
                }

                if (_destPanelOpen)
                {
                    ChangePanelVisibility(_destPanel, false);
                    _destPanelOpen = false;
                }
                else
                {
                    if (_sourcePanelOpen)
                    {
                        ChangePanelVisibility(_sourcePanel, false);
                        _sourcePanelOpen = false;
                    }

                    ChangePanelVisibility(_destPanel, true);
                    _destPanelOpen = true;
                }
            };
        }

        protected override void CreateScrollView()
        {
            base.CreateScrollView();
            // Keeps _transaction.TagLine in step with tag selection changes in the scroll view.
            _tagsScrollView.RemoveTagFromTransaction += RemoveTagFromTransaction;
            _tagsScrollView.AddTagToTransaction += AddTagToTransaction;
        }

        protected override void OnCloseBtnClick(object sender, EventArgs e)
        {
            Close();
        }

		public override void OnBackPressed()
		{
            Close();
		}

		/// <summary>
		/// Shared by the toolbar close button and the back key; it logs the analytics event and
		/// returns Canceled with the transaction uid. With no loaded transaction it returns before
		/// SetResult and Finish, so the screen stays open.
		/// </summary>
		private void Close()
		{
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionEdit_BackButton);

			if (_transaction == null)
			{
				return;
			}

			Intent data = new Intent();
			data.PutExtra("EditTransactionExtra_TransactionUid", _transaction.Uid);
			SetResult(Result.Canceled, data);
			Finish();
		}

		protected virtual void OnDoneBtnClick(object sender, EventArgs e)
		{
			IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionEdit_Save);
            UpdateTransaction(sender);
		}
		
		/// <summary>
		/// Drops a second tap that arrives too quickly, so a double tap on Done saves only once.
		/// </summary>
		private void UpdateTransaction(object sender)
		{
			if (ClickHelper.PreventFastDoubleClick(sender)) 
			{
				return;
			}

			UpdateTransaction();
		}

		/// <summary>
		/// Reads the final field values and saves them. If the transaction belongs to a live
		/// series, the user first picks whether the change applies to this transaction only or to
		/// the series.
		/// </summary>
		private void UpdateTransaction()
		{
			// Don't handle button click on a closing screen
			if (!FinishIfCategoriesDeleted())
				return;

			// Handle possible unevaluated math expression in the amount field
			_editAmountPanel.HandleCalcBtnClick(CalcAction.Result);

			// Read only after the pending calculator expression is evaluated, so these are final
			// numbers rather than unevaluated math text.
			string sourceAmount = _editAmountPanel.SourceAmount;
			string destAmount = _editAmountPanel.DestinationAmount;
			string note = Note;
			List<Tag> tags = _tagsScrollView != null ? _tagsScrollView.SelectedTags : new List<Tag>();

            Transaction trans = null;

			// Repeat mode: a new transaction is created from the edited values and linked to
			// RepeatingModel, leaving the original untouched; a null result means creation failed
			// and the screen stays open.
			if (_repeatTransction)
			{
                trans = TransactionController.Create(_sourceCategory, _destCategory, sourceAmount,
                                                                                  destAmount, note, _date, DebtCreditorName, DebtDeadlineDate, tags, _tagsScrollView.CategoryUid, RepeatingModel, ShowAlert);
                if (trans == null)
                    return;

				UpdateAfterTransactionCreated(trans);
			}
			else
			{
                RepeatingTransactionModel tempRepModel = null;
                // The choice is offered only for a member of a series whose model still exists and
                // is not deleted; otherwise the current RepeatingModel is passed straight through.
                if (!string.IsNullOrEmpty(_transaction.RepeatingParentId) && RepeatingModel != null && !RepeatingModel.Deleted)
                {
                    DialogHelper.ShowAlert(this, Text.Current.ChangeRepeatingTransactionMessage, string.Empty, Text.Current.ChangeCurrentTransactionTitle, Text.Current.ChangeFutureTransactions, Text.Current.CancelButton,
                        action =>
                        {
                            // Positive passes no model, so only this transaction changes; Negative
                            // passes the series model so future transactions change too; Neutral
                            // cancels without saving.
                            if (action == ActionButtonEnum.Positive)
                                tempRepModel = null;
                            else if (action == ActionButtonEnum.Negative)
                                tempRepModel = RepeatingModel;
                            else if (action == ActionButtonEnum.Neutral)
                                return;
                            UpdateTranasction(sourceAmount, destAmount, note, tags, tempRepModel);
                        },
                        string.Empty, true, false);
                }
                else
                {
                    UpdateTranasction(sourceAmount, destAmount, note, tags, RepeatingModel);
                }
			}
		}

        /// <summary>
        /// Days affected by the last successful update; read by FinishActivityWithData when
        /// building the result intent.
        /// </summary>
        IEnumerable<DateTime> datesToUpdate;

        /// <summary>
        /// Collects the affected days before and after the update so the caller can refresh all of
        /// them. The two lists built before the update capture the old series days, both for the
        /// chosen model and for the stored parent. The list built after it captures the new days.
        /// Example: old days {1st, 2nd} and new days {2nd, 3rd} give {1st, 2nd, 3rd}.
        /// </summary>
        private void UpdateTranasction(string sourceAmount, string destAmount, string note, IList<Tag> tags, RepeatingTransactionModel repeatingModel)
        {
            Transaction trans = null;
            var unionDates = GetDatesToUpdate(repeatingModel);
            var oldDates = GetDatesToUpdate(repeatingTransactionService.Get(_transaction.RepeatingParentId));
            // Union is deferred, but its inputs are already materialized lists, so these values
            // stay a snapshot from before the update.
            var datesUnionAll = unionDates.Union(oldDates);

            trans = TransactionController.Update(_transaction.Uid, _sourceCategory, _destCategory, sourceAmount,
                destAmount, note, _date, DebtCreditorName, DebtDeadlineDate,
                _debtPaymentDate, tags, repeatingModel, ShowAlert);

            // A null result means the update was refused (ShowAlert reports why), so no dates are
            // stored and the screen stays open.
            if (trans == null)
                return;

            var rep = repeatingTransactionService.Get(trans.RepeatingParentId);
            var newDates = GetDatesToUpdate(rep);
            datesToUpdate = datesUnionAll.Union(newDates);

            // The tag names selected at save time are marked as favorites for the tag scroll
            // view's category.
            var selectedTags = _tagsScrollView.SelectedTags.Select(tag => tag.Name);
            tagController.SetFavorite(_tagsScrollView.CategoryUid, selectedTags, true);
            UpdateAfterTransactionCreated(trans);
        }

        /// <summary>
        /// Returns the date part (midnight) of each transaction generated by the given series
        /// model, or an empty list when there is no model or it has no Id.
        /// </summary>
        private List<DateTime> GetDatesToUpdate(RepeatingTransactionModel repeatingModel)
        {
            var list = new List<DateTime>();

            if (repeatingModel != null && repeatingModel.Id != null)
            {
                var trans = TransactionController.GetForRepeating(repeatingModel.Id);
                foreach (var transaction in trans)
                {
                    list.SafeAdd(transaction.Date.Date);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns Ok with the uid, the "Update" operation and, when any exist, the affected days
        /// as an array of DateTime tick values; without a transaction it neither sets a result nor
        /// finishes.
        /// </summary>
        protected override void FinishActivityWithData(Transaction trans = null)
		{
            if (trans == null)
                return;

			Intent data = new Intent();
			data.PutExtra("EditTransactionExtra_TransactionUid", trans.Uid);
			data.PutExtra("EditTransactionExtra_Operation", "EditTransactionExtra_Update");

            if (datesToUpdate != null && datesToUpdate.Any())
            {
                data.PutExtra("EditTransactionExtra_DatesToUpdate", datesToUpdate.Select(d => d.Ticks).ToArray());
            }

			SetResult(Result.Ok, data);
			Finish();
		}

        /// <summary>
        /// Redraws the toolbar labels and then every field from _transaction; the category panels'
        /// selection handlers call this after a category change.
        /// </summary>
        protected override void Update()
        {
            SourceBtn.Text = _sourceCategory.Name;
            DestBtn.Text = _destCategory.Name;

            UpdateTransactionInfo();
        }

        /// <summary>
        /// Fills the form from _transaction, so anything the user edited must already be mirrored
        /// into it.
        /// </summary>
        protected virtual void UpdateTransactionInfo()
        {
            Note = _transaction.Note;
            RecurringType = _transaction.RecurringType;
            _date = _transaction.Date;
            _chooseDateBtn.Text = _date.ToShortFullMonthDateStringCultured();

            _editAmountPanel.Init(_sourceCategory, _destCategory);
            _editAmountPanel.SourceAmount = _transaction.SourceAmount.ToString(Text.CurrentCultureInfo);
            _editAmountPanel.DestinationAmount = _transaction.DestinationAmount.ToString(Text.CurrentCultureInfo);
            _calculatorView.SetNoteActive(!string.IsNullOrEmpty(Note));
            // The recurring toggle shows as active either for a standalone transaction with a live
            // model, or for a series member whose model exists, deleted or not.
            bool repEnable = string.IsNullOrEmpty(_transaction.RepeatingParentId) && RepeatingModel != null && !RepeatingModel.Deleted;
            bool recEnable = !string.IsNullOrEmpty(_transaction.RepeatingParentId) && RepeatingModel != null;
            _calculatorView.SetRecurringActive(repEnable || recEnable);

            UpdateTagScrollView();

            // Debt related
            if (_debtCreditorTextView != null)
            {
                _debtCreditorTextView.Text = _transaction.DebtorCreditor;
            }

            if (_debtPayDateTextView != null)
            {
                // DateTime.MinValue stands for "no deadline set", so the placeholder text is shown
                // instead of a date.
                _debtPayDateTextView.Text = _transaction.DebtDeadLine == DateTime.MinValue
                    ? Text.Current.PayDate
                    : _transaction.DebtDeadLine.ToShortDateStringCultured();
            }

            // For debt pairs the pay-off button appears only on an original debt that is still
            // open; payments and closed debts hide it. Debt transactions also pass (true, false)
            // to EnableNoteAndRecurring.
            var isDebt = IoCContainer.Container.Resolve<IDebtService>().IsDebt(_sourceCategory.Uid, _destCategory.Uid);
            if (isDebt)
            {
                var isDebtClosed = IoCContainer.Container.Resolve<IDebtService>().IsDebtClosed(_transaction.Uid);
                var isDebtOriginal = !IoCContainer.Container.Resolve<IDebtService>().IsDebtPayment(_transaction.Uid);

                if (!isDebtClosed && isDebtOriginal)
                {
                    _debtPayOffBtn.Visibility = ViewStates.Visible;
                }
                else
                {
                    _debtPayOffBtn.Visibility = ViewStates.Gone;
                }

                _calculatorView.EnableNoteAndRecurring(true, false);
            }
            else
            {
                _debtPayOffBtn.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Mirrors the note into _transaction so a later redraw does not restore the old note.
        /// </summary>
        protected override void UpdateTransactionNote(string note)
        {
            base.UpdateTransactionNote(note);
            if (_transaction != null)
                _transaction.Note = note;
        }

        /// <summary>
        /// Same mirroring for the debtor or creditor name.
        /// </summary>
        protected override void UpdateDebtorCreditorName(string name)
        {
            base.UpdateDebtorCreditorName(name);
            if (_transaction != null)
                _transaction.DebtorCreditor = name;
        }

		/// <summary>
		/// Rebuilds tag selection from the stored tag uids. It keeps only tags whose name exists
		/// among the category's tags, rewrites TagLine from the kept ones and drops deleted tags
		/// from the view.
		/// </summary>
		protected virtual void UpdateTagScrollView()
		{
			if (_tagsScrollView != null)
			{
				// Tag category: the destination for expenses, the source for income, otherwise the
				// destination uid by default.
				string categoryUid = _destCategory.Uid;
				if (_destCategory.CategoryType == CategoryType.Expense)
				{
					categoryUid = _destCategory.Uid;
				}
				else if (_sourceCategory.CategoryType == CategoryType.Income)
				{
					categoryUid = _sourceCategory.Uid;
				}

                IList<string> tagIds = _transaction == null ? new List<string>() : _transaction.GetTagUIds();
                var tagsForCategory = tagController.GetForCategory(categoryUid);
                var tags = new List<Tag>();
                var ts = tagController.Get(tagIds);
                // Remove deleted tags from the list
                foreach (var tag in ts)
                {
                    var t = tagsForCategory.FirstOrDefault (te => te.Name == tag.Name);
                    if (t != null)
                        tags.Add (t);
                }
                // Remove deleted tags from the transaction
                if (_transaction != null) {
                    // TagLine is cleared and rebuilt one uid at a time, so tags missing from the
                    // category vanish from the stored transaction.
                    _transaction.TagLine = string.Empty;
                    foreach (var t in tags)
                    {
                        AddTagToTransaction(t.UId);
                    }
                }
                SetupTagScrollView ();
                // Removes entries from tagIds in place, after SetupTagScrollView has already
                // received its own copy of the uids.
                RemoveDeletedTags(tagIds);
				_tagsScrollView.SetSelectedTags(tags);
			}
		}
            
        /// <summary>
        /// Shows the tag strip only for an expense destination or an income source, and always
        /// hides it when either side is a debt category.
        /// </summary>
        protected override void SetupTagScrollView()
        {
            if (_destCategory.CategoryType == CategoryType.Expense)
            {
                _tagsScrollView.SetCategory(_destCategory.Uid, _transaction == null ? new List<string>() : _transaction.GetTagUIds());
                _tagsScrollView.Visibility = Views.ViewStates.Visible;
            }
            else if (_sourceCategory.CategoryType == CategoryType.Income)
            {
                _tagsScrollView.SetCategory(_sourceCategory.Uid, _transaction == null ? new List<string>() : _transaction.GetTagUIds());
                _tagsScrollView.Visibility = Views.ViewStates.Visible;
            }
            else
            {
                _tagsScrollView.Visibility = Views.ViewStates.Gone;
            }

            if(_sourceCategory.CategoryType == CategoryType.Debt || _destCategory.CategoryType == CategoryType.Debt) {
                _tagsScrollView.Visibility = Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Unselects and removes each uid whose tag no longer exists or is marked deleted; the
        /// passed list itself is shortened.
        /// </summary>
        private void RemoveDeletedTags(IList<string> tagUids)
        {
            var toRemove = new List<string>();
            foreach(var tag in tagUids) 
            {
                var existingTag = IoCContainer.Container.Resolve<ITagService>().Get(tag);
                if(existingTag == null || existingTag.Deleted) 
                {
                    toRemove.Add(tag);
                }
            }

            _tagsScrollView.UnselectTags(toRemove);
            foreach(var tag in toRemove)
                tagUids.Remove(tag);
        }

        /// <summary>
        /// Rebuilds TagLine without the given uid by splitting on commas. Example: "a,b,c" with uid
        /// "b" becomes "a,c,".
        /// </summary>
        private void RemoveTagFromTransaction(string uid)
        {
            if (_transaction == null)
            {
                return;
            }

            string tagLine = _transaction.TagLine;

            // Contains is a substring check, so this fast path only skips the rebuild when the uid
            // text appears nowhere.
            if (tagLine.Contains(uid))
            {
                var array = tagLine.Split(',');
                string newTagLine = string.Empty;
                foreach (var t in array.ToList())
                {
                    if (t != uid)
                    {
                        newTagLine += t + ",";
                    }
                }

                _transaction.TagLine = newTagLine;
            }
        }

        /// <summary>
        /// Appends the uid with a comma separator unless its text already occurs in TagLine.
        /// Example: "a" plus "b" gives "a,b", and an empty line gives "b".
        /// </summary>
        private void AddTagToTransaction(string uid)
        {
            if (_transaction == null)
            {
                return;
            }

            string tagLine = _transaction.TagLine;
            if (!tagLine.Contains(uid))
            {
                string newTagLine = string.Empty;
                if (tagLine.Length > 0)
                {
                    newTagLine = tagLine + "," + uid;
                }
                else
                {
                    newTagLine = uid;
                }
                _transaction.TagLine = newTagLine;
            }
        }

        protected override void CreateEditSection()
        {
            base.CreateEditSection();
        }

        protected override void ShowPayDateDatePicker(object sender, EventArgs e)
        {
            // Opens on the current deadline, or today when none is set (MinValue); OnDateSet
            // recognizes the "dialog_payment_date" tag.
            var date = (_transaction.DebtDeadLine != DateTime.MinValue ? _transaction.DebtDeadLine : DateTime.Now);
            CalendarDatePickerDialog calendarDatePickerDialog =
                CalendarDatePickerDialog.NewInstance(this, date.Year, (date.Month - 1), date.Day);
            calendarDatePickerDialog.Show(FragmentManager, "dialog_payment_date");
        }

        protected override void CreateBottomButtons() 
        {
            _chooseDateBtn = FindViewById<TextView>(Resource.Id.add_transaction_selected_date);
            // Opens the transaction date picker; its tag falls to the default branch of OnDateSet.
            _chooseDateBtn.Click += (sender, e) =>
            {
                var date = _transaction.Date;
                CalendarDatePickerDialog calendarDatePickerDialog =
                    CalendarDatePickerDialog.NewInstance(this, date.Year, (date.Month - 1), date.Day);
                calendarDatePickerDialog.Show(FragmentManager, "add_transaction_date_picker_dialog");
            };

            _debtPayOffBtn = FindViewById<TextView>(Resource.Id.add_transaction_debt_pay_off_btn);
            _debtPayOffBtn.Text = Text.Current.Return;
            _debtPayOffBtn.Typeface = TypeFaces.GetTypeFace(this, "Roboto-Medium.ttf");

            _debtPayOffBtn.Click += (sender1, e1) =>
            {
                var uid = _transaction.Uid;
                // Request code 4000 is matched in OnActivityResult to read the payment date back.
                StartActivityForResult(PayOffDebtTransactionActivity.GetIntent(this, uid), 4000);
            };
        }

		/// <summary>
		/// Reports a deletion to the caller as Ok with the "Delete" operation and the uid.
		/// </summary>
		private void FinishAfterDelete()
		{
			Intent data = new Intent();
			data.PutExtra("EditTransactionExtra_TransactionUid", _transaction.Uid);
			data.PutExtra("EditTransactionExtra_Operation", "EditTransactionExtra_Delete");
			SetResult(Result.Ok, data);
			Finish();
		}

		/// <summary>
		/// Slides a category panel vertically over 500 ms: opening puts its top just under the
		/// toolbar, closing moves it above by its own height plus the toolbar's, taking it off the
		/// top of the screen.
		/// </summary>
		private void ChangePanelVisibility(View panel, bool open)
		{
			ObjectAnimator anim;
			if (open)
			{
				anim = ObjectAnimator.OfFloat(panel, "y", _toolbar.MeasuredHeight);
			}
			else
			{
				anim = ObjectAnimator.OfFloat(panel, "y", -(panel.MeasuredHeight + _toolbar.MeasuredHeight));
			}
			anim.SetDuration(500);
			anim.Start();
		}

        private void PayoffDebt(string debtTransactionUid)
        {
            StartActivityForResult(PayOffDebtTransactionActivity.GetIntent(this, debtTransactionUid), 4000);
        }

        /// <summary>
        /// After a successful pay-off, takes the payment date from ticks (0 gives 1 January of year
        /// 1) and saves immediately, without the double-tap guard.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if(requestCode == 4000 && resultCode == Result.Ok)
            {
                var val = data.GetLongExtra("pay_off_debt_payment_date", 0);
                _debtPaymentDate = new DateTime(val);

                UpdateTransaction();
            }
        }

        /// <summary>
        /// Converts the zero-based picker month back (month 2 becomes March). The dialog tag picks
        /// the target: the payment-deadline picker sets the debt deadline, and any other tag sets
        /// the transaction date.
        /// </summary>
        public override void OnDateSet(Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog dialog, int year, int month, int day)
        {
            DateTime date = new DateTime(year, month + 1, day);
            switch(dialog.Tag)
            {
                case "dialog_payment_date":
                    DebtDeadlineDate = date;
                    _debtPayDateTextView.Text = date.ToShortDateStringCultured();
                    if(_transaction != null)
                    {
                        _transaction.DebtDeadLine = DebtDeadlineDate;
                    }
                    break;

                default:
                    _date = date;
                    // The chosen date may be adjusted for debt transactions before being stored in
                    // _date and _transaction.
                    _date = UpdateDateForDebtTransactionIfNeeded(_date);

                    if (_transaction != null)
                    {
                        _transaction.Date = _date;
                    }

                    _chooseDateBtn.Text = date.ToShortFullMonthDateStringCultured();
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread, so callers may invoke it from elsewhere. Yes and No each run
        /// their callback and then report a deletion; Cancel closes the dialog only.
        /// </summary>
        public override void ShowDeleteRecurrenceAlert(System.Action onNoTapped, System.Action onYesTapped)
        {
            RunOnUiThread(() =>
                DialogHelper.ShowAlert(this, Text.Current.DeleteRecurrence, Text.Current.DeleteRecurrenceTitle,
                                        Text.Current.Yes, Text.Current.No, Text.Current.CancelButton,
                                         action => {
                                             if(action == ActionButtonEnum.Positive) {
                                                onYesTapped();
                                                FinishAfterDelete();
                                             }
                                             else if(action == ActionButtonEnum.Negative) {
                                                onNoTapped();
                                                FinishAfterDelete();
                                             }
                                         }, 
                                         string.Empty, false, true));
           
        }

        protected override void PutTransactionExtra(Android.Content.Intent intent)
        {
            // Tells the receiving screen whether this transaction is a member of a repeating
            // series.
            intent.PutExtra("repeating_transaction_exists", !string.IsNullOrEmpty(_transaction.RepeatingParentId));
        }

        public override void SetExitSharedElementCallback(Android.Support.V4.App.SharedElementCallback listener)
        {
            base.SetExitSharedElementCallback(listener);
        }

        /// <summary>
        /// True only for a series member whose loaded model is marked deleted.
        /// </summary>
        protected override bool IsRepeatModelDeleted()
        {
            return !string.IsNullOrEmpty(_transaction.RepeatingParentId) && RepeatingModel != null && RepeatingModel.Deleted;
        }
    }
}
