/*
 * Builds the figures behind the statistics screens from stored transactions: pie breakdowns by
 * category or tag for one period, per-period column series, net income with a moving-average
 * forecast and its running net worth, and per-day reports. Period boundaries come from
 * GetAllPeriodsInfo, which walks budgeting periods from the later of the first transaction and the
 * configured period start until a period ends after the latest transaction. LoadStatistics calls a
 * per-period delegate over those periods and sorts each result into full or other periods. Account
 * filtering is read again on every query through AccountsToFilter, and the synchronous pie path
 * serializes on one static lock shared by all instances.
 */
namespace EvdeRen.Logic
{
    using global::Data.Statistics;
    using Evderen.Services.CommonLogic.Budgeting;
    using Evderen.Services.CommonLogic.Common;
    using Evderen.Services.CommonLogic.Enums;
    using EvdeRen.Data;
    using EvdeRen.Data.Common;
    using EvdeRen.Logic.ColumnStats;
    using EvdeRen.Logic.Services;
    using EvdeRen.Logic.Tags;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    [Obsolete]
    public partial class OldStatisticsService : IOldStatisticsService
    {
        /// <summary>
        /// Static, so every instance of the service shares this lock and pie computations made
        /// through GetPieStatisticSafeThread never overlap.
        /// </summary>
        private static readonly object _lockObject = new object();
        private readonly ILogger logger;
        /// <summary>
        /// Collaborators are resolved from the container by field initializers when the instance is
        /// created; only the logger arrives through the constructor.
        /// </summary>
        private IOldStatisticsManager _statisticsManager = IoCContainer.Container.Resolve<IOldStatisticsManager>();
        private IBudgetingPeriodService _budgetingPeriodsService = IoCContainer.Container.Resolve<IBudgetingPeriodService>();
        private ITransactionRepository transactionRepository = IoCContainer.Container.Resolve<ITransactionRepository>();
        private Categories.ICategoryService _categoryService = IoCContainer.Container.Resolve<Categories.ICategoryService>();
        private ITagService _tagService = IoCContainer.Container.Resolve<ITagService>();
        private ISettingsService settingsService = IoCContainer.Container.Resolve<ISettingsService>();
        private ICurrencyService _currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
        private global::Logic.Statistics.IColorGenerator _colorGenerator = IoCContainer.Container.Resolve<global::Logic.Statistics.IColorGenerator>();

