/*
 * Creates, edits, deletes and completes transactions by calling the injected services in a fixed
 * order. Both create entry points first run the two amount strings through the amount validator.
 * Its tuple carries a success flag in Item1 and the parsed source and destination decimals in
 * Item2 and Item3. On success CreateInternal marks tags favorite, gets a default amount from the
 * currency service, resolves the type, builds the record through the factory, counts and logs it,
 * inserts it, optionally attaches a repeating rule and indexes it for search. Update rebuilds the
 * record while keeping several stored fields, and Delete also removes linked debt payments.
 * Changes that get past their checks end in TransactionChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.Factories;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.SearchEngine;
using EvdeRen.Logic.Tags;
using EvdeRen.Logic.Transactions.Repeating;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;
using Logic;
using Logic.EventBus;
using Logic.Extensions;
using ILogger = EvdeRen.Data.Common.ILogger;

namespace EvdeRen.Logic
{
    public class TransactionController : ITransactionController
    {
        /// <summary>
        /// Collaborators are set once by the constructor and never replaced; none is null-checked,
        /// so a null one fails only when a method first uses it.
        /// </summary>
        private readonly ICurrencyService currencyService;
        private readonly ITransactionFactory transactionFactory;
        private readonly ITransactionService transactionService;
        private readonly ISettingsService settingsService;
        private readonly IAnalyticsService analyticsService;
        private readonly ITransactionAmountValidator transactionAmountValidator;
        private readonly ITransactionTypeResolver typeResolver;
        private readonly IDebtService debtService;
        private readonly IEventBus eventBus;
        private readonly ILogger logger;
        private readonly ITagController tagController;
        private readonly IRepeatingTransactionService repeatingService;
        private readonly ISearchIndexController searchController;

        public TransactionController(ITransactionService transactionService,
                                     ICurrencyService currencyService,
                                     ITagController tagController,
                                     ITransactionFactory transactionFactory,
                                     ISettingsService settingsService,
                                     IAnalyticsService analyticsService,
                                     ITransactionAmountValidator transactionAmountValidator,
                                     ITransactionTypeResolver typeResolver,
                                     IDebtService debtService,
                                     IEventBus eventBus,
                                     ILogger logger,
                                     IRepeatingTransactionService repeatingService,
                                     ISearchIndexController searchController)
        {
            this.repeatingService = repeatingService;
            this.searchController = searchController;
            this.tagController = tagController;
            this.logger = logger;
            this.eventBus = eventBus;
            this.debtService = debtService;
            this.typeResolver = typeResolver;
            this.transactionAmountValidator = transactionAmountValidator;
            this.analyticsService = analyticsService;
            this.settingsService = settingsService;
            this.transactionService = transactionService;
            this.transactionFactory = transactionFactory;
            this.currencyService = currencyService;
        }

        /// <summary>
        /// True only when the service counts exactly zero transactions for the category; a count of
        /// 3 gives false.
        /// </summary>
        public bool IsCategoryUnused(string categoryUid)
        {
            return transactionService.GetTransactionsCountForCategory(categoryUid) == 0;
        }

        public Transaction Get(string uid)
        {
            return transactionService.Get(uid);
        }

        public List<Transaction> GetForRepeating(string id)
        {
            return transactionService.GetForRepeating(id);
        }

        /// <summary>
        /// Validates the amount strings synchronously, passing errorCallback to the validator, and
        /// returns false if they are rejected. Otherwise it starts CreateInternalAsync without
        /// awaiting it and returns true at once. True therefore means only that validation passed,
        /// and a later failure reaches the caller solely through errorCallback, possibly on a
        /// thread-pool thread.
        /// </summary>
        public bool CreateAsync(Category source,
                                Category destination,
                                string sourceAmount,
                                string destinationAmount,
                                string note,
                                DateTime date,
                                string debtorCreditor = "",
                                DateTime debtDeadline = default(DateTime),
                                IList<Tag> tags = null,
                                string tagsOwnerUid = "",
                                RepeatingTransactionModel repeating = null,
                                Action<string> errorCallback = null)
        {
            var amountTuple = transactionAmountValidator.CheckTransaction(sourceAmount, destinationAmount, errorCallback);
            if (!amountTuple.Item1) {
                return false;
            }


            CreateInternalAsync(source, destination, amountTuple.Item2, amountTuple.Item3, note, date, debtorCreditor, debtDeadline, tags, tagsOwnerUid, repeating, errorCallback);

            return true;
        }

        /// <summary>
        /// Synchronous counterpart of CreateAsync. It returns null when validation fails, and
        /// otherwise returns CreateInternal's result: the inserted transaction, or null if a step
        /// threw.
        /// </summary>
        public Transaction Create(Category source,
                                  Category destination,
                                  string sourceAmount,
                                  string destinationAmount,
                                  string note,
                                  DateTime date,
                                  string debtorCreditor = "",
                                  DateTime debtDeadline = default(DateTime),
                                  IList<Tag> tags = null,
                                  string tagsOwnerUid = "",
                                  RepeatingTransactionModel repeating = null,
                                  Action<string> errorCallback = null)
        {
            var amountTuple = transactionAmountValidator.CheckTransaction(sourceAmount, destinationAmount, errorCallback);
            if (!amountTuple.Item1) {
                return null;
            }

            return CreateInternal(source, destination, amountTuple.Item2, amountTuple.Item3, note, date, debtorCreditor, debtDeadline, tags, tagsOwnerUid, repeating, errorCallback);
        }

        /// <summary>
        /// Runs CreateInternal via Task.Run. Because CreateInternal catches exceptions from its
        /// steps, the task yields null on failure and faults only if the error callback or the
        /// logger itself throws.
        /// </summary>
        private async Task<Transaction> CreateInternalAsync(Category source,
                                                           Category destination,
                                                           decimal srcAmount,
                                                           decimal dstAmount,
                                                           string note,
                                                           DateTime date,
                                                           string debtorCreditor = "",
                                                           DateTime debtDeadline = default(DateTime),
                                                           IList<Tag> tags = null,
                                                           string tagsOwnerUid = "",
                                                           RepeatingTransactionModel repeating = null,
                                                           Action<string> errorCallback = null)
        {
            return await Task.Run(() => CreateInternal(source,destination, srcAmount, dstAmount, note, date, debtorCreditor, debtDeadline, tags, tagsOwnerUid, repeating, errorCallback));
        }

        /// <summary>
        /// All steps share one try block. Any exception from any of them sends
        /// Text.Current.ArithmeticOverflow to errorCallback when one is given, is reported to the
        /// logger, and makes the method return null. Steps already done are not undone; for
        /// example, tags marked favorite before a failing Insert stay favorite.
        /// </summary>
        private Transaction CreateInternal(Category source,
                                           Category destination,
                                           decimal srcAmount,
                                           decimal dstAmount,
                                           string note,
                                           DateTime date,
                                           string debtorCreditor = "",
                                           DateTime debtDeadline = default(DateTime),
                                           IList<Tag> tags = null,
                                           string tagsOwnerUid = "",
                                           RepeatingTransactionModel repeatingModel = null,
                                           Action<string> errorCallback = null)
        {
            try {
                MarkTagsAsFavorite(tags, tagsOwnerUid);

                // Source and destination must be non-null; otherwise this line throws into the
                // catch below.
                var dstDefaultAmount = currencyService.DefaultAmountForTransaction(srcAmount, source.CurrencyId, dstAmount, destination.CurrencyId);

                var transactionType = typeResolver.Resolve(source, destination, false);

                var transaction = transactionFactory.Create(source.Uid, destination.Uid, srcAmount, dstAmount, dstDefaultAmount, date, transactionType, debtorCreditor, debtDeadline, note, tags);

                // Incremented before Insert, so a failed insert still leaves the count raised.
                settingsService.TransactionOperationsCount++;

                // The analytics payload is the ToString of the factory-built object, taken before
                // Insert. A Goal destination logs one more event, with no parameters.
                analyticsService.LogEvent(AnalyticEventEnum.TransactionAdded, new Dictionary<string, string> {{"transaction", transaction.ToString()}});
                if (destination.CategoryType == CategoryType.Goal) {
                    analyticsService.LogEvent(AnalyticEventEnum.GoalsTransactionAdded, null);
                }

                // Later steps use the object Insert returns rather than the factory-built one, so
                // the repeating prototype and the search index both see that returned object.
                var createdTransaction = transactionService.Insert(transaction);
                // A rule is created only for a non-null model that is not flagged Deleted. Unlike
                // Update, this path never calls repeatingService.Update and leaves
                // RepeatPastTransaction as the caller set it.
                if (repeatingModel != null && !repeatingModel.Deleted) {
                    repeatingModel.Prototype = createdTransaction;
                    repeatingService.Create(repeatingModel);
                }
                TransactionChanged();

                searchController.AddTransaction(createdTransaction);

                return createdTransaction;
            } catch (Exception ex) {
                if (errorCallback != null) {
                    errorCallback(Text.Current.ArithmeticOverflow);
                }
                logger.Report(ex, "TransactionController.CreateTransaction");
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the transaction under the same uid. Categories, amounts, dates, note and tags
        /// come from the arguments, while the creation timestamp, completion state, counter and
        /// repeating parent come from the stored record. Only ArithmeticException is caught, which
        /// turns into the ArithmeticOverflow message and a null result; other exceptions propagate
        /// unlogged. Tags are not marked favorite here.
        /// </summary>
        public Transaction Update(string uid,
                                  Category source,
                                  Category destination,
                                  string sourceAmount,
                                  string destinationAmount,
                                  string note,
                                  DateTime date,
                                  string debtorCreditor,
                                  DateTime debtDeadline,
                                  DateTime debtPaymentDate,
                                  IList<Tag> tags,
                                  RepeatingTransactionModel repeating = null,
                                  Action<string> errorCallback = null)
        {
            try {
                // Validation runs inside the try, so an ArithmeticException it throws is caught
                // too. A rejected amount returns null directly, leaving any reporting to the
                // validator.
                var amountTuple = transactionAmountValidator.CheckTransaction(sourceAmount, destinationAmount, errorCallback);
                if (!amountTuple.Item1) {
                    return null;
                }

                decimal srcAmount = amountTuple.Item2;
                decimal dstAmount = amountTuple.Item3;


                var transactionType = typeResolver.Resolve(source, destination, false);
                var defDstAmount = currencyService.DefaultAmountForTransaction(srcAmount, source.CurrencyId, dstAmount, destination.CurrencyId);

                // The uid must exist. A null result makes the next line throw
                // NullReferenceException, which the ArithmeticException handler does not catch.
                var oldTransaction = transactionService.Get(uid);

                var updatedUids = new List<string>();

                updatedUids.SafeAdd(new[] {oldTransaction.SourceUid, oldTransaction.DestinationUidVer2});

                // IsComplete.Value throws InvalidOperationException when the stored flag is null,
                // and that also propagates. The Counter and RepeatingParentId passed here are
                // overwritten below when a repeating model is applied.
                var transaction = transactionFactory.CreateForUpdate(    uid,
                                                                         source.Uid,
                                                                         destination.Uid,
                                                                         transactionType,
                                                                         srcAmount,
                                                                         dstAmount,
                                                                         defDstAmount,
                                                                         date,
                                                                         debtorCreditor,
                                                                         debtDeadline,
                                                                         debtPaymentDate,
                                                                         note,
                                                                         tags,
                                                                         oldTransaction.CreatedTimestamp,
                                                                         oldTransaction.IsComplete.Value,
                                                                         oldTransaction.Counter,
                                                                         oldTransaction.RepeatingParentId);

                // Only a non-null model not flagged Deleted is applied, with RepeatPastTransaction
                // forced to false. The stored transaction's repeating parent decides the call: a
                // new rule is created when there is none yet, and the existing one is updated
                // otherwise.
                if (repeating != null) {
                    if (!repeating.Deleted) {
                        repeating.Prototype = transaction;
                        repeating.RepeatPastTransaction = false;

                        RepeatingTransaction model;
                        if (string.IsNullOrEmpty(oldTransaction.RepeatingParentId)) {
                            model = repeatingService.Create(repeating);
                        } else {
                            model = repeatingService.Update(repeating);
                        }

                        // Ties the rebuilt transaction to the rule just created or updated. For
                        // example, a first-time rule replaces an empty RepeatingParentId with the
                        // new rule's Id.
                        transaction.Counter = model.Counter;
                        transaction.RepeatingParentId = model.Id;
                    }
                }

                var updatedTransaction = transactionService.Update(transaction);

                searchController.AddTransaction(updatedTransaction);

                TransactionChanged();

                return updatedTransaction;
            } catch (ArithmeticException) {
                if (errorCallback != null) {
                    errorCallback(Text.Current.ArithmeticOverflow);
                }

                return null;
            }
        }

        /// <summary>
        /// Deletes the transaction together with every payment transaction the debt service links
        /// to it, payments first and the given uid last. Uids whose lookup gives null are skipped;
        /// for example, payments P1 and P2 of T are still deleted even if T itself is gone.
        /// debtService.Remove and TransactionChanged then run even when nothing was found.
        /// </summary>
        public void Delete(string uid)
        {
            var uids = debtService.GetDebtPaymentTransactionUids(uid).ToList();
            uids.Add(uid);
            foreach (var transactionUid in uids) {
                var transaction = Get(transactionUid);
                if (transaction != null) {
                    transactionService.Delete(transaction);
                    searchController.DeleteTransction(transaction);
                }
            }

            debtService.Remove(uid);
            TransactionChanged();
        }

        /// <summary>
        /// Returns false with no side effects when the transaction is already complete. Otherwise
        /// it returns the service's result, and still logs analytics and signals a change even when
        /// that result is false. A null transaction or a null IsComplete throws.
        /// </summary>
        public bool Complete(Transaction transaction)
        {
            if (transaction.IsComplete.Value) {
                return false;
            }
            var complete = transactionService.Complete(transaction);

            analyticsService.LogEvent(AnalyticEventEnum.AddIncompleteTransaction, new Dictionary<string, string> {{"transaction", transaction.ToString()}});
            TransactionChanged();

            return complete;
        }

        /// <summary>
        /// An unknown uid gives a null transaction, which throws in the overload above.
        /// </summary>
        public bool Complete(string uid)
        {
            var transaction = Get(uid);
            return Complete(transaction);
        }

        /// <summary>
        /// Marks favorites only when tags is non-null and non-empty and an owner uid is given. The
        /// default empty tagsOwnerUid therefore skips marking even when tags are supplied. Names
        /// are passed as a lazy Select over the caller's list.
        /// </summary>
        private void MarkTagsAsFavorite(IList<Tag> tags = null, string tagsOwnerUid = "")
        {
            if (tags != null && tags.Any() && !string.IsNullOrEmpty(tagsOwnerUid)) {
                var tagNames = tags.Select(tag => tag.Name);
                tagController.SetFavorite(tagsOwnerUid, tagNames, true);
            }
        }

        /// <summary>
        /// Shared tail of accepted changes: it asks the event bus to refresh the main screen and
        /// sets AllChangesSynchronized to false.
        /// </summary>
        private void TransactionChanged()
        {
            eventBus.UpdateMainScreen();
            settingsService.AllChangesSynchronized = false;
        }
    }
}
