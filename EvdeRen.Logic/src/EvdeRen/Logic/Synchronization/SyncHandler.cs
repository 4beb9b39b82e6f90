/*
 * Applies a server sync response to the local database and settings. Handle merges entities first,
 * then settings, and only then stores the new local and server timestamps. All entity merging runs
 * inside one database transaction. It goes in this order: categories, then tags, then
 * transactions, then cleanup of transactions from categories deleted together with their
 * transactions, then repeating transactions, then compatibility merges. Category and transaction
 * merges report progress through ItemProcessed, which turns a shared counter into a percentage on
 * the event bus. A change of period or start date makes budget limits be recalculated. A change of
 * default currency makes stored default amounts be converted, the cash flow cleared and the budget
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Logic.Synchronization.Mergers;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Data.CashFlow;
using Proto;
using Logic.Categories;
using Logic.EventBus;
using ILogger = EvdeRen.Data.Common.ILogger;

namespace EvdeRen.Logic.Synchronization
{
    public class SyncHandler : ISyncHandler
    {
        /// <summary>
        /// This holds the progress denominator and counter. MergeEntities resets both, and
        /// ItemProcessed reads them.
        /// </summary>
        private int _itemsToProcess;
        private int _itemsProcessed;
        private readonly ISettingsService settingsService;
        private readonly IBudgetController budgetController;
        private readonly IDbManager dbManager;
        private readonly IMerger<Category> categoryMerger;
        private readonly IMerger<Transaction> transactionMerger;
        private readonly IMerger<Tag> tagMerger;
        private readonly ICompatibilityService compatibilityService;
        private readonly IEventBus eventBus;
        private readonly ITransactionRepository transactionRepository;
        private readonly ICurrencyService currencyService;
        private readonly IRecurringTransactionRepository reccuringRepository;
        private readonly ICategoryAmountManager amountManager;
        private readonly ILogger logger;
        private readonly ICashFlowRepository cashFlowRepository;
        private readonly IMerger<RepeatingTransaction> repeatingMerger;
        private readonly IProtoConverter protoConverter;

        public SyncHandler(IDbManager dbManager, ISettingsService settingsService, IBudgetController budgetController,
                           IMerger<Category> categoryMerger, IMerger<Transaction> transactionMerger,
                           IMerger<Tag> tagMerger, IMerger<RepeatingTransaction> repeatingMerger, ICompatibilityService compatibilityService,
                           IEventBus eventBus, ITransactionRepository transactionRepository, ICurrencyService currencyService, 
                           IRecurringTransactionRepository reccuringRepository, ICategoryAmountManager amountManager, ILogger logger,
                           ICashFlowRepository cashFlowRepository, IProtoConverter protoConverter)
        {
            this.protoConverter = protoConverter;
            this.repeatingMerger = repeatingMerger;
            this.cashFlowRepository = cashFlowRepository;
            this.logger = logger;
            this.amountManager = amountManager;
            this.reccuringRepository = reccuringRepository;
            this.currencyService = currencyService;
            this.transactionRepository = transactionRepository;
            this.eventBus = eventBus;
            this.compatibilityService = compatibilityService;
            this.tagMerger = tagMerger;
            this.transactionMerger = transactionMerger;
            this.categoryMerger = categoryMerger;
            this.dbManager = dbManager;
            this.budgetController = budgetController;
            this.settingsService = settingsService;
        }

        /// <summary>
        /// The timestamps are written last. If a merge throws, both stored timestamps keep their
        /// old values.
        /// </summary>
        public void Handle(SyncResult response, long localSyncTimestamp)
        {
            MergeEntities(
                response.CategoriesList.ToList(),
                response.TransactionsList.ToList(),
                response.TagsList.ToList(),
                response.RepeatingsList.ToList());

            MergeSettings(response);

            settingsService.LocalSyncTimestamp = localSyncTimestamp;
            settingsService.ServerSyncTimestamp = response.LastSyncTimestamp;
            Console.WriteLine("!!!!!THIS IS SYNC BITCH!!!!!! Server send updates to TS {0}",new DateTime(settingsService.ServerSyncTimestamp));
        }

        /// <summary>
        /// Only fields present in the response are compared. Duration and start-date changes are
        /// collected into one flag, so the limits are recalculated at most once even when both
        /// change.
        /// </summary>
        private void MergeSettings(SyncResult response)
        {
            if (response.HasSettings)
            {
                var settings = response.Settings;

                bool needToRecalculateLimits = false;
                if (settings.HasDurationOfPeriod)
                {
                    var server = (DurationOfPeriod)settings.DurationOfPeriod;
                    if (server != settingsService.DurationOfPeriod)
                    {
                        settingsService.DurationOfPeriod = server;
                        needToRecalculateLimits = true;
                    }
                }

                if (settings.HasPeriodStartsAt)
                {
                    var server = new DateTime(settings.PeriodStartsAt);
                    if (server != settingsService.PeriodStartsAt)
                    {
                        settingsService.PeriodStartsAt = server;
                        needToRecalculateLimits = true;
                    }
                }

                if (needToRecalculateLimits)
                {
                    budgetController.RecalculatePeriodizedLimits();
                }

                // The currency code is compared with Equals, so a case difference counts as a
                // change.
                if (settings.HasDefaultCurrency)
                {
                    var serverCurrency = settings.DefaultCurrency;
                    var localCurrency = currencyService.DefaultCurrencyCode;

                    var same = serverCurrency.Equals(localCurrency);
                    if (!same)
                    {
                        // The new code is set before ConvertToDefault, so the rate is one unit of
                        // the old local currency expressed in the new server currency. For
                        // example, going from USD to EUR, the rate is the EUR value of 1 USD, and
                        // it is passed to FixDefaultAmounts.
                        currencyService.DefaultCurrencyCode = serverCurrency;
                        var rate = currencyService.ConvertToDefault(new decimal(1), localCurrency);
                        transactionRepository.FixDefaultAmounts(rate, serverCurrency);
                        cashFlowRepository.Clear();
                        budgetController.UpdateBudget();
                    }
                }
            }
        }

        /// <summary>
        /// Everything from BeginTransaction to CommitTransaction runs in one database transaction.
        /// If any step throws, the commit is not reached.
        /// </summary>
        private void MergeEntities(
            List<CategoryProto> serverCategories, 
            List<TransactionProto> serverTransactions, 
            List<TagProto> tagsProto,
            List<RepeatingProto> repeatingsProto)
        {
            // Categories and transactions are each counted twice because each one is reported once
            // by its merger and once by the compatibility merge at the end. For example, 3
            // categories and 5 transactions give (3+5)*2 = 16, so each call adds 6.25%.
            _itemsToProcess = serverCategories.Count*2 + serverTransactions.Count*2;
            _itemsProcessed = 0;
            dbManager.BeginTransaction();

            //-----------handle categories--------------//
            var categories =
                serverCategories.Select(protoConverter.ToObject).OrderBy(c => c.Order).ToArray();

            // Categories are converted and ordered by their Order value before merging. The array
            // is reused below for the cleanup of deleted categories and the compatibility merge.
            categoryMerger.Merge(categories, ItemProcessed);

            // ------------handle tags-------------//
            var tags = tagsProto.Select(protoConverter.ToObject);
            tagMerger.Merge(tags, ItemProcessed);

            //-----------handle transactions-------------//
            var transactions = serverTransactions.Select(protoConverter.ToObject).ToArray();
            Console.WriteLine(String.Format("!!!!!THIS IS SYNC BITCH!!!!!! transactions received {0} ", transactions.Count())); 

            // The server transactions are merged before the deleted-category cleanup, so
            // transactions that have just arrived for such a category are also removed.
            transactionMerger.Merge(transactions, ItemProcessed);

            //--------delete transaction from deleted categories---//
            var deletedCategories = categories.Where(c => c.Deleted && c.DeletedWithTransactions);
            ProcessTransactionsFromDeleted(deletedCategories);

            //-----------handle repeating-------------//
            var repeatings = repeatingsProto.Select(protoConverter.ToObject).ToArray();
            // Repeating transactions get a null progress callback, so they do not move the
            // progress percentage.
            repeatingMerger.Merge(repeatings, null);

            compatibilityService.Merge(categories, ItemProcessed);
            compatibilityService.Merge(transactions, ItemProcessed);
            // Duplicate tags are processed after all merges, still inside the same database
            // transaction.
            compatibilityService.ProcessDuplicateTags();
            dbManager.CommitTransaction();
        }

        /// <summary>
        /// The ratio is computed in float. If the total is zero, the result is infinity or NaN
        /// instead of an exception.
        /// </summary>
        private void ItemProcessed()
        {
            _itemsProcessed++;
            var percentage = ((float)_itemsProcessed/_itemsToProcess)*100;
            eventBus.ProgressChanged(percentage);
        }

        /// <summary>
        /// Each category is checked for transactions over the full date range. Only when some exist
        /// are that category's transactions and recurring transactions deleted and the fetched list
        /// passed to the amount manager. A category with no transactions is skipped entirely,
        /// including its recurring transactions.
        /// </summary>
        private void ProcessTransactionsFromDeleted(IEnumerable<Category> deletedCategories)
        {
            foreach (var category in deletedCategories)
            {
                IList<Transaction> transactions = transactionRepository.GetForCategories(new List<string> {category.Uid},
                    DateTime.MinValue, DateTime.MaxValue);

                if (transactions != null && transactions.Any())
                {
                    transactionRepository.DeleteForCategory(category.Uid);
                    reccuringRepository.DeleteForCategory(category.Uid);
                    amountManager.UpdateDeletedCategories(category, transactions);
                }
            }
        }
    }
}
