/*
 * Builds budget snapshots and balances from every category, the default currency and the period
 * settings, and republishes them through BudgetUpdated. Settings are read again on each call
 * rather than cached. The constructor subscribes to the event bus, so any category change rebuilds
 * the budget. RecalculatePeriodizedLimits finds the current period, loads its transactions and has
 * the category service recompute amounts before the main screen is refreshed. Changing the base
 * currency rescales stored transaction amounts and then republishes the budget.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Budgeting;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using Logic.Categories;
using Logic.EventBus;

namespace EvdeRen.Logic
{
    public class BudgetController : IBudgetController
    {
        private readonly ISettingsService settingsService;
        private readonly IBudgetAmountService budgetAmountService;
        private readonly ICategoryService categoryService;
        private readonly IEventBus eventBus;
        private readonly ICurrencyService currencyService;
        private readonly IBudgetingPeriodService budgetPeriodService;
        private readonly ITransactionService transactionService;
        private readonly IUpdatedCategoryPool updatedCategoryPool;
        private readonly ICategoryAmountManager amountManager;

        /// <summary>
        /// Starts with an empty delegate, so Invoke works even with no subscribers.
        /// </summary>
        public event Action<BudgetData> BudgetUpdated = delegate { };

        public BudgetController(ISettingsService settingsService, ICategoryService categoryService, IBudgetAmountService budgetAmountService, ICurrencyService currencyService, IEventBus eventBus, IBudgetingPeriodService budgetPeriodService, ITransactionService transactionService, IUpdatedCategoryPool updatedCategoryPool, ICategoryAmountManager amountManager)
        {
            this.amountManager = amountManager;
            this.updatedCategoryPool = updatedCategoryPool;
            this.transactionService = transactionService;
            this.budgetPeriodService = budgetPeriodService;
            this.currencyService = currencyService;
            this.eventBus = eventBus;
            this.categoryService = categoryService;
            this.budgetAmountService = budgetAmountService;
            this.settingsService = settingsService;

            // Category changes reported on the bus trigger a full budget rebuild through
            // OnCategoriesUpdated.
            this.eventBus.CategoriesUpdated += OnCategoriesUpdated;
        }
        #region public methods
        /// <summary>
        /// Uses today's date with the time stripped, plus the configured period length and start,
        /// to pick the period the budget covers.
        /// </summary>
        public BudgetData GetCurrentBudget()
        {
            var categories = categoryService.GetAll();
            return budgetAmountService.GetBudget(DateTime.Now.Date, categories, currencyService.DefaultCurrencyCode, settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);
        }

        /// <summary>
        /// Unlike GetCurrentBudget, the balance depends only on the given date and the default
        /// currency, not on period settings.
        /// </summary>
        public decimal GetBalance(DateTime date)
        {
            var categories = categoryService.GetAll();
            return budgetAmountService.GetBalance(date, categories, currencyService.DefaultCurrencyCode);
        }

        public void RecalculatePeriodizedLimits()
        {
            var period = budgetPeriodService.GetCurrentPeriod(settingsService.DurationOfPeriod, settingsService.PeriodStartsAt);
            // Both bounds come from the period and are passed as inclusive dates.
            var transactions = transactionService.GetForPeriod(period.StartDateInclude, period.EndDateInclude);
            categoryService.RecalculateAmountsInPeriod(settingsService.DurationOfPeriod, transactions);
            eventBus.UpdateMainScreen();
        }

        public void RecalculateAmounts()
        {
            RecalculatePeriodizedLimits();

            eventBus.UpdateMainScreen();
            // The last-opened time is stored only after the recalculation and screen refresh calls
            // have returned.
            settingsService.LastOpenedDate = DateTime.Now;
        }

        /// <summary>
        /// Switching to the code already in use does nothing. currencyId must not be null, because
        /// Equals is called on it.
        /// </summary>
        public void ChangeBaseCurrency(string currencyId)
        {
            var oldBaseCurrencyId = currencyService.DefaultCurrencyCode;
            if (currencyId.Equals(oldBaseCurrencyId))
                return;
            // The new code must be stored first, because ConvertToDefault converts into whatever
            // DefaultCurrencyCode holds, so coef is the worth of one unit of the old base currency
            // in the new one.
            currencyService.DefaultCurrencyCode = currencyId;
            var coef = currencyService.ConvertToDefault(1M, oldBaseCurrencyId);
            transactionService.FixDefaultAmounts(coef, currencyId);
            UpdateBudget();
            // Marks settings as needing synchronization after the change.
            settingsService.AllSettingsSynchronized = false;
        }

        public void UpdateBudget()
        {
            // Subscribers get a freshly built budget synchronously.
            BudgetUpdated.Invoke(GetCurrentBudget());
        }
        #endregion

        #region private methods
        private void OnCategoriesUpdated(IEnumerable<string> categories)
        {
            // Rebuilds the whole budget whichever categories the bus reports.
            UpdateBudget();
        }
        #endregion
    }
}
