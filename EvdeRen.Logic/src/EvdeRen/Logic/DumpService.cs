/*
 * Builds a CSV text dump of all transactions and top-level categories and hands it to subscribers
 * through events. GetDumpAsync shows progress, then runs the transaction section and the category
 * section one after the other on the thread pool. It concatenates them behind a separator hint
 * line, hides progress and raises ExportToCSVCompleted with the whole text. Each section turns
 * entities into string rows, puts a title row first only when there is data, and leaves quoting to
 * ICsvFormatter. Transaction rows resolve category names, currencies and tag names through the
 * repositories and the tag service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvdeRen.Data;
using EvdeRen.Logic.Tags;
using Evderen.Logic.Transactions.Interfaces;
using Logic.Export.Interfaces;

namespace EvdeRen.Logic
{
    public class DumpService : IDumpService
    {
        /// <summary>
        /// Leading "sep=," line, which spreadsheet programs such as Excel read as the field
        /// separator for the rest of the file.
        /// </summary>
        protected const string CSVPrefix = "sep=,\n";
        private readonly ITransactionService transactionService;
        private readonly ICategoryRepository categoryRepository;
        private readonly ITagService tagService;
        private readonly ICsvFormatter csvFormatter;

        public event Action<string> ExportToCSVCompleted;
        public event Action<string> ShowProgress;
        public event Action HideProgress;

        public DumpService(ITransactionService transactionService,
                           ICategoryRepository categoryRepository,
                           ITagService tagService,
                           ICsvFormatter csvFormatter)
        {
            this.csvFormatter = csvFormatter;
            this.tagService = tagService;
            this.categoryRepository = categoryRepository;
            this.transactionService = transactionService;

            // Events start with empty handlers so they can be raised directly even when nobody has
            // subscribed.
            ExportToCSVCompleted = x => { };
            ShowProgress = x => { };
            HideProgress = () => { };
        }

        public async Task GetDumpAsync()
        {
            ShowProgress("Wait please. Dump in progress.");
            // The result is prefix + transaction section + category section; the second Task.Run
            // starts only after the first has finished.
            string test = CSVPrefix;
            test += await Task.Run(() => GetExportTransactions());
            test += await Task.Run(() => GetExportCategories());

            HideProgress();

            ExportToCSVCompleted(test);
        }

        /// <summary>
        /// Produces one row per transaction in the same 12-column order as
        /// GetExportTransactionsTitle, then formats the rows as a CSV block.
        /// </summary>
        private string GetExportTransactions()
        {
            List<string[]> transactions = new List<string[]>();
            var all = this.transactionService.GetAll(true);

            // Categories are fetched once and searched linearly for each transaction; an unmatched
            // uid leaves both the name and the currency column empty.
            var allCategories = this.categoryRepository.GetAll();

            foreach (var item in all)
            {
                var sourceCategory = allCategories.FirstOrDefault(c => c.Uid == item.SourceUid);
                // The destination is looked up by DestinationUidVer2 only.
                var destinationCategory = allCategories.FirstOrDefault(c => c.Uid == item.DestinationUidVer2);
                string tagLine = string.Empty;
                // Tags are resolved only when the transaction has a tag line; the names are joined
                // with ", " into one quoted cell.
                if (!string.IsNullOrEmpty(item.TagLine))
                {
                    var tags = this.tagService.Get(item.GetTagUIds());
                    tagLine = string.Join(", ", tags.Select(tag => tag.Name));
                }

                // Field order must match the title array, because the formatter places values by
                // index up to the title's length.
                string[] element = new string[]
                    {
                        item.Date.ToShortDateString(),
                        item.TransactionType.ToString(),
                        sourceCategory != null ? sourceCategory.Name : string.Empty,
                        destinationCategory != null ? destinationCategory.Name : string.Empty,
                        tagLine,
                        item.SourceAmount.ToString(),
                        sourceCategory != null ? sourceCategory.CurrencyId : string.Empty,
                        item.DestinationAmount.ToString(),
                        destinationCategory != null ? destinationCategory.CurrencyId : string.Empty,
                        item.RecurringType.ToString(),
                        item.Note ?? string.Empty,
                        item.Deleted.ToString()
                    };
                transactions.Add(element);
            }

            string[] title = GetExportTransactionsTitle();

            // With no transactions the title row is left out, so DataToCSV receives an empty list
            // and the section is only the block separator.
            if (transactions.Any())
            {
                transactions.Insert(0, title);
            }

            // The column count comes from the title even when the title row is not in the list, so
            // each data row must have exactly 12 cells.
            return this.csvFormatter.DataToCSV(transactions, title.Count());
        }

        private string[] GetExportTransactionsTitle()
        {
            return new string[]{
                      "date",
                        "transactionType",
                        "source",
                        "destination",
                        "tags",
                        "sourceAmount",
                        "sourceCurrency",
                        "destAmount",
                        "destCurrency",
                        "recurringType",
                        "note",
                        "deleted"
                  };
        }

        /// <summary>
        /// Exports only categories whose ParentUid is null or empty, one 9-column row each, in
        /// repository order.
        /// </summary>
        private string GetExportCategories()
        {
            var categoryDumps = this.categoryRepository.GetAll()
                                    .Where(c => string.IsNullOrEmpty(c.ParentUid))
                                    .Select(
                                              (category) =>
                                              new string[]
                                                  {
                                                      category.Name,
                                                      category.LimitAmount.ToString(),
                                                      category.Amount.ToString(),
                                                      category.Icon,
                                                      category.CurrencyId,
                                                      category.Deleted.ToString(),
                                                      category.DeletedWithTransactions.ToString(),
                                                      category.ExceptFromBalance.ToString(),
                                                      category.CategoryType.ToString()
                                                  })
                                    .ToList();

            string[] title = GetCategoriesTitle();
            if (categoryDumps.Any())
            {
                //check for empty lists
                categoryDumps.Insert(0, title);
            }
            // An empty category list yields just the block separator, the same as an empty
            // transaction section.
            return this.csvFormatter.DataToCSV(categoryDumps, title.Count());
        }

        private string[] GetCategoriesTitle()
        {
            return new string[]
                       {
                           "Name",
                           "LimitAmount",
                           "Amount",
                           "Icon",
                           "CurrencyId",
                           "Deleted",
                           "DeletedWithTransactions",
                           "ExceptFromBalance",
                           "CategoryType"
                       };
        }
    }
}
