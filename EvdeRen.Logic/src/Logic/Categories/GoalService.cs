/*
 * Ends a goal category in one of two ways. Closing redirects its past transactions to another
 * category, converting amounts between currencies, then deletes the goal. Cancelling deletes the
 * goal's transactions. Transactions come from ITransactionService and categories from
 * ICategoryUiController, and each removal is logged through the analytics service resolved from
 * the IoC container. TryGetDestinationForClosing suggests a close target by checking whether all
 * goal transactions share one source.
 */
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Logic.EventBus;
using Logic.Extensions;
using Services.CommonLogic.Common;
using Evderen.Logic.Transactions.Interfaces;
using System.Linq;
using EvdeRen.Logic;

namespace Logic.Categories
{
    public class GoalService : IGoalService
    {
        private readonly ICategoryUiController categoryController;
        private readonly ITransactionController transactionController;
        private readonly ICurrencyService currencyService;
        private readonly IDateTimeService dateTimeService;
        private readonly ITransactionService transactionService;
        private readonly IEventBus eventBus;

        public GoalService(
            ICategoryUiController categoryController,
            ITransactionController transactionController,
            ITransactionService transactionService,
            ICurrencyService currencyService,
            IDateTimeService dateTimeService,
            IEventBus eventBus)
        {
            this.eventBus = eventBus;
            this.transactionService = transactionService;
            this.categoryController = categoryController;
            this.transactionController = transactionController;
            this.currencyService = currencyService;
            this.dateTimeService = dateTimeService;
        }

        /// <summary>
        /// Returns the single source category that every goal transaction came from, or null when
        /// there are none or several. For example, three transfers from one account give that
        /// account's uid, while transfers from two accounts give null.
        /// </summary>
        public string TryGetDestinationForClosing(string goalUid)
        {
            var goalTransactions = transactionService.GetForCategory(goalUid);
            var destinations = goalTransactions.GroupBy(t => t.SourceUid).ToList();
            return destinations.Count() == 1 ? destinations.First().Key : null;
        }

        public void CloseGoal(string goalUid, string categoryUid)
        {
            // A goal with no transactions returns early, so it is neither redirected nor deleted.
            var transactions = transactionService.GetForCategory(goalUid);
            if (!transactions.Any())
                return;
            var category = categoryController.Get(categoryUid);
            var goalCategory = categoryController.Get(goalUid); 
            // AddDays(1).Date is tomorrow at midnight, so only transactions dated today or earlier
            // are redirected; future-dated ones are left unchanged.
            foreach (var transaction in transactions.Where(t => t.Date < dateTimeService.Now.AddDays(1).Date))
            {
                // Transfers whose source is the target itself are skipped, since redirecting them
                // would move money from a category into itself.
                if (transaction.SourceUid == categoryUid)
                    continue;
                var sourceCategory = categoryController.Get(transaction.SourceUid);
                transaction.DestinationUidVer2 = categoryUid;
                // The destination amount is recomputed from the source amount, converted from the
                // source category's currency into the target's currency.
                transaction.DestinationAmount = currencyService.ConvertToAnotherCurrency(
                    transaction.SourceAmount,
                    sourceCategory.CurrencyId,
                    category.CurrencyId);
                transactionService.Update(transaction);
            }
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.CategoryDeleted,
                            new System.Collections.Generic.Dictionary<string, string> {{"goal", goalCategory.ToString()}});
            categoryController.Delete(goalCategory, true);
            // Runs after the redirects and the deletion, so the main screen shows the updated
            // categories.
            eventBus.UpdateMainScreen();
        }

        /// <summary>
        /// Deletes every transaction of the goal, logging each one to analytics before it is
        /// deleted; the goal category itself is not removed here.
        /// </summary>
        public void CancelGoal(string goalUid)
        {
            var transactions = transactionService.GetForCategory(goalUid);
            foreach (var transaction in transactions)
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionDeleted,
                                new System.Collections.Generic.Dictionary<string, string> {{"transactionForGoal", transaction.ToString()}});
            
                transactionController.Delete(transaction.Uid);
            }
        }
    }
}
