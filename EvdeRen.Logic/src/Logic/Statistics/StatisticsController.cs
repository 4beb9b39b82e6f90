/*
 * Builds statistic filters from the state held by the options and filter managers, loads
 * statistics for the selected statistic type through the statistics service, and raises events
 * that tell listeners to reload the statistics view or the transaction feed. The constructor
 * points both managers' reload callbacks at this controller's invoke methods, so a change a
 * manager reports comes out as StatisticsFilterChanged or FeedFilterChanged. A reload, sync or
 * async, first cancels the previous token source, then under a static lock stores the result in
 * CurrentStatistics and moves CurrentPeriod to the last period of the first statistic. Every
 * statistics filter starts from one shared builder that sets the interval, the period start and
 * the period duration, then adds category, account, goal and tag selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Tags;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Data.Statistics;
using System.Threading;
using System.Threading.Tasks;
using Services.CommonLogic.Common;

namespace Logic.Statistics
{
    public class StatisticsController : IStatisticsController
    {
        /// <summary>
        /// Both events start with an empty delegate, so raising them with no subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public event Action StatisticsFilterChanged = delegate { };
        public event Action FeedFilterChanged = delegate { };

        /// <summary>
        /// Stays null until the first reload assigns it.
        /// </summary>
        public IEnumerable<Statistic> CurrentStatistics { get; private set; }
        public StatisticOptionsManager Options { get; private set; }
        public IStatisticOptionsManager OptionsManager { get; private set; }
        public IStatisticFiltersManager FiltersManager { get; private set; }
        /// <summary>
        /// Written by SetLastPeriodAsCurrent after each reload that returns at least one statistic;
        /// the public setter lets callers move it between reloads.
        /// </summary>
        public DateInterval CurrentPeriod { get; set; }

        public bool TagStatisticAvailable
        {
            get
            {
                // True only when the statistic type is neither ExpensesAndIncomes nor Accounts,
                // and at least one category is selected or the license manager reports no license.
                return OptionsManager.StatisticType != StatisticType.ExpensesAndIncomes && OptionsManager.StatisticType != StatisticType.Accounts &&
                    (FiltersManager.CategoryUIds.Any() || !licenseManager.HasLicense);
            }
        }

        public DurationOfPeriod DurationOfPeriod
        {
            get
            {
                // Each "this ..." period type maps to its own duration; This7Days gives Week while
                // ThisWeek gives ExactWeek.
                switch (OptionsManager.StatisticPeriodType)
                {

                    case StatisticPeriodType.This7Days: 
                        return DurationOfPeriod.Week;
                    case StatisticPeriodType.ThisWeek: 
                        return DurationOfPeriod.ExactWeek;
                    case StatisticPeriodType.ThisMonth: 
                        return DurationOfPeriod.ExactMonth;
                    case StatisticPeriodType.ThisQuarter: 
                        return DurationOfPeriod.ExactQuater;
                    case StatisticPeriodType.ThisYear: 
                        return DurationOfPeriod.ExactYear;
                }

                // Every other period type uses the duration stored in settings.
                return settingsService.DurationOfPeriod;
            }
        }

        private readonly IStatisticsService statisticsService;
        private readonly ISettingsService settingsService;
        private readonly ICategoryService categoryService;
        private readonly ITagService tagService;
        private readonly IDateTimeService dateTimeService;
        private readonly ILicenseManager licenseManager;
        private CancellationTokenSource cancelationTokenSource;
        private readonly ITransactionService transactionService;

        public StatisticsController(IStatisticsService statisticsService, ISettingsService settingsService, ICategoryService categoryService,
            ITagService tagService, IStatisticOptionsManager optionsManager, IStatisticFiltersManager filtersManager, IDateTimeService dateTimeService,
            ILicenseManager licenseManager, ITransactionService transactionService)
        {
            this.transactionService = transactionService;
            this.statisticsService = statisticsService;
            this.settingsService = settingsService;
            this.categoryService = categoryService;
            this.tagService = tagService;
            this.dateTimeService = dateTimeService;
            this.licenseManager = licenseManager;

            OptionsManager = optionsManager;
            FiltersManager = filtersManager;

            // The managers' callbacks are assigned rather than added to, so any earlier callback
            // on these properties is replaced by this controller's invoke methods.
            OptionsManager.ShouldReloadFeed = InvokeFeedFilterChanged;
            OptionsManager.ShouldReloadStatistics = InvokeStatisticsFilterChanged;
            FiltersManager.ShouldReloadFeed = InvokeFeedFilterChanged;
            FiltersManager.ShouldReloadStatistics = InvokeStatisticsFilterChanged;
        }

        /// <summary>
        /// Static, so reloads from every controller instance run one at a time, not just reloads on
        /// this instance.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Builds the filter for the current statistic type inside the lock, so the filter reflects
        /// the manager state at the moment the reload actually runs. An unlisted type throws
        /// NotSupportedException. The true result only becomes the value of the task returned by
        /// ReloadStatisticsAsync.
        /// </summary>
        private bool ReloadStatistics(CancellationToken token)
        {
            lock (lockObject)
            {
                switch (OptionsManager.StatisticType)
                {
                    case StatisticType.ExpensesAndIncomes:
                        CurrentStatistics = statisticsService.GetExpenseAndIncomeSumsStatistics(GetFilterForExpenseAndIncomeStatistics(), token);
                        break;

                    case StatisticType.NetIncome:

                        // Net income uses the same filter as ExpensesAndIncomes: accounts,
                        // incomes, expenses and selected tags.
                        CurrentStatistics = statisticsService.GetNetIncomeStatistics(GetFilterForExpenseAndIncomeStatistics(), token);
                        break;

                    case StatisticType.Expenses:
                        CurrentStatistics = statisticsService.GetExpensesStatistics(GetFilterForExpenseCategoryStatistics(), token);
                        break;

                    case StatisticType.ExpenseTags:
                        CurrentStatistics = statisticsService.GetExpenseTagsStatistics(GetFilterForExpenseTagStatistics(), token);
                        break;

                    case StatisticType.Incomes:
                        CurrentStatistics = statisticsService.GetIncomesStatistics(GetFilterForIncomeCategoryStatistics(), token);
                        break;

                    case StatisticType.IncomeTags:
                        CurrentStatistics = statisticsService.GetIncomeTagsStatistics(GetFilterForIncomeTagStatistics(), token);
                        break;

                    case StatisticType.Accounts:
                        // The cash-flow filter carries goal and account ids and an interval that
                        // ends today instead of a year ahead.
                        CurrentStatistics = statisticsService.GetAccountsStatistic(GetFilterForCashFlow(), token);
                        break;

                    default:
                        throw new NotSupportedException();
                }
                // Runs only after CurrentStatistics has been assigned, because it reads the new
                // result.
                SetLastPeriodAsCurrent();

                return true;
            }
        }

        /// <summary>
        /// Runs on the calling thread. Cancelling first signals any reload still in progress
        /// through the old token before a new source replaces it.
        /// </summary>
        public void ReloadStatistics()
        {
            CancelReloading();
            cancelationTokenSource = new CancellationTokenSource();
            ReloadStatistics(cancelationTokenSource.Token);
        }

        /// <summary>
        /// The token is also given to the TaskFactory, so a reload cancelled before its task starts
        /// never runs, and the returned task ends cancelled.
        /// </summary>
        public Task<bool> ReloadStatisticsAsync()
        {
            CancelReloading();
            cancelationTokenSource = new CancellationTokenSource();
            var taskFactory = new TaskFactory(cancelationTokenSource.Token);
            return taskFactory.StartNew(() => ReloadStatistics(cancelationTokenSource.Token));
        }

        /// <summary>
        /// The null check covers the first call, before any reload has created a source.
        /// </summary>
        public void CancelReloading()
        {
            if(cancelationTokenSource != null)
                cancelationTokenSource.Cancel();
        }

        private void SetLastPeriodAsCurrent()
        {
            // An empty result leaves CurrentPeriod at its previous value.
            if (CurrentStatistics.Any())
            {
                // Takes the period of the last value of the first statistic.
                CurrentPeriod = CurrentStatistics.First().Values.Last().Period;
            }
        }

        /// <summary>
        /// Resets both managers, then notifies listeners of both the statistics and the feed, so
        /// both views reload with default settings.
        /// </summary>
        public void ToDefault()
        {
            Reset();
            InvokeStatisticsFilterChanged();
            FeedFilterChanged();
        }

        /// <summary>
        /// Resets, selects a single category and updates the options to match it. It raises no
        /// event itself; any notification comes from the managers' callbacks.
        /// </summary>
        public void ToDefaultWithCategory(string categoryUid)
        {
            Reset();

            // The category is loaded before it is added, so UpdateByCategory receives the full
            // category object, not just its uid.
            var category = categoryService.Get(categoryUid);
            FiltersManager.AddCategoryUId(categoryUid, true);
            OptionsManager.UpdateByCategory(category);
        }

        private void Reset()
        {
            OptionsManager.Reset(true);
            FiltersManager.Reset(true);
        }

        public void InvokeStatisticsFilterChanged()
        {
            StatisticsFilterChanged();
        }

        public void InvokeFeedFilterChanged()
        {
            FeedFilterChanged();
        }

        private FilterBuilder GetDefaultFilterBuilderForStatistics()
        {
            // Without a chosen interval, the range runs from the settings' period start to one
            // year after today's date.
            var interval = FiltersManager.Interval.HasValue
                ? FiltersManager.Interval.Value
                : DateInterval.Create(settingsService.PeriodStartsAt, true, dateTimeService.Now.Date.AddYears(1), false);
            
            var filterBuilder = new FilterBuilder();

            filterBuilder.SetInterval(interval);
            filterBuilder.SetPeriodStartDate(GetPeriodStartDate());
            filterBuilder.SetPeriodDuration(DurationOfPeriod);

            return filterBuilder;
        }

        /// <summary>
        /// If the selection has no non-account category, which includes an empty selection, expense
        /// ids fall back to every expense category that is neither a goal nor deleted with its
        /// transactions. For example, selecting only one account gives that account's id plus all
        /// such expense categories, while selecting the expense category Food and an account gives
        /// Food plus that account.
        /// </summary>
        public FilterBuilder GetFilterBuilderForExpenseStatistics()
        {
            var filterBuilder = GetDefaultFilterBuilderForStatistics();
            IEnumerable<Category> categories = categoryService.Get(FiltersManager.CategoryUIds);

            if (!categories.Any(category => !category.IsAccountType))
            {
                categories = categoryService.GetAll(true, false)
                    .Where(category => !category.DeletedWithTransactions)
                    .Where(category => category.IsExpenseType && category.CategoryType != CategoryType.Goal);
            }

            // Account ids always come from the selection itself, never from the fallback list.
            var accountCategories = categoryService.Get(FiltersManager.CategoryUIds)
                .Where(category => category.IsAccountType);
            // Filtering again drops any selected income or goal categories. If only income
            // categories are selected, the fallback does not apply and the expense id list is
            // empty.
            var expenseCategories = categories.Where(category => category.IsExpenseType && category.CategoryType != CategoryType.Goal);

            filterBuilder.SetAccountUIds(accountCategories.Select(category => category.Uid));
            filterBuilder.SetExpenseUIds(expenseCategories.Select(category => category.Uid));

            return filterBuilder;
        }

        /// <summary>
        /// Same steps as the expense builder, but with income categories and no goal exclusion.
        /// </summary>
        public FilterBuilder GetFilterBuilderForIncomeStatistics()
        {
            var filterBuilder = GetDefaultFilterBuilderForStatistics();
            IEnumerable<Category> categories = categoryService.Get(FiltersManager.CategoryUIds);

            if (!categories.Any(category => !category.IsAccountType))
            {
                categories = categoryService.GetAll(true, false)
                    .Where(category => !category.DeletedWithTransactions)
                    .Where(category => category.IsIncomeType);
            }

            var accountCategories = categoryService.Get(FiltersManager.CategoryUIds)
                .Where(category => category.IsAccountType);
            var incomeCategories = categories.Where(category => category.IsIncomeType);

            filterBuilder.SetAccountUIds(accountCategories.Select(category => category.Uid));
            filterBuilder.SetIncomeUIds(incomeCategories.Select(category => category.Uid));

            return filterBuilder;
        }

        public Filter GetFilterForExpenseCategoryStatistics()
        {
            var filterBuilder = GetFilterBuilderForExpenseStatistics();
            // Category statistics use only the selected tag names, which may be none.
            filterBuilder.SetTagNames(FiltersManager.TagNames);
            
            return filterBuilder.Build();
        }

        public Filter GetFilterForIncomeCategoryStatistics()
        {
            var filterBuilder = GetFilterBuilderForIncomeStatistics();
            filterBuilder.SetTagNames(FiltersManager.TagNames);

            return filterBuilder.Build();
        }

        public Filter GetFilterForExpenseTagStatistics()
        {
            var filterBuilder = GetFilterBuilderForExpenseStatistics();
            // With no tags selected, every known tag name is passed, so tag statistics cover all
            // tags instead of none.
            filterBuilder.SetTagNames(FiltersManager.TagNames.Any()
                ? FiltersManager.TagNames
                : tagService.GetAllNames());
            
            return filterBuilder.Build();
        }

        public Filter GetFilterForIncomeTagStatistics()
        {
            var filterBuilder = GetFilterBuilderForIncomeStatistics();
            filterBuilder.SetTagNames(FiltersManager.TagNames.Any()
                ? FiltersManager.TagNames
                : tagService.GetAllNames());

            return filterBuilder.Build();
        }

        public Filter GetFilterForCashFlow()
        {
            var filterBuilder = GetDefaultFilterBuilderForStatistics();
            // This interval ends at today's date, and the later SetInterval call sets it after the
            // default builder has set its year-ahead interval.
            var interval = FiltersManager.Interval.HasValue
                ? FiltersManager.Interval.Value
                : DateInterval.Create(settingsService.PeriodStartsAt, true, dateTimeService.Now.Date, false);

            // With no selection, the list comes from GetAll(false, false) and is not filtered by
            // DeletedWithTransactions, unlike the other filters.
            var categories = FiltersManager.CategoryUIds.Any()
                ? categoryService.Get(FiltersManager.CategoryUIds)
                : categoryService.GetAll(false, false);
            var accountCategories = categories.Where(category => category.IsAccountType);
            var goalCategories = categories.Where(category => category.CategoryType == CategoryType.Goal);

            filterBuilder.SetGoalUIds(goalCategories.Select(category => category.Uid));
            filterBuilder.SetAccountUIds(accountCategories.Select(category => category.Uid));
            filterBuilder.SetInterval(interval);

            return filterBuilder.Build();
        }

        public Filter GetFilterForExpenseAndIncomeStatistics()
        {
            var filterBuilder = GetDefaultFilterBuilderForStatistics();

            // A selection is used as it is. Otherwise the list is every category not deleted with
            // its transactions.
            var categories = FiltersManager.CategoryUIds.Any()
                ? categoryService.Get(FiltersManager.CategoryUIds)
                : categoryService.GetAll(true, false)
                    .Where(category => !category.DeletedWithTransactions);

            var accountCategories = categories.Where(category => category.IsAccountType);
            var incomeCategories = categories.Where(category => category.IsIncomeType);
            var expenseCategories = categories.Where(category => category.IsExpenseType && category.CategoryType != CategoryType.Goal);

            // If the categories yield neither incomes nor expenses, for example when only accounts
            // are selected, both lists fall back to all live income and expense categories while
            // the account ids stay as selected.
            if (!incomeCategories.Any() && !expenseCategories.Any())
            {
                incomeCategories = categoryService.GetAll(true, false)
                    .Where(category => !category.DeletedWithTransactions)
                    .Where(category => category.IsIncomeType);
                expenseCategories = categoryService.GetAll(true, false)
                    .Where(category => !category.DeletedWithTransactions)
                    .Where(category => category.IsExpenseType && category.CategoryType != CategoryType.Goal);
            }

            filterBuilder.SetAccountUIds(accountCategories.Select(category => category.Uid));
            filterBuilder.SetIncomeUIds(incomeCategories.Select(category => category.Uid));
            filterBuilder.SetExpenseUIds(expenseCategories.Select(category => category.Uid));
            filterBuilder.SetTagNames(FiltersManager.TagNames);

            return filterBuilder.Build();
        }

        public FeedFilter GetFeedFilter()
        {
            var categories = categoryService.Get(FiltersManager.CategoryUIds);
            IEnumerable<string> categoryIds;

            // With no non-account category selected, the feed shows every category not deleted
            // with its transactions. That list is not filtered by type, so it includes account
            // categories.
            if (!categories.Any(category => !category.IsAccountType))
            {
                categoryIds = categoryService.GetAll(true, false).Where(category => !category.DeletedWithTransactions)
                    .Select(category => category.Uid);
            }
            else
            {
                // Otherwise the selected uids are used as they are, accounts included.
                categoryIds = categories.Select(category => category.Uid);
            }

            var accountIds = categories.Where(category => category.IsAccountType)
                .Select(category => category.Uid);

            var tagNames = FiltersManager.TagNames.Any()
                ? FiltersManager.TagNames
                : new List<string>();

            // Without a chosen interval, the feed range runs from the period start to
            // DateTime.MaxValue, unlike the statistics filters, which end one year ahead.
            var dateInterval = FiltersManager.Interval.HasValue
                ? FiltersManager.Interval.Value
                : DateInterval.Create(settingsService.PeriodStartsAt, true, DateTime.MaxValue, false);

            return new FeedFilter(categoryIds, accountIds, tagNames, dateInterval);
        }

        private DateTime GetPeriodStartDate()
        {
            // For the "this ..." period types, the period start is moved back to the start of its
            // week, month, quarter or year. For example, with ThisMonth a period start on the 17th
            // gives the 1st of that month at midnight, and with ThisYear it gives January 1 of
            // that year.
            switch (OptionsManager.StatisticPeriodType)
            {
                case StatisticPeriodType.This7Days: 
                    return settingsService.PeriodStartsAt;

                case StatisticPeriodType.ThisWeek:
                    return settingsService.PeriodStartsAt.StartOfWeek();

                case StatisticPeriodType.ThisMonth:
                    return new DateTime(settingsService.PeriodStartsAt.Year, settingsService.PeriodStartsAt.Month, 1);

                case StatisticPeriodType.ThisQuarter:
                    return settingsService.PeriodStartsAt.StartOfQuarter();

                case StatisticPeriodType.ThisYear:
                    return new DateTime(settingsService.PeriodStartsAt.Year, 1, 1);
            }

            // This7Days and every period type not listed keep the stored start date unchanged.
            return settingsService.PeriodStartsAt;
        }
    }
}
