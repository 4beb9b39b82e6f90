/*
 * Builds a finance summary for one fixed period, sends it to the analytics server and reports the
 * link that comes back. GetAnalytic reads all transactions and the statistics service to fill a
 * FinaceAnalyticModel. RequestAnalyticUrlAsync turns that model into a request together with the
 * display language. When the server answers, the handler downloads the social image synchronously
 * and only then raises AnalyticUrlReceived, so subscribers can already read SocialImageData and
 * SocialImageUrl. A failed validation raises the event with an empty link and false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Tags;
using Evderen.Services.CommonLogic.Common;
using Evderen.Logic.Transactions.Interfaces;

namespace Logic.FinanceAnalytics
{
    public class FinanceAnalyticsService : IFinanceAnalyticsService
    {
        /// <summary>
        /// Start and end of the analysed period. Transactions are filtered with the start included
        /// and the end excluded.
        /// </summary>
        private readonly DateTime _startDate = new DateTime(2015, 1, 1);
        private readonly DateTime _endDate = new DateTime(2016, 1, 1);
        private readonly IOldStatisticsService _statisticsService;
        private readonly ITransactionService transactionService;
        private readonly ICategoryService _categoryService;
        private readonly IResponseValidator _responseValidator;
        private readonly ITagService _tagService;
        private readonly ISettingsService _settingsService;
        private readonly ILogger _logger;
        private readonly Proto.FinanceAnalyticServiceClient _serviceClient;
        private readonly IProtoConverter protoConverter;

        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event Action<string, bool> AnalyticUrlReceived = (a, c) => { };

        public FinanceAnalyticsService(IOldStatisticsService statisticsService, 
            ITransactionService transactionService, 
            ICategoryService categoryService, ITagService tagService,
            IResponseValidator responseValidator, 
            ISettingsService  settingsService, 
            ILogger logger,
            IProtoConverter protoConverter)
        {
            this.protoConverter = protoConverter;
            _statisticsService = statisticsService;
            this.transactionService = transactionService;
            _categoryService = categoryService;
            _tagService = tagService;
            _responseValidator = responseValidator;
            _settingsService = settingsService;
            _logger = logger;
            _settingsService = settingsService;
            _serviceClient = new Proto.FinanceAnalyticServiceClient();
            _serviceClient.ShowFinanceAnalyticCompleted += OnShowFinanceAnalyticCompleted;
        }

        public byte[] SocialImageData { get; private set; }
        public string SocialImageUrl { get; private set; }

        public void RequestAnalyticUrlAsync()
        {
            var analytic = GetAnalytic();
            // The literal "default" means no language was chosen in the app, so the system
            // language is sent instead.
            var language = _settingsService.ApplicationLanguage == "default"
                ? _settingsService.SystemLanguage
                : _settingsService.ApplicationLanguage;
            var request = Proto.ShowFinanceAnalyticRequest.CreateBuilder();
            // Expenses is lazy, so its Select over the pie statistics runs here, when the builder
            // enumerates it.
            request.AddRangeExpenses(analytic.Expenses.Select(protoConverter.ToProto));
            request.SetTransactionsCount(analytic.TransactionsCount);
            request.SetPopularCategoryName(analytic.PopularCategoryName);
            request.SetPopularCategoryIcon(analytic.PopularCategoryIcon);
            request.SetPopularTagName(analytic.PopularTagName);
            request.SetIncomeGrowth(analytic.IncomeGrowth);
            request.SetLanguage(language);
            var message = request.Build();
            _serviceClient.ShowFinanceAnalyticAsync(message);
        }

        public FinaceAnalyticModel GetAnalytic()
        {
            var allTransactions = transactionService.GetAll(false);
            // This query is deferred. Count, GetPopularCategory and GetPopularTagName each
            // enumerate it again, which filters allTransactions anew every time.
            var transactionsInPeriod = from t in allTransactions
                where t.Date >= _startDate && t.Date < _endDate
                select t;
            int transactionsCount = transactionsInPeriod.Count();
            IEnumerable<FinanceAnalyticExpenseModel> statistics = GetFinanceAnalyticExpenses();
            Category popularCategory = GetPopularCategory(transactionsInPeriod);
            string popularTagName = GetPopularTagName(transactionsInPeriod);
            decimal incomeGrowth = GetIncomeGrowth();
            return new FinaceAnalyticModel
            {
                TransactionsCount = transactionsCount,
                Expenses = statistics,
                PopularCategoryName = popularCategory == null ? string.Empty : popularCategory.Name,
                PopularCategoryIcon = popularCategory == null ? string.Empty : popularCategory.Icon,
                PopularTagName = popularTagName,
                IncomeGrowth = (int)incomeGrowth,
            };
        }

        private decimal GetIncomeGrowth()
        {
            DateInterval interval = DateInterval.Create(_startDate, true, _endDate, true);
            decimal incomes = _statisticsService.GetSpendingsAmount(interval, Data.Statistics.StatisticType.Incoming);
            decimal expenses = _statisticsService.GetSpendingsAmount(interval, Data.Statistics.StatisticType.Expense);
            // Example: incomes of 150 and expenses of 100 give 150/100*100-100 = 50, and incomes
            // of 50 give -50. With no expenses but some income the result is fixed at 100, and
            // with neither it is 0. The caller truncates the result to int, so 33.9 becomes 33.
            if (expenses == 0 && incomes == 0)
            {
                return 0;
            }
            if (expenses == 0)
            {
                return 100;
            }
            return (incomes/expenses) * 100 - 100;
        }

        private string GetPopularTagName(IEnumerable<Transaction> transactions)
        {
            var tagsUIds = transactions.SelectMany(t => t.GetTagUIds());
            if (!tagsUIds.Any())
            {
                return string.Empty;
            }
            var tags = _tagService.Get(tagsUIds);
            if (tags == null || !tags.Any())
            {
                return string.Empty;
            }
            // Counts tags by name, so distinct tags that share a name add up together.
            Dictionary<string,int> groups = tags
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x => x.Count());
            // On a tie, the name returned is whichever tied entry the dictionary enumerates first.
            return groups.FirstOrDefault(x => x.Value == groups.Values.Max()).Key;
        }

        private Category GetPopularCategory(IEnumerable<Transaction> transactions)
        {
            // OrderByDescending is stable, so among categories with equal counts the one whose
            // transaction appears first wins. With no transactions the method returns null, and
            // the model then gets an empty name and icon.
            var groups = transactions
                .GroupBy(t => t.DestinationUidVer2)
                .OrderByDescending(g => g.ToList().Count);
            if (!groups.Any())
            {
                return null;
            }
            string categoryUid = groups.First().Key;
            return _categoryService.Get(categoryUid);
        }

        private IEnumerable<FinanceAnalyticExpenseModel> GetFinanceAnalyticExpenses()
        {
            var dateInterval = DateInterval.Create(_startDate, true, _endDate, true);
            var statistics = _statisticsService.GetPieStatistic(dateInterval, Data.Statistics.StatisticType.Expense);
            // A null or empty statistic yields an empty list, so the request carries no expenses
            // rather than failing.
            if (statistics == null || !statistics.Any())
            {
                return new List<FinanceAnalyticExpenseModel>();
            }
            // Example: a Percent of 0.256 becomes (int)25.6 = 25, because the cast truncates
            // rather than rounds.
            return statistics.Select(statistic => new FinanceAnalyticExpenseModel(statistic.Name, (int)(statistic.Percent * 100)));
        }

        private void OnShowFinanceAnalyticCompleted(object sender, Proto.ShowFinanceAnalyticCompletedEventArgs e)
        {
            if (!_responseValidator.Validate(e))
            {
                AnalyticUrlReceived(string.Empty, false);
                return;
            }
            DownloadSocialImage(e.Response.ImageUrl);
            AnalyticUrlReceived(e.Response.Url, true);
        }

        private void DownloadSocialImage(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The URL is stored before the download. After a failed download,
                    // SocialImageUrl therefore holds the new URL while SocialImageData keeps its
                    // earlier value, or null if it never had one.
                    SocialImageUrl = url;
                    SocialImageData = client.DownloadData(url);
                }
            }
            catch (Exception ex)
            {
                // Download errors are logged and swallowed, so the handler still raises
                // AnalyticUrlReceived with success.
                _logger.Report(ex, "Download social image");
            }
        }
    }
}
