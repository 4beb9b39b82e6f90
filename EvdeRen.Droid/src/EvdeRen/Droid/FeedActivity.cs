/*
 * Shows the transaction feed in a RecyclerView, optionally limited to one category passed as an
 * intent extra. OnCreate injects views, resolves services and resets statistics for that category.
 * It then builds the adapter on a thread-pool thread and returns to the UI thread to attach the
 * adapter, swipe handling and the empty-state guide. Adapter events open the editor, repeat and
 * debt pay-off screens with StartActivityForResult. OnActivityResult uses the three request codes
 * to tell the adapter to update, create or cancel a swipe. Closing a goal either uses a
 * destination from the goal service or a slide-up account panel, then shows a dialog that finishes
 * the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using Evderen.Services.CommonLogic.Enums;
using Feed.Adapter;
using Feed.Ui;
using Feed.Ui.Interfaces;
using Logic.Categories;
using Logic.Feed.Cards;
using Logic.Statistics;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.FeedActivity",
        Theme = "@style/ThemeLight",
        LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
        ParentActivity = typeof(MainScreenActivity), ScreenOrientation = ScreenOrientation.Portrait,
        Exported = true)]
    [MetaData("android.support.PARENT_ACTIVITY",
        Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class FeedActivity : CustomActivity, IGoalManagementActivity
    {
        /// <summary>
        /// These request codes tell OnActivityResult which child screen returned, so the three
        /// values must stay distinct.
        /// </summary>
        const int EditTransactionRequestCode = 2100;
        const int PayOffDebtRequestCode = 4000;
        const int RepeatTransactionRequestCode = 4100;

        [InjectView(Resource.Id.feedRecyclerView)]
        RecyclerView recyclerView;

        [InjectView(Resource.Id.feedRecyclerViewLoader)]
        ProgressBar progressBar;

        [InjectView(Resource.Id.feedToolbar)]
        Android.Support.V7.Widget.Toolbar toolbar;

        [InjectView(Resource.Id.SelectCategoryShadowView)]
        FrameLayout shadowView;

        [InjectView(Resource.Id.feedGuideLayout)]
        LinearLayout feedGuideLayout;

        [InjectView(Resource.Id.feedGuideImg)]
        ImageView feedGuideImage;

        [InjectView(Resource.Id.feedGuideTxt)]
        TextView feedGuideText;
        /// <summary>
        /// This is null for an unfiltered feed; otherwise it is a one-element list holding the
        /// category from the intent.
        /// </summary>
        IEnumerable<string> categoryUids;

        /// <summary>
        /// The adapter is assigned in InitAdapter on a worker thread, so it is null until that work
        /// finishes.
        /// </summary>
        FeedAdapter<ICard> adapter;
        LinearLayoutManager layoutManager;

        IRecentlyDeletedTransactionController recentlyDeletedTransactionService;
        IGoalService goalService;
        ICategoryUiController categoryController;
        ITransactionController transactionController;
        IFeedAdapterDataManager feedAdapterDataManager;
        /// <summary>
        /// The panel is inflated from its ViewStub the first time ShowAccountPicker needs it, then
        /// reused.
        /// </summary>
        SelectCategoryPanelView selectAccountPanel;
        IStatisticsController statisticsController;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Clears the window background so only the layout's own backgrounds are drawn.
            Window.SetBackgroundDrawable(null);
            SetContentView(Resource.Layout.Feed);
            // Injection must follow SetContentView so the InjectView fields resolve against the
            // inflated Feed layout.
            Cheeseknife.Inject(this);

            var feedActivityTitle = Intent.GetStringExtra("FeedActivityTitle");
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // A missing or empty title extra falls back to the generic feed title.
            SupportActionBar.Title = string.IsNullOrEmpty(feedActivityTitle)
                ? Text.Current.Feed
                : feedActivityTitle;

            // Services must be resolved here, because statisticsController is used immediately
            // below.
            ResolveDependencies();

            var categoryUid = Intent.GetStringExtra("TransactionsListExtra_CategoryUid");

            // A missing or empty category extra resets statistics to the default state; otherwise
            // they are reset for that single category.
            if (string.IsNullOrEmpty(categoryUid))
            {
                statisticsController.ToDefault();
            }

            else
            {
                statisticsController.ToDefaultWithCategory(categoryUid);
            }

            categoryUids = !string.IsNullOrEmpty(categoryUid) ? new List<string> { categoryUid } : null;

            // Tapping the shadow behind the account panel slides the panel away.
            shadowView.Click += (sender, e) =>
            {
                ChangePanelVisibility(selectAccountPanel, false);
            };

            // The adapter and its data manager are built off the UI thread, and the progress bar
            // stays visible until InitAdapter swaps it for the list.
            ThreadPool.QueueUserWorkItem(state => InitAdapter());
        }

        void ResolveDependencies()
        {
            recentlyDeletedTransactionService = IoCContainer.Container.Resolve<IRecentlyDeletedTransactionController>();
            goalService = IoCContainer.Container.Resolve<IGoalService>();
            categoryController = IoCContainer.Container.Resolve<ICategoryUiController>();
            transactionController = IoCContainer.Container.Resolve<ITransactionController>();
            statisticsController = IoCContainer.Container.Resolve<IStatisticsController>();
        }

        public override bool OnOptionsItemSelected(IMenuItem menuItem)
        {
            const int backButtonId = 16908332;
            // When the menu item id equals backButtonId, the recently deleted transactions are
            // cleared before the base class handles the item.
            if (menuItem.ItemId == backButtonId)
            {
                recentlyDeletedTransactionService.RemoveAll();
            }

            return base.OnOptionsItemSelected(menuItem);
        }

        void InitAdapter()
        {
            feedAdapterDataManager = IoCContainer.Container.Resolve<IFeedAdapterDataManager>();
            // The data manager receives this activity and the category filter before the adapter
            // that reads from it is constructed.
            feedAdapterDataManager.Setup(this, categoryUids);

            var builder = new FeedRendererBuilder();

            adapter = new FeedAdapter<ICard>(
                builder,
                feedAdapterDataManager);

            // The handlers are subscribed before the adapter is attached, so no event is raised
            // without a listener.
            adapter.ScrollToPosition += ScrollRecyclerViewToPosition;
            adapter.ShowSnackBar += ShowSnackBar;
            adapter.ShowDebtPayOffActivity += ShowDebtPayOffActivity;
            adapter.ShowRepeatTransactionDialog += ShowRepeatTransactionDialog;

            // View changes must run on the UI thread. The guide is set up first, then swipe
            // handling and the list, and only then is the progress bar replaced by the list.
            RunOnUiThread(() =>
            {
                ShowGuideIfNeeded();

                InitItemTouchHelper();
                InitRecyclerView();

                progressBar.Visibility = ViewStates.Gone;
                recyclerView.Visibility = ViewStates.Visible;
            });
        }

        void ShowGuideIfNeeded()
        {
            // The guide is shown only for a filtered feed. When there is no category, the method
            // returns and leaves the guide layout's visibility unchanged.
            if (feedAdapterDataManager.NeedShowGuide())
            {
                if (categoryUids == null || !categoryUids.Any())
                {
                    return;
                }

                feedGuideLayout.Visibility = ViewStates.Visible;

                var category = categoryController.Get(categoryUids.ElementAt(0));

                // Source categories get the income/expense image. Account, goal, piggy bank,
                // budget and debt all use the account text and image. Any other type shows the
                // guide with the layout's own text and image.
                switch (category.CategoryType)
                {
                    case CategoryType.Income: case CategoryType.Expense:
                        feedGuideText.Text = Text.Current.EmptySource;
                        feedGuideImage.SetImageResource(Resource.Drawable.ic_empty_state_income_expenses);
                        break;
                    case CategoryType.Account:
                    case CategoryType.Goal:
                    case CategoryType.PiggyBank:
                        feedGuideText.Text = Text.Current.EmptyAccount;
                        feedGuideImage.SetImageResource(Resource.Drawable.ic_empty_state_account);
                        break;
                    case CategoryType.Debt:
                        feedGuideText.Text = Text.Current.EmptyAccount;
                        feedGuideImage.SetImageResource(Resource.Drawable.ic_empty_state_account);
                        break;
                }
            }
            else
            {
                feedGuideLayout.Visibility = ViewStates.Gone;
            }
        }

        void InitItemTouchHelper()
        {
            // The drag directions are 0 and swipes go left or right, so cards can be swiped but
            // not dragged.
            var callbackSwipe = new FeedItemTouchCallback(this, 0, (int)(ItemTouchHelper.Left | ItemTouchHelper.Right), adapter);
            var itemTouchHelper = new ItemTouchHelper(callbackSwipe);
            itemTouchHelper.AttachToRecyclerView(recyclerView);
        }

        void InitRecyclerView()
        {
            layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);

            recyclerView.SetAdapter(adapter);
            recyclerView.SetOnScrollListener(new FeedOnScrollListener(adapter: adapter, layoutManager: layoutManager));
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The edit result does not check resultCode; only the presence of data decides whether
            // the adapter is updated.
            if (requestCode == EditTransactionRequestCode)
            {
                if (data == null)
                {
                    return;
                }

                var transactionUid = data.GetStringExtra("EditTransactionExtra_TransactionUid");
                // Dates come back as DateTime ticks. A missing array becomes an empty sequence, so
                // UpdateTransaction always receives a non-null collection here.
                var datesArray = data.GetLongArrayExtra("EditTransactionExtra_DatesToUpdate");
                var changedDates = datesArray != null
                    ? datesArray.Select(d => new DateTime(d))
                    : new DateTime[0];

                adapter.UpdateTransaction(transactionUid, changedDates);
            }

            if (requestCode == PayOffDebtRequestCode)
            {
                if (resultCode == Result.Ok)
                {
                    if (data == null)
                    {
                        return;
                    }

                    var transactionUid = data.GetStringExtra("pay_off_debt_transaction_id");
                    // A completed pay-off passes null dates, unlike the edit path.
                    adapter.UpdateTransaction(transactionUid, null);
                }
                else
                {
                    // A cancelled pay-off tells the adapter to undo the swipe that started it.
                    adapter.CancelSwipeAction();
                }
            }

            if (requestCode == RepeatTransactionRequestCode)
            {
                if (resultCode == Result.Ok)
                {
                    // The swipe is reset before the data check, so the card returns to place even
                    // when no data comes back.
                    adapter.CancelSwipeAction();

                    if (data == null)
                    {
                        return;
                    }

                    var transactionUid = data.GetStringExtra("EditTransactionExtra_TransactionUid");
                    adapter.CreateTransaction(transactionUid);
                }
                else
                {
                    adapter.CancelSwipeAction();
                }
            }
        }

        void ShowRepeatTransactionDialog(string transactionUid)
        {
            // A transaction that no longer exists makes CheckIfExist reload the feed, and the
            // editor is not opened.
            var isTransactionExists = CheckIfExist(transactionUid);

            if (!isTransactionExists)
            {
                return;
            }

            var intent = new Intent(this, typeof(EditTransactionActivity));
            intent.PutExtra("EditTransactionExtra_TransactionUid", transactionUid);
            // The same editor screen is opened in repeat mode through the boolean extra; its
            // result arrives under RepeatTransactionRequestCode.
            intent.PutExtra("EditTransactionActivityRepeatTransaction", true);
            StartActivityForResult(intent, RepeatTransactionRequestCode);
        }

        public void ShowEditTransactionActivity(string transactionUid)
        {
            var isTransactionExists = CheckIfExist(transactionUid);

            if (!isTransactionExists)
            {
                return;
            }

            var intent = new Intent(this, typeof(EditTransactionActivity));
            intent.PutExtra("EditTransactionExtra_TransactionUid", transactionUid);
            StartActivityForResult(intent, EditTransactionRequestCode);
        }

        /// <summary>
        /// This is not a pure check: a missing transaction also triggers adapter.ReloadData, so
        /// stale cards disappear.
        /// </summary>
        bool CheckIfExist(string transactionUid)
        {
            var transaction = transactionController.Get(transactionUid);

            if (transaction == null)
            {
                adapter.ReloadData();
                return false;
            }

            return true;
        }

        void ShowDebtPayOffActivity(string transactionUid)
        {
            StartActivityForResult(
                PayOffDebtTransactionActivity.GetIntent(this, transactionUid),
                PayOffDebtRequestCode);
        }

        void ScrollRecyclerViewToPosition(int position)
        {
            // A position of -1 means there is nothing to scroll to and is ignored.
            if (position != -1)
            {
                layoutManager.ScrollToPosition(position);
            }
        }

        void ShowSnackBar(FeedAdapter<ICard>.SnackBarAction action)
        {
            // The snackbar is anchored to the list, and its cancel button runs the undo action
            // supplied by the adapter.
            var snackbar = Snackbar.Make(recyclerView, Text.Current.TransactionRemoved, Snackbar.LengthLong)
                .SetAction(Text.Current.CancelButton, view => action())
                .SetActionTextColor(Resources.GetColor(Resource.Color.ck_dark_green));

            snackbar.Show();
        }

        public void NotifyItemRestored(DateTime date)
        {
            // Restoring an item refreshes every card on that date, not only the restored one.
            adapter.UpdateCardsOnDate(date);
        }

        public void OnGoalCancel()
        {
            adapter.ReloadData();
        }

        public void ShowAccountPicker(string goalUid, string amount, string budget)
        {
            // When the goal service returns a destination, the goal closes straight into it;
            // otherwise the user picks an account from the panel.
            var sameAccountUid = goalService.TryGetDestinationForClosing(goalUid);

            if (string.IsNullOrEmpty(sameAccountUid))
            {
                if (selectAccountPanel == null)
                {
                    // A ViewStub is replaced by its inflated view, so it can be inflated only
                    // once; the null check on selectAccountPanel ensures that.
                    selectAccountPanel = (SelectCategoryPanelView)((ViewStub)FindViewById(Resource.Id.SelectAccountViewStub)).Inflate();
                    // The height of two item heights plus 64 dp must match panelHeight in
                    // ChangePanelVisibility, or the slide would not end flush with the screen
                    // bottom.
                    selectAccountPanel.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, MultipleScreens.ItemHeight * 2 + MultipleScreens.DpToPx(64f));
                    selectAccountPanel.SetupForDebtPayOff();
                    selectAccountPanel.Update(2);
                    selectAccountPanel.ShowTitle();

                    // Choosing a category hides the panel first, then closes the goal into that
                    // category.
                    selectAccountPanel.CategorySelected += c =>
                    {
                        ChangePanelVisibility(selectAccountPanel, false);
                        CloseGoal(c, goalUid, amount, budget);
                    };

                    selectAccountPanel.ClosePanel += () =>
                    {
                        ChangePanelVisibility(selectAccountPanel, false);
                    };
                }

                ChangePanelVisibility(selectAccountPanel, true);
            }

            else
            {
                CloseGoal(sameAccountUid, goalUid, amount, budget);
            }
        }

        void CloseGoal(string categoryUid, string goalUid, string amount, string budget)
        {
            // The destination category is read before the goal is closed, and the goal category
            // after; both names go into the message.
            var budgetCategory = categoryController.Get(categoryUid);

            goalService.CloseGoal(goalUid, categoryUid);

            var goalCategory = categoryController.Get(goalUid);

            var message = string.Format(Text.Current.GoalClosedMessage, amount, goalCategory.Name, budgetCategory.Name);
            // Dismissing the dialog runs OnCongratDialogClosed, which finishes the activity.
            DialogHelper.ShowOkAlertWithImage(this, message, Resource.Drawable.ic_coin_50, Text.Current.Conglaturation, string.Empty, string.Empty, OnCongratDialogClosed);
        }

        void OnCongratDialogClosed()
        {
            Finish();
        }

        void ChangePanelVisibility(View panel, bool opening)
        {
            // For example, with ItemHeight 100 px and 64 dp equal to 128 px, panelHeight is 328.
            // On a 1800 px available height, the panel slides its y between 1800 and 1472.
            var panelHeight = MultipleScreens.ItemHeight * 2 + MultipleScreens.DpToPx(64f);

            var animation = opening
                ? ObjectAnimator.OfFloat(panel, "y", MultipleScreens.AvailableScreenHeight, MultipleScreens.AvailableScreenHeight - panelHeight)
                : ObjectAnimator.OfFloat(panel, "y", MultipleScreens.AvailableScreenHeight - panelHeight, MultipleScreens.AvailableScreenHeight);
            animation.SetDuration(300);

            // The shadow changes only after the animation ends, so it appears once the panel is
            // fully open.
            animation.AnimationEnd += (sender, e) =>
            {
                shadowView.Visibility = opening
                        ? ViewStates.Visible
                        : ViewStates.Gone;
            };

            animation.Start();
        }
    }
}
