/*
 * Builds one CSV text export of the user's finance data, with sections for transactions, income
 * sources, accounts, expense categories and tags. GetCSVExportAsync runs each section builder on a
 * worker thread in turn, appends the results after a delimiter prefix, and hands the finished text
 * to subscribers through events, with progress events around the work. Each builder gathers rows
 * as string arrays from the category, transaction, tag and repeating-transaction services. It puts
 * a localized title row first only when at least one data row exists, then passes rows and the
 * title's column count to the CSV formatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Logic.Transactions.Interfaces;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Tags;
using EvdeRen.Logic.Transactions.Repeating;
using Logic.Export.Interfaces;

namespace EvdeRen.Logic
{
    public class ExportService : IExportService
    {
        /// <summary>
        /// The "sep=," line tells spreadsheet programs which delimiter the file uses; it is written
        /// once, ahead of the first section.
        /// </summary>
        protected const string CSVPrefix = "sep=,\n";
        protected readonly ITransactionService transactionService;

        private readonly ICsvFormatter csvFormatter;
        protected readonly ICategoryService _categoryService;
        protected readonly ITagService _tagService;
        private readonly IRepeatingTransactionService repeatingTrasnactionService;

        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public virtual event Action<string> ExportToCSVCompleted = a => { };
        public virtual event Action<string> ShowProgress = a => { };
        public virtual event Action HideProgress = () => { };

        public ExportService(ITransactionService transactionService,
            ICategoryService categoryService,
            ITagService tagService,
            ICsvFormatter csvFormatter,
            IRepeatingTransactionService repeatingTrasnactionService)
        {
            this.repeatingTrasnactionService = repeatingTrasnactionService;
            this.csvFormatter = csvFormatter;
            this.transactionService = transactionService;
            _categoryService = categoryService;
            _tagService = tagService;
        }


        /// <summary>
        /// A null interval means the whole range from DateTime.MinValue to DateTime.MaxValue dates,
        /// and null categories means all categories. Sections are awaited one after another, so the
        /// output order is fixed: transactions, income sources, accounts, expenses, tags. If a
        /// section throws, the exception surfaces from its await and neither HideProgress nor
        /// ExportToCSVCompleted is raised.
        /// </summary>
        public async Task GetCSVExportAsync(DateInterval? dateInterval = null, IList<Category> categories = null)
        {
            ShowProgress(Text.Current.ExportProgress);
            var date = (dateInterval == null) ? DateInterval.Create(DateTime.MinValue.Date, false, DateTime.MaxValue.Date, true) : (DateInterval)dateInterval;
            var exportFile = CSVPrefix;
            exportFile += await Task.Run(() => this.TransactionsToCSV(date, categories));
            exportFile += await Task.Run(() => this.IncomeSourcesToCSV());
            exportFile += await Task.Run(() => this.AccountsToCSV(true));
            exportFile += await Task.Run(() => this.ExpenseToCSV());
            exportFile += await Task.Run(() => this.TagsToCSV());
            HideProgress();
            ExportToCSVCompleted(exportFile);
        }

        private string TransactionsToCSV(DateInterval dateInterval, IList<Category> forCategories)
        {
            var data = GetExportTransactions(dateInterval, forCategories);
            var title = GetExportTransactionsTitle();
            // The title row is added only when there are data rows, but the column count is still
            // passed, so an empty section still goes through the formatter.
            if (data.Any())
                data.Insert(0, title);
            return csvFormatter.DataToCSV(data, title.Count());
        }

        public string IncomeSourcesToCSV()
        {
            var data = GetExportIncomeSources();
            var title = GetIncomeSourcesTitle();
            if (data.Any())
                data.Insert(0, title);
            return csvFormatter.DataToCSV(data, title.Count());
        }

        /// <summary>
        /// The export calls this with fullDump true, and the flag is handed straight to each
        /// category query. Union drops a category returned by more than one of the three queries,
        /// as judged by Category's equality. Each row's four values follow the column order of
        /// GetExportExpensesTitle.
        /// </summary>
        public string AccountsToCSV(bool fullDump = false)
        {
            var data = new List<string[]>();
            var expenses = _categoryService.Get(CategoryType.Account, fullDump)
                .Union(_categoryService.Get(CategoryType.CreditCard, fullDump))
                .Union(_categoryService.Get(CategoryType.Goal, fullDump));
            foreach (var category in expenses)
            {
                data.Add(new[] { category.Name, category.Amount.ToString(), category.Icon, category.CurrencyId });
            }
            var title = GetExportExpensesTitle();

            if (data.Any())
                data.Insert(0, title);
            return csvFormatter.DataToCSV(data, title.Count());
        }

        public string ExpenseToCSV()
        {
            var data = GetExportExpenses();
            var title = GetExpenseTitle();
            if (data.Any())
                data.Insert(0, title);
            return csvFormatter.DataToCSV(data, title.Count());
        }

        public string TagsToCSV()
        {
            var data = GetExportTags();
            var title = GetTagTitle();
            // The title is built a second time here; the column count comes from the first copy,
            // which holds the same headers.
            if (data.Any())
                data.Insert(0, GetTagTitle());
            return csvFormatter.DataToCSV(data, title.Count());
        }

        /// <summary>
        /// For each income source, sums SourceAmount over transactions up to one day past today,
        /// keeping only those where the category is the source. For example, transactions of 100
        /// and 50 give "150" in the received column. The five values follow GetIncomeSourcesTitle's
        /// columns.
        /// </summary>
        public IList<string[]> GetExportIncomeSources()
        {
            var data = new List<String[]>();
            var incomeSources = _categoryService.Get(CategoryType.IncomeSource, false);
            foreach (var category in incomeSources)
            {
                var transactions = transactionService.GetForCategory(category.Uid, DateTime.MinValue.Date, DateTime.Now.Date.AddDays(1));
                transactions = transactions.Where(c => c.SourceUid == category.Uid).ToList();
                decimal sum = 0;

                foreach (var transaction in transactions)
                    sum = sum + transaction.SourceAmount;
                var name = category.Name;
                var budget = category.LimitAmount.ToString();
                var received = sum.ToString();
                var icon = category.Icon;
                var currency = category.CurrencyId;
                string[] item = new[] { name, budget, received, icon, currency };
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Only top-level expense categories (empty ParentUid) get a row. Their total counts only
        /// transactions whose destination is that category itself, summed by DestinationAmount.
        /// </summary>
        protected virtual IList<string[]> GetExportExpenses()
        {
            var data = new List<string[]>();
            var expenses = _categoryService.Get(CategoryType.Expense, false).Where(c => string.IsNullOrEmpty(c.ParentUid));
            foreach (var category in expenses)
            {
                var transactions = transactionService.
                    GetForCategory(category.Uid, DateTime.MinValue.Date, DateTime.Now.Date.AddDays(1)).
                    Where(c => c.DestinationUidVer2 == category.Uid).
                    ToList();
                decimal sum = 0;
                sum += transactions.Sum(t => t.DestinationAmount);
                var name = category.Name;
                var budget = category.LimitAmount.ToString();
                var received = sum.ToString();
                var icon = category.Icon;
                var currency = category.CurrencyId;
                string[] item = { name, budget, received, icon, currency };
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Tags are grouped by name: GetByName can return several Tag objects for one name, and
        /// transactions of all of them are pooled into one row, totalled by DestinationAmount.
        /// </summary>
        protected virtual IList<string[]> GetExportTags()
        {
            var data = new List<string[]>();
            var tags = _tagService.GetAllNames();
            foreach (var tagName in tags)
            {
                var tag = _tagService.GetByName(tagName);
                var transactions = new List<Transaction>();
                foreach (Tag t in tag)
                {
                    transactions.AddRange(transactionService.GetByTagUid(t.UId));
                }
                string[] item = {
		            tagName, transactions.Sum(t => t.DestinationAmount).ToString()
		        };
                data.Add(item);
            }
            return data;
        }

        protected virtual string[] GetTagTitle()
        {
            return new[]
            {
                Text.Current.ExportName,
                Text.Current.ExportReceivedToDate
            };
        }

        protected virtual IList<string[]> GetExportTransactions(DateInterval dateInterval, IList<Category> forCategories)
        {
            List<string[]> data = new List<string[]>();

            IList<Category> categories = forCategories;
            if (forCategories == null)
                categories = _categoryService.GetAll(false);

            var categoryIds = categories.Select(c => c.Uid);

            // With no categories there is nothing to query, so an empty list is returned and the
            // section gets no title row.
            if (!categoryIds.Any())
                return data;

            IList<Transaction> transactions = transactionService.GetForCategories(categoryIds, dateInterval.StartDateInclude, dateInterval.EndDateInclude);

            foreach (Transaction transaction in transactions)
            {
                Category first = _categoryService.Get(transaction.SourceUid);
                Category second = _categoryService.Get(transaction.DestinationUidVer2);

                // A transaction whose source or destination category cannot be found is left out
                // of the export.
                if (first == null || second == null)
                    continue;
                var date = transaction.Date.ToShortDateString();
                var type = string.Empty;
                // The checks run in order, so the destination decides first. Destination Expense,
                // Goal or closed goal gives the expense label. Otherwise a source that is an
                // income source gives the income label. Otherwise a destination Account or
                // CreditCard gives the transfer label, and anything else leaves the type empty.
                // For example, income source to account is income, but account to goal is expense.
                if (second.CategoryType == CategoryType.Expense ||
                        second.CategoryType == CategoryType.Goal ||
                        second.GoalClosed)
                    type = Text.Current.Expense2;
                else if (first.CategoryType == CategoryType.IncomeSource)
                    type = Text.Current.Income2;
                else if (second.CategoryType == CategoryType.Account || second.CategoryType == CategoryType.CreditCard)
                    type = Text.Current.Transfer;
                var from = first.Name;
                var to = second.Name;

                string tags = string.Empty;
                // Tag names are looked up only when TagLine is set, and are joined with ", ".
                if (!string.IsNullOrEmpty(transaction.TagLine))
                {
                    var tagsList = _tagService.Get(transaction.GetTagUIds());
                    tags = string.Join(", ", tagsList.Select(tag => tag.Name));
                }

                // The amount is in the source category's currency and the converted amount in the
                // destination's, so a cross-currency transfer shows both sides.
                var amount = transaction.SourceAmount.ToString();
                var currency = first.CurrencyId;
                var convertedAmount = transaction.DestinationAmount.ToString();
                var convertedCurrency = second.CurrencyId;

                RepeatingTransactionModel repeatingModel = null;
                string periodicity = Text.Current.None;
                // Periodicity stays the "None" text unless the parent repeating transaction is
                // found. A daily period uses the second form of the "repeat every" title. For
                // example, Frequency 2 with a weekly period gives that title followed by "2" and
                // the period's title.
                if (!string.IsNullOrEmpty(transaction.RepeatingParentId))
                {
                    repeatingModel = repeatingTrasnactionService.Get(transaction.RepeatingParentId);
                    if (repeatingModel != null)
                    {
                        var repeatEvery = repeatingModel.Period == RepeatingPeriod.Day ? Text.Current.RepeatEveryTitle2ndForm : Text.Current.RepeatEveryTitle;
                        var repeatEveryValue = $"{repeatingModel.Frequency} {repeatingModel.Period.ToTitle()}";
                        periodicity = repeatingModel == null ? Text.Current.None : $"{repeatEvery} {repeatEveryValue}";
                    }
                }

                var note = transaction.Note ?? string.Empty;

                // The eleven values must stay in the same order as GetExportTransactionsTitle's
                // headers, since the formatter is given only the column count.
                string[] item = { date, type, from, to, tags, amount, currency, convertedAmount, convertedCurrency, periodicity, note };
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// Header order must match the row array built in GetExportTransactions; changing one
        /// requires changing the other.
        /// </summary>
        protected virtual string[] GetExportTransactionsTitle()
        {
            return new[]{Text.Current.ExportData,
                         Text.Current.ExportType,
                         Text.Current.From,
                         Text.Current.To,
                         Text.Current.TagsTitle,
                         Text.Current.Amount,
                         Text.Current.ExportCurrency,
                         Text.Current.ExportAmountConverted,
                         Text.Current.ExportCurrencyOfConvertion,
                         Text.Current.Periodicity,
                         Text.Current.Note
            };
        }

        /// <summary>
        /// Five headers matching the income source rows: name, budget, received total, icon,
        /// currency.
        /// </summary>
        public static string[] GetIncomeSourcesTitle()
        {
            return new[]{Text.Current.ExportName,
                         Text.Current.Budget,
                         Text.Current.ExportReceivedToDate,
                         Text.Current.Icon,
                         Text.Current.ExportCurrency
            };
        }

        /// <summary>
        /// Same five headers as the income sources, matching the rows from GetExportExpenses.
        /// </summary>
        public static string[] GetExpenseTitle()
        {
            return new[]{Text.Current.ExportName,
	                    Text.Current.Budget,
                        Text.Current.ExportReceivedToDate,
                        Text.Current.Icon,
	                    Text.Current.ExportCurrency
	        };
        }

        /// <summary>
        /// Four headers for the accounts section, matching the name, amount, icon and currency
        /// built in AccountsToCSV.
        /// </summary>
        public static string[] GetExportExpensesTitle()
        {
            return new[]{Text.Current.ExportName,
                    Text.Current.ExportCurrentAmount,
                    Text.Current.Icon,
                    Text.Current.ExportCurrency
            };
        }
    }
}