        public OldStatisticsService(ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Picks the last day with operations, skipping today when it is that day, and records it
        /// as the day to report if it is not older than the last report and had a nonzero total.
        /// </summary>
        public void CreateDailyReport()
        {
            if (!settingsService.DailyReportsEnabled)
                return;
            var dateForDayBill = transactionRepository.LastOperationDay;
            // DateTime.MinValue from the repository is treated as having no operations at all, so
            // nothing is recorded.
            if (dateForDayBill == DateTime.MinValue)
            {
                return;
            }

            // When the last operation day is today, the entry at index 1 of LastSevenOperationDays
            // is used instead; with fewer than two entries there is no other day to report and the
            // method stops.
            if (dateForDayBill == DateTime.Now.Date)
            {
                var lastSevenDateTimes = transactionRepository.LastSevenOperationDays.ToList();
                if (lastSevenDateTimes.Count > 1)
                {
                    dateForDayBill = lastSevenDateTimes[1];
                }
                else
                {
                    return;
                }
            }
                
            // Only days on or after the last report time qualify; LastTimeDayReportShown is
            // compared with a date, so a day equal to that timestamp's midnight also qualifies.
            if (dateForDayBill >= settingsService.LastTimeDayReportShown)
            {
                // The day figures come from the service resolved from the container, not from this
                // instance, so whichever implementation is registered there decides the total.
                var day = IoCContainer.Container.Resolve<IOldStatisticsService>().GetDayStatistics(dateForDayBill);
                // TotalAmount is income plus negative expenses, so a day whose income and expenses
                // cancel out to zero leaves both settings unchanged.
                if (day.TotalAmount != 0)
                {
                    settingsService.DateForDayBill = dateForDayBill;
                    settingsService.LastTimeDayReportShown = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Returns null when no account filter is applied and otherwise the Uids of the selected
        /// accounts; this value is passed straight to the statistics manager as its account
        /// argument.
        /// </summary>
        protected IEnumerable<string> AccountsToFilter
        {
            get
            {
                IEnumerable<string> uids = null;
                if (IoCContainer.Container.Resolve<IAccountFilter>().IsAccountFilterApplied)
                {
                    // Select is deferred, so the Uids are enumerated from SelectedAccounts
                    // whenever the consumer iterates them, not here.
                    uids = IoCContainer.Container.Resolve<IAccountFilter>().SelectedAccounts.Select(c => c.Uid);
                }

                return uids;
            }
        }

        /// <summary>
        /// With a custom period enabled, the only interval offered is that custom range; otherwise
        /// one interval per budgeting period of the configured duration.
        /// </summary>
        public IEnumerable<DateInterval> GetAvailableIntervalsForExpenses()
        {
            if (IoCContainer.Container.Resolve<ITimePeriodFilter>().IsCustomPeriodEnabled)
            {
                return new List<DateInterval>
                {
                    GetCustomPeriodInterval()
                };
            }

            // useMonthPeriod false makes the periods follow settingsService.DurationOfPeriod
            // instead of default calendar months.
            return GetAllPeriodsInfo(useMonthPeriod: false).Select(pi => pi.DateInterval);
        }

        /// <summary>
        /// Builds exactly the same intervals as GetAvailableIntervalsForExpenses.
        /// </summary>
        public IEnumerable<DateInterval> GetAvailableIntervalsForIncome()
        {
            if (IoCContainer.Container.Resolve<ITimePeriodFilter>().IsCustomPeriodEnabled)
            {
                return new List<DateInterval>
                {
                    GetCustomPeriodInterval()
                };
            }

            return GetAllPeriodsInfo(useMonthPeriod: false).Select(pi => pi.DateInterval);
        }

        /// <summary>
        /// Both custom bounds are marked inclusive, so a range set to the 1st and the 10th covers
        /// all ten days.
        /// </summary>
        private static DateInterval GetCustomPeriodInterval()
        {
            return DateInterval.Create(
                        IoCContainer.Container.Resolve<ITimePeriodFilter>().CustomPeriodStartDateInclusive,
                        isStartDateInclude: true,
                        endDate: IoCContainer.Container.Resolve<ITimePeriodFilter>().CustomPeriodEndDateInclusive,
                        isEndDateInclude: true);
        }

        /// <summary>
        /// Runs the locked computation on the thread pool, so concurrent callers still wait for
        /// each other on _lockObject.
        /// </summary>
        public Task<IList<CategoryPeriodStatistics>> GetPieStatisticAsync(DateInterval? dateInterval, StatisticType type)
        {
            return Task.Run(() =>
            {
                var result = GetPieStatisticSafeThread(dateInterval, type);
                return result;
            });
        }

        public IList<CategoryPeriodStatistics> GetPieStatisticSafeThread(DateInterval? dateInterval, StatisticType type)
        {
            lock (_lockObject)
                return GetPieStatistic(dateInterval, type);
        }

        /// <summary>
        /// A missing interval yields an empty list without touching the statistics manager.
        /// </summary>
        public IList<CategoryPeriodStatistics> GetPieStatistic(DateInterval? dateInterval, StatisticType type)
        {
            if (!dateInterval.HasValue)
                return new List<CategoryPeriodStatistics>();

            // The total for percentages is the income or expense total of the whole interval under
            // the current account filter, taken separately from the per-category rows.
            var totalAmount = GetSpendingsAmount(dateInterval.Value, type);
            var periodStatisticForCategories = _statisticsManager.GetPeriodStatistics(dateInterval.Value, type, AccountsToFilter);  
            // The per-category rows and the total are shaped into category or tag slices according
            // to the statistic type.
            var result = PrepareFullPieStatistics(periodStatisticForCategories, type, totalAmount);     
            return result;
        }

        /// <summary>
        /// The category service is queried only when at least one account has transactions;
        /// otherwise an empty list is returned.
        /// </summary>
        public IEnumerable<Category> GetEnabledAccountsForPieStatisticFilter()
        {
            IEnumerable<Category> accounts = new List<Category>();
            var accountUids = _statisticsManager.GetAccountsUidsWithTransactions().ToList();
            if (accountUids.Any())
                accounts = _categoryService.Get(accountUids);
            return accounts;
        }

        /// <summary>
        /// The token is checked only after the statistics are computed, so cancellation discards a
        /// finished result by throwing TaskCanceledException rather than stopping the work.
        /// </summary>
        public Task<ExpensesStatistics> GetCategoryStatisticsAsync(string incomeUid, StatisticType type, CancellationToken token)
        {
            return Task.Run(() =>
            {
                var result = GetCategoryStatistics(incomeUid, type);
                if (token.IsCancellationRequested)
                    throw new TaskCanceledException();
                return result;
            });
        }

        /// <summary>
        /// Chooses the manager query that fits the pie type and runs it for every month-length
        /// period, empty periods included, returning full and non-full periods together.
        /// </summary>
        public ExpensesStatistics GetCategoryStatistics(string categoryUid, StatisticType type)
        {
            // categoryUid is captured by every lambda below and is handled as a category Uid or a
            // tag identifier depending on the chosen query.
            GetStatisticsForPeriodDelegate<OneValueStatistics> getStatisticsDelegate;
            switch (type)
            {
                case StatisticType.PieCategoryExpenses:
                    getStatisticsDelegate = dateInterval => _statisticsManager.GetExpenseStatistics(categoryUid, dateInterval);
                    break;
                case StatisticType.PieTagExpenses:
                    getStatisticsDelegate = dateInterval => _statisticsManager.GetTagExpenseStatistics(categoryUid, dateInterval);
                    break;
                case StatisticType.PieCategoryIncome:
                    getStatisticsDelegate = dateInterval => _statisticsManager.GetIncomeStatistics(categoryUid, dateInterval);
                    break;
                case StatisticType.PieTagIncome:
                    getStatisticsDelegate = dateInterval => _statisticsManager.GetTagIncomeStatistics(categoryUid, dateInterval);
                    break;                    
                default:
                    {
                        getStatisticsDelegate = null;
                    }
                    break;
            }

            var columnStats = LoadStatistics(getStatisticsDelegate, useMonthPeriod: true, loadEmptyValues: true);
            return new ExpensesStatistics
                        {
                            Values = columnStats.GetAll().ToList()
                        };
        }

        /// <summary>
        /// Passes null as the account argument, so unlike GetSpendingsAmount these series do not
        /// apply AccountsToFilter.
        /// </summary>
        public ExpensesStatistics GetAllExpensesStatistics()
        {
            var data = LoadStatistics(di => _statisticsManager.GetAllExpensesStatistics(di, null), useMonthPeriod: true, loadEmptyValues: true);

            return new ExpensesStatistics
            {
                Values = data.GetAll().ToList()
            };
        }

        public ExpensesStatistics GetAllIncomesStatistics()
        {
            var data = LoadStatistics(di => _statisticsManager.GetAllIncomesStatistics(di, null), useMonthPeriod: true, loadEmptyValues: true);

            return new ExpensesStatistics
            {
                Values = data.GetAll().ToList()
            };
        }

        public Task<decimal> GetSpendingsAmountAsync(DateInterval interval, StatisticType type)
        {
            return Task.Run(() =>
            {
                var result = GetSpendingsAmount(interval, type);
                return result;
            });
        }

        /// <summary>
        /// Tag and category pies share one total: both expense types map to all expenses and both
        /// income types to all incomes, under the current account filter; any other type gives 0.
        /// </summary>
        public decimal GetSpendingsAmount(DateInterval interval, StatisticType type)
        {
            switch (type)
            {
                case StatisticType.PieCategoryExpenses:
                case StatisticType.PieTagExpenses:
                    return _statisticsManager.GetAllExpensesStatistics(interval, AccountsToFilter).Value;
                case StatisticType.PieCategoryIncome:
                case StatisticType.PieTagIncome:
                    return _statisticsManager.GetAllIncomesStatistics(interval, AccountsToFilter).Value;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Lists every forecast length regardless of how much history exists, unlike
        /// GetAvailableForecastBasis.
        /// </summary>
        public List<ForecastLength> GetAvailableForecastLengths()
        {
            var result = new List<ForecastLength>();
            result.Add(ForecastLength.Month1);
            result.Add(ForecastLength.Month3);
            result.Add(ForecastLength.Month6);
            result.Add(ForecastLength.Month12);
            result.Add(ForecastLength.Month18);
            result.Add(ForecastLength.Month24);
            result.Add(ForecastLength.Month36);
            return result;
        }

        /// <summary>
        /// Offers only bases that fit into the number of complete past month periods; with 7 such
        /// periods it returns Month1, Month3 and Month6, and with none an empty list.
        /// </summary>
        public List<ForecastLength> GetAvailableForecastBasis()
        {
            var periodsInfos = GetAllPeriodsInfo(useMonthPeriod: true);
            var periodsCount = periodsInfos.Where(pi => pi.NetStatType == ColumnStatPeriodType.PastFull).Count();

            if (periodsCount == 0)
                return new List<ForecastLength>();

            var result = new List<ForecastLength>();
            result.Add(ForecastLength.Month1);
            if (periodsCount >= 3)
                result.Add(ForecastLength.Month3);
            if (periodsCount >= 6)
                result.Add(ForecastLength.Month6);
            if (periodsCount >= 12)
                result.Add(ForecastLength.Month12);
            if (periodsCount >= 18)
                result.Add(ForecastLength.Month18);
            if (periodsCount >= 24)
                result.Add(ForecastLength.Month24);
            if (periodsCount >= 36)
                result.Add(ForecastLength.Month36);
            return result;
        }

        /// <summary>
        /// Turns the monthly net income series, forecast included, into a running total by adding
        /// each value to the one before; net incomes 100, -30 and 50 become 100, 70 and 120.
        /// </summary>
        public ExpensesStatistics GetNetWorthStatistics(ForecastLength forecastBasis, ForecastLength forecastLength)
        {
            var netIncomeStats = GetNetIncomeStatistics(forecastBasis, forecastLength);
            var netWorthStats = new ExpensesStatistics();
            // Sorting by PeriodStartDate comes first so the sum accumulates in time order.
            netWorthStats.Values = netIncomeStats.Values.OrderBy(s => s.PeriodStartDate).ToList();

            for(var i = 1; i < netWorthStats.Values.Count; i++)
            {
                // Values are changed in place on the items returned by GetNetIncomeStatistics,
                // which builds new items on each call.
                netWorthStats.Values[i].Value += netWorthStats.Values[i-1].Value;
            }

            return netWorthStats;
        }

        /// <summary>
        /// Builds the list of selectable series for the accumulation charts; for any type not
        /// handled below the list is empty.
        /// </summary>
        public IList<HistoryStatisticItem> CategoriesToDisplayInHistoryStatistic(StatisticType type)
        {
            var items = new List<HistoryStatisticItem>();
            switch (type)
            {
                case StatisticType.AccumulationIncome:
                    {
                        var incomes = _categoryService.Get(CategoryType.Income);
                        incomes.ForEach(income => items.Add(new HistoryStatisticItem(income.Uid, income.Name)));
                    }
                    break;
                case StatisticType.AccumulationTagIncome:
                    {
                        var tags = _tagService.GetAllNames();
                        // Tags are identified by their name, which is used as both the key and the
                        // label.
                        tags.ForEach(tag => items.Add(new HistoryStatisticItem(tag, tag)));
                    }
                    break;
                case StatisticType.AccumulationExpense:
                    {
                        var expenses = _categoryService.Get(CategoryType.Expense);
                        var goals = _categoryService.Get(CategoryType.Goal).Where(goal => goal.GoalClosed);
                        // Closed goals are listed together with expense categories; Union also
                        // removes any category that would appear twice.
                        expenses = expenses.Union(goals).ToList();
                        
                        expenses.ForEach(expense => items.Add(new HistoryStatisticItem(expense.Uid, expense.Name)));
                    }
                    break;
                case StatisticType.AccumulationTagExpense:
                    {                        
                        var tags = _tagService.GetAllNames();
                        tags.ForEach(tag => items.Add(new HistoryStatisticItem(tag, tag)));
                    }
                    break;
            }
            return items;
        }
    
        /// <summary>
        /// Names a pie period from its start date: "MMMM yyyy" for a monthly period starting on the
        /// 1st, a "month year - month year" pair for first-and-fifteenth periods starting on the
        /// 1st, the year alone for an annual period starting on a recognised year start, and
        /// otherwise "short date - short date".
        /// </summary>
        public string GetPeriodNameForPieStatistics(DateInterval interval)
        {
            var start = interval.StartDateInclude;
            var end = interval.EndDateInclude;
            var currentCulture = Text.CurrentCultureInfo;
            string periodName;
            if (settingsService.DurationOfPeriod == DurationOfPeriod.Monthly 
                && start.Day == 1)
            {
                const string format = "MMMM yyyy";
                periodName = start.ToString(format, currentCulture);
            }
            else if (settingsService.DurationOfPeriod == DurationOfPeriod.FirstAndFifteenth
                && start.Day == 1)
            {
                const string format = "MMMM yyyy";
                periodName = string.Format("{0} - {1}", start.ToString(format, currentCulture), end.ToString(format, currentCulture));
            }
            else if (settingsService.DurationOfPeriod == DurationOfPeriod.Annual 
                && IsFirstDayOfYear(start))
            {
                periodName = start.ToString("yyyy", currentCulture);
            }
            else
            {
                periodName = string.Format("{0} - {1}", start.ToShortDateStringCultured(), end.ToShortDateStringCultured());
            }
            return periodName;
        }

        /// <summary>
        /// Accepts both January 1 and April 1 as the start of an annual period.
        /// </summary>
        private static bool IsFirstDayOfYear(DateTime date)
        {
            return (date.Day == 1 && date.Month == 1) || (date.Day == 1 && date.Month == 4);
        }
        #region Private methods

        /// <summary>
        /// Starts at the later of the earliest transaction date and PeriodStartsAt, converts that
        /// to a period number, then creates consecutive periods until one ends after the latest
        /// transaction, so at least one period is always returned.
        /// </summary>
        private List<ColumnStatPeriodInfo> GetAllPeriodsInfo(bool useMonthPeriod)
        {
            var result = new List<ColumnStatPeriodInfo>();
            var earliestTransactionDate = transactionRepository.GetEarliestTransactionDate();
            var periodsStartDate = earliestTransactionDate > settingsService.PeriodStartsAt ? earliestTransactionDate : settingsService.PeriodStartsAt;
            
            // Month mode uses the default monthly period start, while the other mode uses the
            // configured duration and PeriodStartsAt.
            var periodNumber = useMonthPeriod 
                                    ? _budgetingPeriodsService.GetDefaultMonthPeriodNumber(periodsStartDate, settingsService.GetDefaultPeriodStartsAt()) 
                                    : _budgetingPeriodsService.GetPeriodNumber(periodsStartDate, settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);

            var latestTransactionDate = transactionRepository.GetLatestTransactionDate();

            while (true)
            {
                var periodInfo = new ColumnStatPeriodInfo();

                if (useMonthPeriod)
                {
                    periodInfo.DateInterval = _budgetingPeriodsService.CreateDefaultMonthBudgetingDateInterval(periodNumber, settingsService.GetDefaultPeriodStartsAt() );
                    periodInfo.NetStatType = GetColumnStatPeriodType(periodInfo.DateInterval, periodsStartDate);
                    result.Add(periodInfo);
                }
                else
                {
                    periodInfo.DateInterval = _budgetingPeriodsService.CreateBudgetingDateInterval(periodNumber, settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);
                    periodInfo.NetStatType = GetColumnStatPeriodType(periodInfo.DateInterval, periodsStartDate);
                    result.Add(periodInfo);
                }

                // EndDateExclude is the first moment after the period; once the latest transaction
                // falls before it, this period is the last one needed.
                if (latestTransactionDate < periodInfo.DateInterval.EndDateExclude)
                    return result;

                periodNumber++;
            }
        }

        /// <summary>
        /// A period counts as PastFull only if it starts on or after the given start date and ends
        /// before today; the partly covered first period and the current period both get
        /// PastFirstNonFull.
        /// </summary>
        private ColumnStatPeriodType GetColumnStatPeriodType(DateInterval dateInterval, DateTime earliestTransactionDate)
        {
            var currentDate = DateTime.Now.Date;

                // Period is full
            if (earliestTransactionDate <= dateInterval.StartDateInclude
                && dateInterval.EndDateInclude < currentDate)
            {
                return ColumnStatPeriodType.PastFull;
            }
            else
            {
                return ColumnStatPeriodType.PastFirstNonFull;
            }
            
        }

        private delegate TStatistics GetStatisticsForPeriodDelegate<out TStatistics>(DateInterval dateInterval) where TStatistics : IDateStatistics;

        /// <summary>
        /// Calls getStats once per period and stamps each result with its period start; results
        /// from non-full periods go to OtherStats and those from full periods to FullStats.
        /// </summary>
        private ColumnStatistics<TStatistics> LoadStatistics<TStatistics>(
                                                        GetStatisticsForPeriodDelegate<TStatistics> getStats,
                                                        bool useMonthPeriod,
                                                        bool loadEmptyValues) where TStatistics : IDateStatistics
        {
            var columnStats = new ColumnStatistics<TStatistics>();
            var periodsInfos = GetAllPeriodsInfo(useMonthPeriod);

            for (var i = 0; i < periodsInfos.Count; i++)
            {
                var dayStats = getStats(periodsInfos[i].DateInterval);
                // With loadEmptyValues false, periods with no data are dropped before they are
                // stamped or stored; every caller here passes true.
                if (!loadEmptyValues && dayStats.IsEmpty)
                {
                    continue;
                }
                dayStats.PeriodStartDate = periodsInfos[i].DateInterval.StartDateInclude;

                if (periodsInfos[i].NetStatType == ColumnStatPeriodType.PastFirstNonFull)
                {
                    columnStats.OtherStats.Add(dayStats);
                }
                else if (periodsInfos[i].NetStatType == ColumnStatPeriodType.PastFull)
                {
                    columnStats.FullStats.Add(dayStats);
                }
            }
            return columnStats;
        }

        /// <summary>
        /// Each month's value is the absolute income total minus the absolute expense total under
        /// the account filter, so income 1000 and expenses -750 give 250; the sorted history is
        /// then followed by the forecast items.
        /// </summary>
        public ExpensesStatistics GetNetIncomeStatistics(ForecastLength forecastBasis, ForecastLength forecastLength)
        {
            var columnStats = LoadStatistics(
                di => new OneValueStatistics
                {
                    Value = Math.Abs(_statisticsManager.GetAllIncomesStatistics(di, AccountsToFilter).Value)
                        - Math.Abs(_statisticsManager.GetAllExpensesStatistics(di, AccountsToFilter).Value)
                },
                useMonthPeriod: true,
                loadEmptyValues: true);
            var past = columnStats.GetAll().OrderBy(s => s.PeriodStartDate).ToList();

            return new ExpensesStatistics
            {
                Values = past.Concat(GetNetIncomeForecast(past, forecastBasis, forecastLength)).ToList()
            };
        }

        private delegate decimal GetValueDelegate<in TStatistics>(TStatistics statItem);
        
        /// <summary>
        /// Forecasts forecastLength months where each new value is the mean of the last months of
        /// forecastBasis, earlier forecast values included, and returns only the new items.
        /// </summary>
        private IList<OneValueStatistics> GetNetIncomeForecast(IList<OneValueStatistics> stats, ForecastLength forecastBasis, ForecastLength forecastLength)
        {
            var pastStatsRange = ForecastLengthHelper.ToMonths(forecastBasis);
            var forecastRange = ForecastLengthHelper.ToMonths(forecastLength);
            // A basis longer than the available history, or below one month, is logged and
            // produces no forecast, leaving GetNetIncomeStatistics with past values only.
            if (pastStatsRange > stats.Count || pastStatsRange < 1)
            {
                logger.Report(new ArgumentException("pastStatsCount"), "pastStatsCount");
                return new List<OneValueStatistics>();
            }

            var forecast = new List<OneValueStatistics>(stats);
            for(var rangeLeft = forecastRange; rangeLeft > 0; rangeLeft--)
            {
                var pastValue = 0m;
                // Sums the last pastStatsRange items: with 4 items and a range of 3, i runs 3, 2
                // and 1.
                for(var i = forecast.Count - 1; i > forecast.Count - pastStatsRange - 1; i--)
                {
                    pastValue += forecast[i].Value;
                }
                // Values 10, 20, 30 and 40 with a range of 3 give (20 + 30 + 40) / 3 = 30 as the
                // next value, and the following one averages 30, 40 and 30.
                pastValue /= pastStatsRange;
                var forecastStatistics = new OneValueStatistics
                                            {
                                                PeriodStartDate = _budgetingPeriodsService.GetPeriodEndDateExcludeForecast(forecast[forecast.Count-1].PeriodStartDate, settingsService.GetDefaultPeriodStartsAt()),
                                                Value = pastValue
                                            };
                
                forecast.Add(forecastStatistics);    
            }
            // Skip drops the copied history so only forecast items are returned.
            return forecast.Skip(stats.Count).ToList();
        }

        #endregion
        /// <summary>
        /// Category pie types group the rows by category, tag pie types by tag; any other type
        /// gives an empty list.
        /// </summary>
        private IList<CategoryPeriodStatistics> PrepareFullPieStatistics(IList<InternalSubcategoryPeriodStatistics> periodStatisticForCategories, StatisticType type, decimal totalAmount)
        {
            switch (type)
            {
                case StatisticType.PieCategoryExpenses:
                case StatisticType.PieCategoryIncome:
                return PrepareFullPieStatisticsForCategories(periodStatisticForCategories, totalAmount);
                case StatisticType.PieTagExpenses:
                case StatisticType.PieTagIncome:
                return PrepareFullPieStatisticsForTags(periodStatisticForCategories, totalAmount);
            }

            return new List<CategoryPeriodStatistics>();
        }

        /// <summary>
        /// Each category becomes one slice sized by its largest row, and its remaining rows become
        /// sub-slices; with rows A: 100, 60, 40 and B: 50, the slices are A 100 and B 50 over a bar
        /// height of 150, so A's PercentForPie is 100 / 150.
        /// </summary>
        private List<CategoryPeriodStatistics> PrepareFullPieStatisticsForCategories(IList<InternalSubcategoryPeriodStatistics> periodStatisticForCategories, decimal totalAmount)
        {
            var categoryStats = new List<CategoryPeriodStatistics>();

            // Groups are ordered by their largest amount, descending, which also fixes the colour
            // index each category slice gets.
            var grouppedByCategoryAndOrderedByMaxStatAmount =
                    from s in periodStatisticForCategories
                    group s by s.CategoryUid into g
                    orderby g.Max(s => s.Amount) descending
                    select g;

            // The pie base is the sum of each category's largest row, not of all rows, so pie
            // shares add up to 1 across categories.
            var periodBarHeightForPie = grouppedByCategoryAndOrderedByMaxStatAmount.Sum(g => g.Max(s => s.Amount));

            var categCount = 0;
            foreach (var group in grouppedByCategoryAndOrderedByMaxStatAmount)
            {
                // giving UI max statistical entry for category
                var firstStatisticsWithMaxAmount = group.FirstOrDefault(stat => stat.Amount == group.Max(s => s.Amount));
                // The remaining rows become sub-slices.
                var restStatisticsGrouppedBySubcategory = group.Except(new[] { firstStatisticsWithMaxAmount });

                var categoryUid = firstStatisticsWithMaxAmount.CategoryUid;
                var category = _categoryService.Get(categoryUid);
                var categoryStat = new CategoryPeriodStatistics();
                categoryStat.Uid = category.Uid;
                categoryStat.Name = category.Name;
                categoryStat.Amount = firstStatisticsWithMaxAmount.Amount;
                categoryStat.AmountDescription = _currencyService.FormatMoney(categoryStat.Amount);
                categoryStat.PercentForPie = periodBarHeightForPie == 0 ? 1 : categoryStat.Amount / periodBarHeightForPie;
                // Percent compares the slice with the whole period total; a zero divisor here and
                // below yields 1 instead of a division.
                categoryStat.Percent = totalAmount == 0 ? 1 : categoryStat.Amount / totalAmount;
                categoryStat.Color = _colorGenerator.ColorFromIndex(categCount);
                categoryStats.Add(categoryStat);
                categCount++;

                // Sub-slice pie shares are measured against the sum of the other rows in the same
                // category, so A's rows 60 and 40 give 0.6 and 0.4.
                var restStatisticsAmount = restStatisticsGrouppedBySubcategory.Sum(s => s.Amount);

                //generating subcategories
                var subcatCount = 0;
                foreach (var stat in restStatisticsGrouppedBySubcategory.OrderByDescending(s => s.Amount))
                {
                    category = _categoryService.Get(stat.CategoryUid);
                    var tag = _tagService.Get(stat.TagUid);

                    var subcategoryStatistics = new CategoryPeriodStatistics();
                    subcategoryStatistics.Uid = category.Uid;
                    // A row with no matching tag is labelled with the localized "without tags"
                    // text.
                    subcategoryStatistics.Name = tag == null ? Text.Current.WithoutTags : tag.Name;
                    subcategoryStatistics.Amount = stat.Amount;
                    subcategoryStatistics.AmountDescription = _currencyService.FormatMoney(subcategoryStatistics.Amount);
                    subcategoryStatistics.PercentForPie = periodBarHeightForPie == 0 ? 1 : subcategoryStatistics.Amount / restStatisticsAmount;
                    // Percent for a sub-slice is relative to the category's largest row, so with
                    // 100 as largest the 60 row gives 0.6.
                    subcategoryStatistics.Percent = totalAmount == 0 ? 1 : subcategoryStatistics.Amount / firstStatisticsWithMaxAmount.Amount;
                    // Sub-slice colours restart at index 0 for every category.
                    subcategoryStatistics.Color = _colorGenerator.ColorFromIndex(subcatCount);
                    categoryStat.SubStatistics.Add(subcategoryStatistics);
                    subcatCount++;
                }
            }

            return categoryStats;
        }

        /// <summary>
        /// Builds one slice per tag name, merging rows of the same tag across categories, and a
        /// final slice for rows without a tag; with tag x at 30 and 20 and untagged rows at 50, the
        /// base is 100 and x and the untagged slice each get 0.5.
        /// </summary>
        private List<CategoryPeriodStatistics> PrepareFullPieStatisticsForTags(IList<InternalSubcategoryPeriodStatistics> periodStatisticForCategories, decimal totalAmount)
        {
            var tagStats = new List<CategoryPeriodStatistics>();

            var withoutTagStats =
                from s in periodStatisticForCategories
                where string.IsNullOrEmpty(s.TagUid)
                select s;

            var statsWithTagStats =
                from s in periodStatisticForCategories
                where !string.IsNullOrEmpty(s.TagUid)
                select s;

            var periodBarHeightForAbsolute = withoutTagStats.Sum(s => s.Amount);
            // The pie base covers tagged and untagged rows alike, so all slices together give 1.
            var periodBarHeightForPie = statsWithTagStats.Sum(s => s.Amount) + periodBarHeightForAbsolute;

            var tagCount = 0;
            foreach (var stat in statsWithTagStats.OrderByDescending(s => s.Amount))
            {
                var tag = _tagService.Get(stat.TagUid);
                // Slices are matched by tag name, not Uid, so tags with equal names share one
                // slice.
                var existingTagStat = tagStats.FirstOrDefault(s => s.Name == tag.Name);
                if (existingTagStat != null)
                {
                    // A merged row adds its amount and recomputes both shares; the slice keeps the
                    // Uid and colour of the first row that created it.
                    existingTagStat.Amount += stat.Amount;
                    existingTagStat.AmountDescription = _currencyService.FormatMoney(existingTagStat.Amount);
                    existingTagStat.PercentForPie = periodBarHeightForPie == 0 ? 1 : existingTagStat.Amount / periodBarHeightForPie;
                    existingTagStat.Percent = totalAmount == 0 ? 1 : existingTagStat.Amount / totalAmount;
                }
                else
                {

                    var tagStatistics = new CategoryPeriodStatistics();
                    // The slice Uid holds the category Uid of the largest row for that tag.
                    tagStatistics.Uid = stat.CategoryUid;
                    tagStatistics.Name = tag.Name;
                    tagStatistics.Amount = stat.Amount;
                    tagStatistics.AmountDescription = _currencyService.FormatMoney(tagStatistics.Amount);
                    tagStatistics.PercentForPie = periodBarHeightForPie == 0 ? 1 : tagStatistics.Amount / periodBarHeightForPie;
                    tagStatistics.Percent = totalAmount == 0 ? 1 : tagStatistics.Amount / totalAmount;
                    tagStatistics.Color = _colorGenerator.ColorFromIndex(tagCount);
                    tagCount++;
                    tagStats.Add(tagStatistics);
                }
            }

            // The untagged slice is added last with an empty Uid and only when untagged rows sum
            // to more than zero.
            if (periodBarHeightForAbsolute > 0)
            {
                var tagStatistics = new CategoryPeriodStatistics();
                tagStatistics.Uid = string.Empty;
                tagStatistics.Name = Text.Current.WithoutTags;
                tagStatistics.Amount = periodBarHeightForAbsolute;
                tagStatistics.AmountDescription = _currencyService.FormatMoney(tagStatistics.Amount);
                tagStatistics.PercentForPie = periodBarHeightForPie == 0 ? 1 : tagStatistics.Amount / periodBarHeightForPie;
                tagStatistics.Percent = totalAmount == 0 ? 1 : tagStatistics.Amount / totalAmount;
                tagStatistics.Color = _colorGenerator.ColorFromIndex(tagCount);
                tagStats.Add(tagStatistics);

            }
            
            return tagStats;
        }
        
        /// <summary>
        /// Cuts the returned timestamps to calendar days and removes repeated days; null or empty
        /// input from the manager gives an empty list.
        /// </summary>
        public IEnumerable<DateTime> GetDatesForDailyStatistcs(IEnumerable<string> categoryUids, DateInterval period)
        {
            IEnumerable<DateTime> datesCollection = new List<DateTime>();
            var dates = _statisticsManager.GetDatesForDailyStatistcs(categoryUids, period);

            if (dates != null && dates.Any())
            {
                datesCollection = dates.Select(date => date.Date.Date).Distinct(new DateComparer());
            }

            return datesCollection;
        }

        /// <summary>
        /// Rows come ordered by amount ascending, so expenses come first with the largest expense
        /// at the head, and incomes follow.
        /// </summary>
        public IEnumerable<CategoryDailyStatistics> GetDailyStatisticsValues(IEnumerable<string> categoryUids, DateTime date)
        {
            var result = new List<CategoryDailyStatistics>();
            var statistics = _statisticsManager.GetDailyStatisticsAmount(categoryUids, date.Date)
                                                .OrderBy(s => s.Amount);

            var expenseAmountSum = statistics.Where(s => s.Amount < 0).Sum(s => s.Amount);
            // The expense sum is negative, so an expense of -30 out of -100 gets Percent 0.3 and
            // an income of 50 gets -0.5; with no expenses the divisor becomes int.MaxValue, so
            // every percent is almost zero.
            expenseAmountSum = expenseAmountSum == 0 ? int.MaxValue : expenseAmountSum;

            var colorIndex = 0;

            foreach (var s in statistics)
            {
                var stat = new CategoryDailyStatistics();
                var category = _categoryService.Get(s.CategoryUid);
                
                // Positive amounts are shown with a sign, while zero and negative amounts are
                // shown as their magnitude.
                var formattedAmount = s.Amount > 0 ? _currencyService.FormatMoneyWithSign(s.Amount) : _currencyService.FormatMoney(-s.Amount);
                stat.FormattedAmount = formattedAmount;
                stat.Amount = s.Amount;
                stat.CategoryUid = s.CategoryUid;
                stat.CategoryName = category.Name;
                stat.Percent = s.Amount/expenseAmountSum;
                // Only expenses take palette colours, in order of appearance; every other row is
                // gray.
                stat.Color = stat.Amount < 0 ? _colorGenerator.ColorFromIndex(colorIndex++) : _colorGenerator.Gray;
                result.Add(stat);
            }
                
            return result;
        }

        /// <summary>
        /// Returns all days for which exist any opeartions
        /// </summary>
        /// <returns></returns>
        public IList<DateTime> GetAvailableDatesForDailyBills()
        {
            // Days before the later of the first transaction date and PeriodStartsAt are left out,
            // and the rest are deduplicated by calendar day.
            var startDate = transactionRepository.GetEarliestTransactionDate();
            var periodsStartDate = startDate > settingsService.PeriodStartsAt ? startDate : settingsService.PeriodStartsAt; 
            var days =
                transactionRepository
                    .AllOperationDays
                    .Where(date => date >= periodsStartDate)
                    .Distinct(new DateComparer()).ToList();
            return days;
        }

        

        /// <summary>
        /// Totals the day's rows into income (positive) and expense (zero or negative), and builds
        /// a tree of entries where subcategory rows roll up into their parent category's entry.
        /// </summary>
        public DayStatistics GetDayStatistics(DateTime date)
        {
            var dailyStatsAmounts = _statisticsManager.GetDailyStatisticsAmount(null, date.Date);

            var dayStat = new DayStatistics();

            foreach (var stat in dailyStatsAmounts)
            {
                if (stat.Amount > 0)
                {
                    dayStat.IncomeAmount += stat.Amount;
                }
                else
                {
                    dayStat.ExpenseAmount += stat.Amount;
                }
                var category = _categoryService.Get(stat.CategoryUid);
                // Only one level is looked up: a category's direct parent when it has a ParentUid,
                // otherwise the category itself is top level.
                var parentCategory = string.IsNullOrEmpty(category.ParentUid) ? null : _categoryService.Get(category.ParentUid);
                // A top-level row adds its amount to its own entry; a subcategory row creates or
                // finds the parent entry with 0 so the amount is added once, through the
                // subcategory entry.
                var parentStat = AddParentDayStatisticsEntryIfNeeded(dayStat,
                                                                     parentCategory ?? category, // node should not be ne, i.e. one of this has value!
                                                                     parentCategory == null ? stat.Amount : 0);

                if (parentCategory != null)
                {
                    AddSubcategoryDayStatisticsEntry(parentStat, category, stat.Amount);
                }
            }
            // Expenses are negative, so income 200 and expenses -150 give a total of 50.
            dayStat.TotalAmount = dayStat.IncomeAmount + dayStat.ExpenseAmount;
            return dayStat;
        }

        /// <summary>
        /// Adds the amount to an existing entry for this category Uid or appends a new entry,
        /// returning the entry either way so subcategories can be attached to it.
        /// </summary>
        private DayStatisticsEntry AddParentDayStatisticsEntryIfNeeded(DayStatistics dayStat, Category category, decimal amount)
        {
            var parentCategoryIndex = IndexOfParentDayStatEntry(dayStat, category.Uid);

            if (parentCategoryIndex > -1)
            {
                var entry = dayStat.Stats[parentCategoryIndex];
                entry.Amount += amount;
                return entry;
            }

            var newEntry = new DayStatisticsEntry
                               {
                                   CategoryUid = category.Uid, 
                                   CategoryName = category.Name, 
                                   Amount = amount
                               };

            dayStat.Stats.Add(newEntry);
            return newEntry;
        }

        /// <summary>
        /// A sub-entry is appended for every row, so two rows for the same subcategory give two
        /// sub-entries; the parent amount grows by the same amount, so Groceries -20 and Cafe -10
        /// give a Food entry of -30.
        /// </summary>
        private void AddSubcategoryDayStatisticsEntry(DayStatisticsEntry parentEntry, Category subcategory, decimal amount)
        {
            var subEntry = new DayStatisticsEntry {CategoryUid = subcategory.Uid, CategoryName = subcategory.Name, Amount = amount};
            parentEntry.Subcategories.Add(subEntry);
            parentEntry.Amount += amount; // amount = amount + 0(parent amount)
        }

        /// <summary>
        /// Returns the position of the first entry for that Uid, or -1 when none exists.
        /// </summary>
        private int IndexOfParentDayStatEntry(DayStatistics dayStat, string parentUid)
        {
            var foundEntry =
                dayStat.Stats.FirstOrDefault(s => s.CategoryUid == parentUid);

            return foundEntry != null ? dayStat.Stats.IndexOf(foundEntry) : -1;
        }

        // compares date without time
        class DateComparer : IEqualityComparer<DateTime>
        {
            /// <summary>
            /// Two timestamps on the same calendar day count as equal whatever their time of day.
            /// </summary>
            public bool Equals(DateTime x, DateTime y)
            {
                return x.Date == y.Date;
            }

            public int GetHashCode(DateTime analytic)
            {
                if (System.Object.ReferenceEquals(analytic, null)) return 0;

                // Hashing the Date part keeps equal days in the same bucket, as Distinct requires
                // for Equals above.
                return analytic.Date.GetHashCode();
            }
        }
    }
}
