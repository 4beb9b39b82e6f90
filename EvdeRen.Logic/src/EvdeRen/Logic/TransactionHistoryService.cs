/*
 * Builds feed rows (TransactionHistory) for a filter and a date interval. GetHistoryForPeriod
 * fetches the matching transactions once. For each filtered category it then picks those with the
 * category as source or destination, merges in the recently deleted ones for the same interval,
 * and converts each through GetHistory. After each category the debt service prunes payment rows
 * from the list. GetHistory fills the row's sign, neutrality, debt flags, formatted amount,
 * category names and an info line, and returns early for deleted transactions or unresolved
 * categories. A transaction touching two filtered categories yields one row per category.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Tags;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Enums;
using Logic.Statistics;
using System.Linq;

namespace EvdeRen.Logic
{
    public class TransactionHistoryService : ITransactionHistoryService
    {
        /// <summary>
        /// Collaborators are set once by the constructor; none is null-checked.
        /// </summary>
        IDebtService _debtTransactionService;
        ICurrencyService _currencyService;
        ICategoryService _categoryService;
        ITransactionService transactionService;
        IRecentlyDeletedTransactionController _recentlyDeletedTransactionService;
        ITagService _tagService;

        public TransactionHistoryService(IDebtService debtTransactionService, ICurrencyService currencyService, ICategoryService categoryService, ITransactionService transactionService,
            IRecentlyDeletedTransactionController recentlyDeletedTransactionService, ITagService tagService)
        {
            _recentlyDeletedTransactionService = recentlyDeletedTransactionService;
            _debtTransactionService = debtTransactionService;
            _currencyService = currencyService;
            _categoryService = categoryService;
            this.transactionService = transactionService;
            _tagService = tagService;
        }

        public IList<TransactionHistory> GetHistoryForPeriod(FeedFilter filter, DateInterval forPeriod)
        {
            var fromDate = forPeriod.StartDateInclude;
            var toDate = forPeriod.EndDateInclude;

            var transactions = transactionService.GetForFeed(filter.CategoryUIds, filter.AccountUIds, filter.TagNames, fromDate, toDate).ToList();

            var historyList = new List<TransactionHistory>();

            // Rows accumulate across categories in a single list, and each pass gives
            // ExcludeDebtPaymentTransactions that whole list along with the current uid.
            foreach (var categoryUid in filter.CategoryUIds) {
                IList<Transaction> categoryTransactions = transactions.FindAll(t => t.SourceUid == categoryUid || t.DestinationUidVer2 == categoryUid);
                var trans = _recentlyDeletedTransactionService.Get(categoryUid, fromDate, toDate, true).ToList();
                // Union merges in this category's deleted transactions and drops repeats, as
                // judged by Transaction's own equality.
                categoryTransactions = categoryTransactions.Union(trans).ToList();

                // Each filtered uid must resolve to a category; a null result throws at the
                // CategoryType check as soon as the category has any transaction.
                Category category = _categoryService.Get(categoryUid);

                foreach (var transaction in categoryTransactions) {
                    // In a Virtual category, a transaction whose DestinationAmount is exactly 0
                    // gets no row.
                    if (category.CategoryType == CategoryType.Virtual) {
                        if (transaction.DestinationAmount == 0) {
                            continue;
                        }
                    }
                    var transactionHistory = GetHistory(transaction, category);
                    historyList.Add(transactionHistory);
                }

                _debtTransactionService.ExcludeDebtPaymentTransactions(historyList, categoryUid);
            }

            return historyList;
        }

        /// <summary>
        /// Deleted transactions, and those whose source or destination category no longer resolves,
        /// come back as the constructor left them. Such rows get no feed flags, amount text or
        /// names.
        /// </summary>
        private TransactionHistory GetHistory(Transaction transaction, Category forCategory)
        {
            TransactionHistory result = new TransactionHistory(transaction, forCategory);

            if (transaction.Deleted) {
                return result;
            }

            Category sourceCategory = _categoryService.Get(transaction.SourceUid);
            Category destinationCategory = _categoryService.Get(transaction.DestinationUidVer2);

            if (sourceCategory == null || destinationCategory == null) {
                return result;
            }

            var isDebt = _debtTransactionService.IsDebt(sourceCategory.Uid, destinationCategory.Uid);

            // IsInSourceCategory comes from the row's constructor; TransactionIsPositive maps it
            // and the viewed category type to a sign.
            result.IsPositive = TransactionIsPositive(forCategory.CategoryType, result.IsInSourceCategory);
            result.IsNeutral = AmountIsNeutral(sourceCategory, destinationCategory);
            // Both flags are checked only for debt pairs. A debt transaction that the service
            // counts as a payment is not marked as an opened debt.
            result.IsClosedDebt = isDebt && _debtTransactionService.IsDebtClosed(result.Transaction.Uid);
            result.IsOpenedDebt = isDebt && !_debtTransactionService.IsDebtPayment(result.Transaction.Uid);
            result.ForFeed = true;
            result.IsComplete = transaction.IsComplete.HasValue && transaction.IsComplete.Value;
            result.FromRepeating = !string.IsNullOrEmpty(transaction.RepeatingParentId);

            // The amount is negated for negative rows and formatted in the viewed category's
            // currency. Neutral rows then lose every '+' and '-' character, so they show no sign.
            string amountString = _currencyService.FormatMoneyWithSign(result.IsPositive ? result.TransactionAmount : -result.TransactionAmount, forCategory.CurrencyId);
            amountString = result.IsNeutral ? amountString.Replace("+", string.Empty).Replace("-", string.Empty) : amountString;

            decimal paymentAmount = isDebt ? _debtTransactionService.GetPaymentAmount(result.Transaction.Uid) : 0;
            string paymentSting = _currencyService.FormatMoneyWithSign(paymentAmount, forCategory.CurrencyId);
            // An open debt with payments shows the payment text, a slash, then the amount text;
            // for example, a payment of 30 on 100 shows both figures. Closed debts, and debts with
            // no payment, show only the amount.
            if (!result.IsClosedDebt && paymentAmount > 0) {
                result.Amount = string.Format("{0} / {1}", paymentSting, amountString);
            } else {
                result.Amount = amountString;
            }

            // Virtual transactions show the literal source name "Virtual" instead of their source
            // category's name.
            if (transaction.Virtual) {
                result.SourceCategoryName = "Virtual";
                result.DestinationCategoryName = destinationCategory.Name;
            } else {
                if (sourceCategory == null || destinationCategory == null) {
                    return result;
                }
                result.SourceCategoryName = sourceCategory.Name;
                result.DestinationCategoryName = destinationCategory.Name;
            }

            result.AdditionalInfo = string.Empty;

            // The take-from wording is used when the destination category is Debt, and the
            // give-away wording otherwise; either is followed by the debtor name and a space.
            if (!string.IsNullOrEmpty(result.Transaction.DebtorCreditor)) {
                CategoryType categoryType = _categoryService.Get(result.Transaction.DestinationUidVer2).CategoryType;
                result.AdditionalInfo = string.Format("{0} {1} ", categoryType == CategoryType.Debt ? Text.Current.TakeFrom.ToLower() : Text.Current.GiveAway.ToLower(), result.Transaction.DebtorCreditor);
            }

            // The deadline is appended in short date form only when it differs from
            // default(DateTime).
            if (result.Transaction.DebtDeadLine != new DateTime()) {
                result.AdditionalInfo += string.Format("{0} {1}", Text.Current.Till.ToLower(), result.Transaction.DebtDeadLine.ToShortDateString());
            }

            // Each tag on the transaction is appended as '#name ', in the order the tag service
            // returns them.
            if (!string.IsNullOrEmpty(result.Transaction.TagLine)) {
                var tagUidList = result.Transaction.GetTagUIds();
                var tags = _tagService.Get(tagUidList);
                foreach (var tag in tags) {
                    result.AdditionalInfo += string.Format("#{0} ", tag.Name);
                }
            }

            return result;
        }

        /// <summary>
        /// Expense is never positive, and Currency and Goal always are. Debt and every other type
        /// are positive only when the viewed category is the destination rather than the source.
        /// </summary>
        private bool TransactionIsPositive(CategoryType categoryType, bool categoryIsSource)
        {
            switch (categoryType) {
            case CategoryType.Expense:
                return false;

            case CategoryType.Debt:
                return !categoryIsSource;

            case CategoryType.Currency:
            case CategoryType.Goal:
                return true;

            default:
                return !categoryIsSource;
            }
        }

        /// <summary>
        /// A row is neutral unless the source is a Currency category or the destination is an
        /// Expense one. For example, Currency to Goal is not neutral, while Goal to Debt is.
        /// </summary>
        private bool AmountIsNeutral(Category source, Category destination)
        {
            return source.CategoryType != CategoryType.Currency && destination.CategoryType != CategoryType.Expense;
        }
    }
}
