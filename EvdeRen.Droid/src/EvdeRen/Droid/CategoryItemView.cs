/*
 * A single category tile on the main screen. It shows the category's name and amounts, turns taps
 * into edit screens and long presses into drag operations, and acts as a drop target for coins
 * dragged from other categories or from parsed SMS messages. On a drop, IsCoinAcceptable decides
 * whether the pairing is allowed at all. CanShowAddTransactionActivity then applies licence and
 * free-limit rules, and may open a premium or block screen instead of the add-transaction screen.
 * State is shared through the bound _category, and services are fetched from the IoC container
 * both at setup and at the moment of use.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Text;
using System.Threading;
using EvdeRen.Data;
using EvdeRen.Data.Sms;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using Logic.Categories;
using EvdeRen.Logic.License;
using System.Diagnostics;
using EvdeRen.Droid.Premium;
using EvdeRen.Premium;
using Android.Support.V4.App;
using Evderen.Services.CommonLogic.Enums;
using Activity = Android.App.Activity;

namespace EvdeRen.Droid
{
    public class CategoryItemView : ItemView, ICategoryDragEventListener
    {
        /// <summary>
        /// Time of the last Down event. DateTime.MinValue marks a gesture that has been cancelled
        /// by an intermediate event, so the next Up is never treated as a click.
        /// </summary>
        private DateTime _downEventTime = DateTime.MinValue;
        private TextView _textName;
        private TextView _textAmount;
        private TextView _textAmountDown;
        private CoinView _coinView;
        private ImageButton _buttonDelete;
        private FrameLayout _buttonEditLayout;
        private Category _category;
        /// <summary>
        /// One-shot 300 ms timer for long presses. Its Elapsed event runs off the UI thread, so
        /// Initialize posts the handler back through a Handler.
        /// </summary>
        private System.Timers.Timer longClickTimer = new System.Timers.Timer(300);

        /// <summary>
        /// Raw screen coordinates of the last Down event, handed to the drag overlay when a long
        /// press starts a drag.
        /// </summary>
        private int _touchDownX = 0;
        private int _touchDownY = 0;
        private ExpenseColor _expenseColor;
        private ImageView _lockIcon;

        #region ctor
        /// <summary>
        /// This constructor does not call Initialize, so the child views and resolved services stay
        /// unset on an instance built this way.
        /// </summary>
        public CategoryItemView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public CategoryItemView(Context context) : base(context)
        {
            Initialize();
        }

        public CategoryItemView(Context context, Android.Util.IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        #endregion
        #region private propertyes

        private ICategoryLimitsFactory categoryLimitsFactory;
        private ICategoryUiController categoryUiController;
        private ICurrencyService currencyService;
        private IPremiumActivityIntentFactory premiumActivityIntentFactory;

        #endregion
        #region ICoinMetaInfoSource

        public bool IsCategory { get { return true; } }

        #endregion
        #region properties

        public Category Category
        {
            get { return _category; }
        }

        #endregion
        #region init

        private void Initialize()
        {
            // The width comes from MultipleScreens.ItemWidth, so every tile in the strip has the
            // same width and fills its parent's height.
            LayoutParameters = new FrameLayout.LayoutParams(MultipleScreens.ItemWidth, ViewGroup.LayoutParams.MatchParent);

            // Services are resolved before inflation. The rest of the view code reads them without
            // null checks.
            ResolveDependencies();

            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // The layout is inflated into this view itself, which must happen before the
            // FindViewById calls below can find anything.
            inflater.Inflate(Resource.Layout.CategoryItemLayout, this);

            this._textName = FindViewById<TextView>(Resource.Id.nameTextView);
            this._textAmount = FindViewById<TextView>(Resource.Id.amountTxt);
            this._textAmountDown = FindViewById<TextView>(Resource.Id.amountDownTxt);
            this._coinView = FindViewById<CoinView>(Resource.Id.coinView);
            this._buttonDelete = FindViewById<ImageButton>(Resource.Id.deleteButton);
            this._buttonDelete.Click += OnButtonDeleteClick;
            this._buttonEditLayout = FindViewById<FrameLayout>(Resource.Id.coinLayout);
            Typeface regularTypeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
            _textAmount.Typeface = _textAmountDown.Typeface = _textName.Typeface = regularTypeface;
            _coinView.LayoutParameters = new FrameLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);

            // A Handler created here binds to the constructing thread's looper. That lets the
            // timer callback, which fires on a thread-pool thread, run OnLongClick on the UI
            // thread.
            var handler = new Handler();
            longClickTimer.AutoReset = false;
            longClickTimer.Elapsed += (sender, e) => handler.Post(() => { this.OnLongClick(); });
        }

        private void ResolveDependencies()
        {
            categoryLimitsFactory = Logic.IoCContainer.Container.Resolve<ICategoryLimitsFactory>();
            categoryUiController = Logic.IoCContainer.Container.Resolve<ICategoryUiController>();
            currencyService = Logic.IoCContainer.Container.Resolve<ICurrencyService>();
            premiumActivityIntentFactory = Logic.IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
        }

        #endregion
        #region public methods

        /// <summary>
        /// Recomputes both amount labels from the currently bound _category object. Unlike
        /// SetCategory, it does not reload the category from the controller first.
        /// </summary>
        public void UpdateText()
        {
            var amountText = currencyService.AmountDescription(_category, AmountDescriptionMode.AmountOnly);
            var amountDownText = currencyService.AmountDescription(_category, AmountDescriptionMode.LimitAmountOnly);

            _textAmount.Text = amountText;
            _textAmountDown.Text = amountDownText;
        }

        /// <summary>
        /// Returns the top-left corner of the coin in absolute screen pixels, taken from the
        /// two-element array that GetLocationOnScreen fills.
        /// </summary>
        public PointF GetCoinLocationOnScreen()
        {
            int[] coinViewLocationOnScreen = new int[2];
            _coinView.GetLocationOnScreen(coinViewLocationOnScreen);
            return new PointF(coinViewLocationOnScreen[0], coinViewLocationOnScreen[1]);
        }

        /// <summary>
        /// Touch handling. While a drag is active, every event goes to the overlay. Otherwise the
        /// coin (outside edit mode) or the delete button (in edit mode) gets first chance at the
        /// event. The remaining events are classified as click or long press by timing.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (MainScreenActivity.Current.CategoriesDragOverlay.IsDragActivated)
            {
                MainScreenActivity.Current.CategoriesDragOverlay.OnTouchEvent(e); 
                return true;
            }

            if (!EditMode && TouchHelper.OnTouchIfInside(e, _coinView))
                return true;

            if (EditMode && TouchHelper.OnTouchIfInside(e, _buttonDelete))
                return true;

            if (e.Action == MotionEventActions.Down)
            {
                _touchDownX = (int)e.RawX;
                _touchDownY = (int)e.RawY;
                // Reassigning the same interval restarts the countdown if the timer is still
                // enabled, so each Down gets a fresh 300 ms wait.
                longClickTimer.Interval = longClickTimer.Interval;
                longClickTimer.Start();
                _downEventTime = DateTime.Now;
            }
            else
            {
                // Any non-Down event stops the timer, including Move. Moving or lifting the finger
                // before 300 ms therefore prevents the long press.
                longClickTimer.Stop();
            }

            if (e.Action != MotionEventActions.Up && e.Action != MotionEventActions.Down)
            {
                // Move, Cancel and any other intermediate event invalidate the tap. The
                // subtraction below then yields a huge interval, and no click fires.
                _downEventTime = DateTime.MinValue;
            }

            if (e.Action == MotionEventActions.Up)
            {
                // Example: Down at t, Up at t+120 ms with no events between gives 120 < 300, so
                // OnClick runs. Had a Move occurred in between, _downEventTime would be MinValue
                // and no click would fire.
                if ((DateTime.Now - _downEventTime).TotalMilliseconds < 300)
                {
                    OnClick();
                }
            }

            base.OnTouchEvent(e);
            return false;
        }

        /// <summary>
        /// Opens the coin as a hint only when the hovering coin (from SMS or from another category)
        /// could legally be dropped here.
        /// </summary>
        public override void OnCoinOver(CoinEventArgs e)
        {
            if (!IsActive)
                return;

            var smsCoinItemView = e.source as SmsCoinItemView;
            if (smsCoinItemView != null && IsCoinAcceptable(smsCoinItemView))
            {
                _coinView.TouchBehavior.OpenWhenCoinOver();
            }

            var categoryItemView = e.source as CategoryItemView;
            if (categoryItemView != null && IsCoinAcceptable(categoryItemView))
            {
                _coinView.TouchBehavior.OpenWhenCoinOver();
            }
            
            base.OnCoinOver(e);
        }

        /// <summary>
        /// Long press starts a drag only in edit mode. Outside edit mode the timer still fires but
        /// does nothing.
        /// </summary>
        private void OnLongClick()
        {
            if (!EditMode) return;

            MainScreenActivity.Current.CategoriesDragOverlay.ActivateDrag(_category, this, _touchDownX, _touchDownY);
        }

        public override void OnCoinOut(CoinEventArgs e)
        {
            if (!IsActive)
                return;

            // SMS coins close the coin on exit without an acceptability check, while category
            // coins are checked the same way as in OnCoinOver.
            var smsCoinItemView = e.source as SmsCoinItemView;
            if (smsCoinItemView != null)
            {
                _coinView.TouchBehavior.CloseWhenCoinOut();
            }

            var categoryItemView = e.source as CategoryItemView;
            if (categoryItemView != null && IsCoinAcceptable(categoryItemView))
            {
                _coinView.TouchBehavior.CloseWhenCoinOut();
            }

            base.OnCoinOut(e);
        }

        /// <summary>
        /// Tells the drag system whether a drop would be accepted. Inactive tiles and sources that
        /// are neither SMS nor category coins are refused.
        /// </summary>
        public override bool OnCoinDropping(CoinEventArgs e)
        {
            if (!IsActive)
                return false;
            var smsCoinItemView = e.source as SmsCoinItemView;
            if (smsCoinItemView != null)
            {
                Console.WriteLine(" ************* CategoryItemView :: OnCoinDropping:SMS META INFO NOT NULL");
                var result = IsCoinAcceptable(smsCoinItemView);
                return result;
            }

            var categoryItemView = e.source as CategoryItemView;
            if (categoryItemView != null)
            {
                var result = IsCoinAcceptable(categoryItemView);
                return result;
            }
            return false;
        }

        public override void OnCoinDropped(CoinEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }
            var smsCoinItemView = e.source as SmsCoinItemView;
            // The drop sound plays for every drop on an active tile, before the source type is
            // examined.
            SoundHelper.PlaySoundAsync(Resource.Raw.coin_drop);
            if (smsCoinItemView != null)
            {
                var smsMetaInfo = smsCoinItemView.GetSmsMetaInfo();
                // The source category is looked up by the uid stored in the SMS info. Passing null
                // as the source view means an unlicensed Income source can never pass the Free
                // check in CanShowAddTransactionActivity.
                var source = Logic.IoCContainer.Container.Resolve<ICategoryUiController>().Get(smsMetaInfo.CategoryUid);
                var destination = _category;
                _coinView.TouchBehavior.CloseWhenCoinOut(10);
                if(CanShowAddTransactionActivity(null,source,destination))
                {
                    ShowAddSmsTransactionActivity(source.Uid, destination.Uid, smsMetaInfo);
                }
            }

            var categoryItemView = e.source as CategoryItemView;
            if (categoryItemView != null)
            {
                var source = categoryItemView.Category;
                var destination = _category;
                _coinView.TouchBehavior.CloseWhenCoinOut(10);
                if (CanShowAddTransactionActivity(categoryItemView, source, destination))
                {
                    ShowAddTransactionActivity(source.Uid, destination.Uid);
                }
            }
        }

        /// <summary>
        /// Decides whether the add-transaction screen may open. It can start the premium or block
        /// activity itself as a side effect, so calling it is not a pure query. A licence always
        /// allows the transaction.
        /// </summary>
        public bool CanShowAddTransactionActivity(CategoryItemView sourceItemView,Category source, Category destination)
        {
            if (Logic.IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                return true;
            }
            else
            {
                // Without a licence, any transfer touching a Debt category goes to the premium
                // screen.
                if (source.CategoryType == CategoryType.Debt || destination.CategoryType == CategoryType.Debt)
                {
                    var intent = premiumActivityIntentFactory.Create(this.Context, PremiumFromScreenEnum.InAppWallet);
                    this.Context.StartActivity(intent);
                    return false;
                }
                else if (source.CategoryType == CategoryType.Income || destination.CategoryType == CategoryType.Expense || destination.CategoryType == CategoryType.Goal)
                {
                    CategoryType blockCategoryType;
                    CategoryItemView itemView;
                    // The limit type is Income when the source is Income, and Expense otherwise,
                    // so a Goal destination is also checked against the Expense limit. Example:
                    // Income to Expense checks the Income limit and the source tile's Free flag.
                    if (source.CategoryType == CategoryType.Income)
                    {
                        itemView = sourceItemView;
                        blockCategoryType = CategoryType.Income;
                    }
                    else
                    {
                        itemView = this;
                        blockCategoryType = CategoryType.Expense;
                    }
                        
                    // When the free quota for that type is exceeded, the block screen opens, with
                    // the type as an int under the extra key "bloc_category_type".
                    if (!categoryLimitsFactory.FromType(blockCategoryType).IsCategoryTypeFreeEnough())
                    {
                        Intent intent = new Intent(this.Context, typeof(BlockCategoryActivity));
                        intent.PutExtra("bloc_category_type", (int)blockCategoryType);
                        this.Context.StartActivity(intent);
                        return false;
                    }

                    // Within the quota, the transaction is still allowed only if the chosen tile's
                    // category is marked Free. Otherwise the premium screen opens.
                    if (itemView != null && itemView.Category.Free)
                    {
                        return true;
                    }

                    var intentPremiym = premiumActivityIntentFactory.Create(this.Context, PremiumFromScreenEnum.InAppWallet);
                    this.Context.StartActivity(intentPremiym);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Only Income, Expense and Debt tiles take part. Account, Source and Goal tiles return
        /// false without touching opacity or the lock. For the rest, an unlicensed user sees a lock
        /// and dimmed text when the category is not free, and always on Debt. The method returns
        /// true only when the lock is shown.
        /// </summary>
        public bool UpdateLockIconVisibility()
        {
            var categryType = Category.CategoryType;
            if (categryType == CategoryType.Income || categryType == CategoryType.Expense || categryType == CategoryType.Debt)
            {
                if (!Logic.IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
                {
                    if (!Category.Free || categryType == CategoryType.Debt)
                    {
                        // The lock view is created and added once. Later calls only refresh its
                        // image and layout parameters, so repeated calls do not stack icons.
                        if (_lockIcon == null)
                        {
                            _lockIcon = CreateLockIcon(_lockIcon);

                            this.AddView(_lockIcon);
                        }
                        else
                        {
                            var resource = GetResource();
                            _lockIcon.SetImageResource(resource);
                            _lockIcon.LayoutParameters = this.GenerateLp();
                        }
                        _lockIcon.Visibility = ViewStates.Visible;
                        _textName.Alpha = 0.5f;
                        _textAmount.Alpha = 0.5f;
                        _textAmountDown.Alpha = 0.5f;
                        _coinView.UpdateViewOpacity(true);
                        return true;
                    }
                }

                // Reached when licensed, or when the category is free and not Debt. Full opacity
                // is restored in case an earlier call dimmed the tile.
                _textName.Alpha = 1f;
                _textAmount.Alpha = 1f;
                _textAmountDown.Alpha = 1f;
                _coinView.UpdateViewOpacity(false);

                HideLock();
            }
            return false;
        }

        private void HideLock()
        {
            if (_lockIcon!=null)
            {
                _lockIcon.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Opens the SMS-based add-transaction screen with the source uid, destination uid and SMS
        /// uid as extras. The Context must be a MainScreenActivity for the result callback.
        /// </summary>
        private void ShowAddSmsTransactionActivity(string sourceUid, string destUid, SmsMetaInfo sms)
        {
            var intent = new Intent(Context, typeof(AddSmsTransactionActivity));
            intent.PutExtra("AddTransactionExtra_SourceCategoryUid", sourceUid);
            intent.PutExtra("AddTransactionExtra_DestinationCategoryUid", destUid);
            intent.PutExtra("AddTransactionExtra_SmsInfoUid", sms.Uid);

            ((MainScreenActivity)this.Context).StartForResult(intent, (result, resultIntent) =>
            {
                HandleAddSmsTranctionActivityResult(result, resultIntent, destUid, sms);
            });
        }

        /// <summary>
        /// After a successful save, the remaining SMS amount is worked out in the destination
        /// currency and rounded to two decimals. Example: an SMS of 100 in the destination's
        /// currency with a saved transaction of 60 gives diff 40. The SMS is kept with amount 40,
        /// converted back to its own currency. A transaction of 100 or more gives diff ≤ 0, and the
        /// SMS is finished and removed.
        /// </summary>
        private void HandleAddSmsTranctionActivityResult(Android.App.Result result, Intent resultIntent, string destUid, SmsMetaInfo sms)
        {
            if (result == Android.App.Result.Ok)
            {
                var transactionUid = resultIntent.GetStringExtra("EditTransactionExtra_TransactionUid");
                var transaction = Logic.IoCContainer.Container.Resolve<ITransactionController>().Get(transactionUid);
                var destinationCategory  = categoryUiController.Get(destUid);
                var convertedAmount = Decimal.Round(Logic.IoCContainer.Container.Resolve<ICurrencyService>().ConvertToAnotherCurrency(sms.Amount, sms.Currency, destinationCategory.CurrencyId), 2);
                var diff = Decimal.Round(convertedAmount - transaction.DestinationAmount, 2);
                // A zero or negative remainder means the SMS amount has been fully used.
                if (diff <= 0)
                {
                    DeleteSmsCoinAfterAddTransaction(sms);
                }
                else
                {
                    diff = Decimal.Round(Logic.IoCContainer.Container.Resolve<ICurrencyService>().ConvertToAnotherCurrency(diff, destinationCategory.CurrencyId, sms.Currency),2);
                    UpdateSmsCoinAfterAddTransaction(sms, diff);
                }
            }
        }

        /// <summary>
        /// On a successful save, the main screen's ShowSubscriptionActivity runs. Cancelled results
        /// do nothing.
        /// </summary>
        private void ShowAddTransactionActivity(string sourceUid, string destUid)
        {
            Console.WriteLine(" ///////// CategoryItemView :: ShowAddTransactionActivity /////////");
            var intent = new Intent(Context, typeof(AddTransactionActivity));
            intent.PutExtra("AddTransactionExtra_SourceCategoryUid", sourceUid);
            intent.PutExtra("AddTransactionExtra_DestinationCategoryUid", destUid);

            ((MainScreenActivity)this.Context).StartForResult(intent, (result, resultIntent) =>
            {
                if (result == Android.App.Result.Ok)
                {
                    MainScreenActivity.Current.ShowSubscriptionActivity();
                }
            });
        }

        private void DeleteSmsCoinAfterAddTransaction(SmsMetaInfo sms)
        {
            // The SMS is marked Ok and sent to the server before being deleted locally, so the
            // server learns it was parsed correctly.
            sms.Status = SmsParsingStatus.Ok;
            Logic.IoCContainer.Container.Resolve<ISmsService>().SendSmsToServer(sms);
            Logic.IoCContainer.Container.Resolve<ISmsService>().DeleteIfExists(sms.Uid);
        }

        /// <summary>
        /// The SMS record is overwritten with the unspent remainder, so its coin shows only what is
        /// left to assign.
        /// </summary>
        private void UpdateSmsCoinAfterAddTransaction(SmsMetaInfo sms, decimal diff)
        {
            sms.Amount = diff;
            Logic.IoCContainer.Container.Resolve<ISmsService>().Update(sms);
        }

        /// <summary>
        /// A short tap opens the category editor only in edit mode, passing the type as an int and
        /// the uid as extras.
        /// </summary>
        private void OnClick()
        {
            if (!EditMode) return;

            Logic.IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Edit_Category_Start);
            var intent = new Intent(Context, typeof(EditCategoryActivity));
            intent.PutExtra("EditCategoryExtra_CategoryType", (int)_category.CategoryType);
            intent.PutExtra("EditCategoryExtra_CategoryUid", _category.Uid);
            ((MainScreenActivity) this.Context).StartActivity(intent);
        }
        #endregion
        #region private methods

        private void OnButtonDeleteClick(object sender, System.EventArgs e)
        {
            // Repeated taps within the fast double-click window are ignored, so only one
            // confirmation dialog opens.
            if (ClickHelper.PreventFastDoubleClick(sender))
                return;

            // Goals get a two-choice confirmation that cannot be dismissed by touching outside.
            // Other types get three choices, and an outside touch counts as a cancel.
            if (_category.CategoryType == CategoryType.Goal)
            {
                DialogHelper.ShowAlert(
                this.Context as FragmentActivity,
                string.Format(Text.Current.SureWantToReturnAccumulated, _category.Name),
                string.Empty,
                Text.Current.Yes,
                Text.Current.CancelButton,
                string.Empty,
                OnDeleteGoalDialogClosed,
                cancelOnTouchOutside: false);
            }
            else
            {
                DialogHelper.ShowAlert(
                this.Context as FragmentActivity,
                string.Format(Text.Current.DeleteMessage, _category.Name),
                string.Empty,
                Text.Current.DeleteOnlyIcon,
                Text.Current.DeleteAllTransactions,
                Text.Current.CancelButton,
                OnDeleteDialogClosed,
                cancelOnTouchOutside: true);
            }
        }

        /// <summary>
        /// Confirming a goal deletion always passes true, the same flag the Negative choice of the
        /// general dialog uses.
        /// </summary>
        private void OnDeleteGoalDialogClosed(ActionButtonEnum action)
        {
            if (action == ActionButtonEnum.Positive)
            {
                DeleteCategory(true);
            }
        }

        private void OnDeleteDialogClosed(ActionButtonEnum action)
        {
            // Any result other than Positive or Negative, including an outside dismissal, is
            // logged as a cancelled deletion.
            if (action != ActionButtonEnum.Positive && action != ActionButtonEnum.Negative)
                Logic.IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.Delete_Category_Cancelled);
            switch (action)
            {
                case ActionButtonEnum.Positive:
                    {
                        // Positive deletes the category and passes false for its transactions.
                        DeleteCategory(false);
                        break;
                    }

                case ActionButtonEnum.Negative:
                    {
                        // Negative passes true and then refreshes notifications, which may depend
                        // on the removed transactions.
                        DeleteCategory(true);
                        Logic.IoCContainer.Container.Resolve<INotificationService>().UpdateNotifications();
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows a blocking progress dialog and deletes on a thread-pool thread. Sibling orders are
        /// updated before the deletion itself. The dialog is dismissed on the UI thread, but only
        /// when Context is an Activity.
        /// </summary>
        private void DeleteCategory(bool deleteTransactions)
        {
            var progress = DialogHelper.ShowProgress(this.Context, Text.Current.SavingChanges, false);
            ThreadPool.QueueUserWorkItem(state =>
            {
                (this.FindParentItemsContainer() as ItemsContainer).UpdateOrdersAfterCategoryDeleted(_category);
                
                categoryUiController.Delete(_category, deleteTransactions);

                Activity activity = this.Context as Activity;
                if (activity != null)
                {
                    activity.RunOnUiThread(() => { DialogHelper.DismissProgress(progress); });
                }
            });
        }

        /// <summary>
        /// Drop rules. A tile never accepts its own coin, and a closed goal accepts nothing. SMS
        /// coins are accepted by every type except Income. For category coins: Income goes to
        /// Account or Source; Account goes to Account, Source, Expense, Debt or Goal; Source goes
        /// to the same five; Debt goes to Account, Source or Expense. Any other pair, for example
        /// Income to Expense or any Expense or Goal source, is refused.
        /// </summary>
        private bool IsCoinAcceptable(BaseItemView source)
        {
            if (source == this)
                return false;

            if (_category.GoalClosed)
                return false;

            var smsItemView = source as SmsCoinItemView;

            if (smsItemView != null)
            {
                if (_category.CategoryType == CategoryType.Account
                    || _category.CategoryType == CategoryType.Source 
                    || _category.CategoryType == CategoryType.Debt 
                    || _category.CategoryType == CategoryType.Expense
                    || _category.CategoryType == CategoryType.Goal
                    )
                    return true;
               
            }

            var categoryItemView = source as CategoryItemView;

            if (categoryItemView != null)
            {
                var sourceCategoryType = categoryItemView.Category.CategoryType;
                var destCategoryType = _category.CategoryType;
                if (sourceCategoryType == CategoryType.Income && destCategoryType == CategoryType.Account)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Income && destCategoryType == CategoryType.Source)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Account && destCategoryType == CategoryType.Expense)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Account && destCategoryType == CategoryType.Source)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Source && destCategoryType == CategoryType.Account)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Source && destCategoryType == CategoryType.Expense)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Source && destCategoryType == CategoryType.Source)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Account && destCategoryType == CategoryType.Account)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Account && destCategoryType == CategoryType.Debt)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Source && destCategoryType == CategoryType.Debt)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Debt && destCategoryType == CategoryType.Account)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Debt && destCategoryType == CategoryType.Expense)
                {
                    return true;
                }
                if (sourceCategoryType == CategoryType.Debt && destCategoryType == CategoryType.Source)
                {
                    return true;
                }

                // Despite its name, this flag is true for Account or Source sources, which are the
                // two types allowed to fund a Goal.
                var incomeAndSourceType = (sourceCategoryType == CategoryType.Account) || (sourceCategoryType == CategoryType.Source);
                if (incomeAndSourceType && destCategoryType == CategoryType.Goal)
                {
                    return true;
                }

            }

            return false;
        }

        #endregion
        #region implementation of ICategoryDragEventListener

        /// <summary>
        /// Delegates to the coin's touch behaviour. The default ms of 100 is passed through
        /// unchanged.
        /// </summary>
        public override void TakeCoinOut(bool isCoinOut, int ms = 100)
        {
            _coinView.TouchBehavior.TakeCoinOut(isCoinOut, ms);
        }

        public void OnDragOver(CategoryDragEventArgs e)
        {
        }

        public void OnDragOut(CategoryDragEventArgs e)
        {
        }

        /// <summary>
        /// Groups types for drag handling: Debt and Source count as Account, Goal counts as
        /// Expense, and Income and Account keep their own type.
        /// </summary>
        public CategoryType GetItemType()
        {
            if (_category.CategoryType == CategoryType.Debt || _category.CategoryType == CategoryType.Source)
                return CategoryType.Account;
            if (_category.CategoryType == CategoryType.Expense || _category.CategoryType == CategoryType.Goal)
                return CategoryType.Expense;
            return _category.CategoryType;
        }
        #endregion
        #region edit mode methods

        /// <summary>
        /// Edit mode shows the delete button and the coinLayout frame. Disabling sets them to Gone
        /// so they take no layout space.
        /// </summary>
        public override void EnableEditMode()
        {
            base.EnableEditMode();
            this._buttonDelete.Visibility = ViewStates.Visible;
            _buttonEditLayout.Visibility = ViewStates.Visible;
        }


        public override void DisableEditMode()
        {
            base.DisableEditMode();
            this._buttonDelete.Visibility = ViewStates.Gone;
            _buttonEditLayout.Visibility = ViewStates.Gone;
        }


        /// <summary>
        /// Binds a category to the tile. _expenseColor and _category must be set before
        /// SetAmountColor, which reads both. The amount texts come from a fresh copy fetched from
        /// the controller by uid, while the name and coin use the passed object.
        /// </summary>
        public void SetCategory(Category category, ExpenseColor color)
        {
            _expenseColor = color;

            _category = category;
            _textName.Text = category.Name;

            var rateCategory = categoryUiController.Get(_category.Uid);
            
            _textAmount.Text = currencyService.AmountDescription(rateCategory, AmountDescriptionMode.AmountOnly);
            SetAmountColor();
            _textAmountDown.Text = currencyService.AmountDescription(rateCategory, AmountDescriptionMode.LimitAmountOnly);
            _coinView.SetCategory(category, color);

            if (category.CategoryType == CategoryType.Debt)
                UpdateDebtIndicator(category.Amount);
        }

        /// <summary>
        /// Adds the debt badge on first use, found afterwards by its tag so only one exists. A zero
        /// amount counts as positive and shows the plus drawable. The elapsed time is printed to
        /// the console.
        /// </summary>
        public void UpdateDebtIndicator(decimal amount)
        {
            var sw = Stopwatch.StartNew();

            var debtImageView = (ImageView)FindViewWithTag("debt_indicator_tag");

            if (debtImageView == null)
            {
                debtImageView = new ImageView(this.Context);
                FrameLayout.LayoutParams debtLayoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // Places the badge 25 dp from the top and 20 dp from the right edge, converted to
                // pixels for the current screen.
                debtLayoutParams.SetMargins(0, MultipleScreens.DpToPx(25), MultipleScreens.DpToPx(20), 0);
                debtLayoutParams.Gravity = GravityFlags.Top | GravityFlags.Right;
                debtImageView.LayoutParameters = debtLayoutParams;
                debtImageView.Tag = "debt_indicator_tag";
                this.AddView(debtImageView);
            }
            
            if (amount >= 0)
            {
                debtImageView.SetBackgroundResource(Resource.Drawable.debt_details_plus);
            }
            else
            {
                debtImageView.SetBackgroundResource(Resource.Drawable.debt_details_minus);
            }
            sw.Stop();
            
            Console.WriteLine($" ******** CategoryItemView :: UpdateDebtIndicator MS = {sw.ElapsedMilliseconds}");
        }

        /// <summary>
        /// Chooses the amount colour by type: red for Income, green for Account, Source and Debt,
        /// dark grey for Goal. Expense depends on the coloured-expenses setting and the tile
        /// colour. ExpenseColor values not listed leave the previous colour in place.
        /// </summary>
        private void SetAmountColor()
        {
            switch (Category.CategoryType)
            {
                case CategoryType.Income:
                    _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.red));
                    break;
                case CategoryType.Account:
                case CategoryType.Source:
                case CategoryType.Debt:
                    _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.green));
                    break;
                case CategoryType.Expense:
                    if (Logic.IoCContainer.Container.Resolve<ISettingsService>().ColoredExpensesEnabled)
                    {
                        switch (_expenseColor)
                        {
                            case ExpenseColor.Red:
                            case ExpenseColor.Orange:
                                _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.grey));
                                break;
                            case ExpenseColor.Yellow:
                                _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.black));
                                break;
                            case ExpenseColor.Blue:
                            case ExpenseColor.PurpleBlue:
                                _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.white));
                                break;
                            case ExpenseColor.Green:
                                _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.black));
                                break;
                        }
                    }
                    else
                    {
                        _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.grey));
                    }
                    break;
                case CategoryType.Goal:
                    _textAmount.SetTextColor(this.Resources.GetColor(Resource.Color.dark_grey));
                    break;
            }
        }
        #endregion
    }
}
