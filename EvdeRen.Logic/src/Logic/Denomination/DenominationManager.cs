/*
 * Performs a one-time redenomination of BYR data to BYN. Once a cutoff date has passed and the
 * settings flag is still unset, it divides transaction amounts and category amounts by
 * DenominationCoef inside one database transaction, switches the base currency if needed and
 * reinitialises currency rates. Transactions are rewritten with raw SQL, while categories are
 * updated through the category service. Exceptions are logged rather than rethrown, and the flag
 * stays unset so a later call tries again.
 */
using System;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Evderen.Services.CommonLogic.Common;
using Logic.EventBus;
using Services.CommonLogic.Common;

namespace Logic.Denomination
{
    public class DenominationManager : IDenominationManager
    {
        /// <summary>
        /// The divisor for every BYR amount; for example, 150000 BYR becomes 15 BYN.
        /// </summary>
        public static Decimal DenominationCoef = 10000;
        /// <summary>
        /// Placeholders are the divisor, the new timestamp in UTC ticks and the currency code; rows
        /// are matched by the currency of the source category.
        /// </summary>
        private const string SqlUpdateTransactionsSourceAmountToByn = "UPDATE [Transaction] SET SourceAmount = SourceAmount / {0}, Timestamp = \"{1}\"" +
                                                                      "WHERE SourceUid IN (SELECT Uid From [Category] WHERE CurrencyId = \"{2}\")";
        private const string SqlUpdateTransactionsDestinationAmountToByn = "UPDATE [Transaction] SET DestinationAmount = DestinationAmount / {0}, Timestamp = \"{1}\"" +
                                                                           "WHERE DestinationUidVer2 IN (SELECT Uid From [Category] WHERE CurrencyId = \"{2}\")";
        /// <summary>
        /// Counts categories in the given currency that were not deleted together with their
        /// transactions; ByrCategoriesExists only checks whether the count is above zero.
        /// </summary>
        private const string SqlByrCategoriesExistance = "SELECT COUNT(*) As Count FROM [Category] WHERE CurrencyId = \"{0}\" AND DeletedWithTransactions <> 1 LIMIT 1";

        private readonly IDbManager dbManager;
        private readonly ICategoryService categoryService;
        private readonly IDateTimeService dateTimeService;
        private readonly IEventBus eventBus;
        private readonly ISettingsService settingsService;
        private readonly ILogger logger;
        private readonly ICurrencyService currencyService;
        private readonly IBudgetController budgetController;
        private readonly IMobileCurrencyRateService mobileCurrencyRateService;

        public DenominationManager(ICategoryService categoryService, IDbManager dbManager, IDateTimeService dateTimeService, ISettingsService settingsService, 
            IEventBus eventBus, ILogger logger, ICurrencyService currencyService, IBudgetController budgetController, IMobileCurrencyRateService mobileCurrencyRateService)
        {
            this.mobileCurrencyRateService = mobileCurrencyRateService;
            this.budgetController = budgetController;
            this.currencyService = currencyService;
            this.logger = logger;
            this.settingsService = settingsService;
            this.eventBus = eventBus;
            this.dateTimeService = dateTimeService;
            this.categoryService = categoryService;
            this.dbManager = dbManager;
            ConvertationInProgress = false;
        }

        /// <summary>
        /// Set true just before the database transaction begins; the catch block uses it to decide
        /// whether a rollback is needed.
        /// </summary>
        public bool ConvertationInProgress { get; private set; }

        public void ConvertByrToBynIfNeeded()
        {
            try
            {
                if (!settingsService.DenominationCompleted && dateTimeService.Now >= new DateTime(2016, 7, 1))
                {
                    // With no live BYR categories there is nothing to convert, but rates are still
                    // reinitialised and the flag is still set, so the check does not run again.
                    if (ByrCategoriesExists())
                    {
                        ConvertationInProgress = true;
                        dbManager.BeginTransaction();
                        // Transactions are converted before categories inside the same
                        // transaction, so a failure in either step rolls back both.
                        ConvertOperations();
                        ConvertCategories();
                        dbManager.CommitTransaction();
                        ChangeBaseCurrency();
                        ConvertationInProgress = false;
                        eventBus.UpdateMainScreen();
                    }
                    ReinitMobileCurrencyRateService();
                    settingsService.DenominationCompleted = true;
                }
            }
            catch (Exception ex)
            {
                if (ConvertationInProgress)
                {
                    dbManager.Rollback();
                    ConvertationInProgress = false;
                }
                // The report includes the sync email; DenominationCompleted stays false so the
                // next call retries.
                logger.Report(ex, String.Format(" DenominationManager::ConvertByrToBynIfNeeded User = {0}", settingsService.EmailForSync));
            }

        }

        private void ConvertCategories()
        {
            // This filter mirrors the SQL existence check, so categories deleted with their
            // transactions keep their BYR amounts.
            var byrCategories = categoryService.GetAll(true, true)
                .Where(cat => !cat.DeletedWithTransactions && cat.CurrencyId == "BYR");
            foreach (var category in byrCategories)
            {
                category.Amount = category.Amount / DenominationCoef;
                category.LimitAmount = category.LimitAmount / DenominationCoef;
                category.PeriodizedLimitAmount = category.PeriodizedLimitAmount / DenominationCoef;
                category.CurrencyId = "BYN";
                categoryService.Update(category);
            }
        }

        private void ReinitMobileCurrencyRateService()
        {
            mobileCurrencyRateService.ReinitCurrencies();
        }

        private void ConvertOperations()
        {
            dbManager.ExecuteNonQuery(string.Format(SqlUpdateTransactionsSourceAmountToByn, DenominationCoef, dateTimeService.UtcTicks, "BYR"));
            // Destination amounts are matched through DestinationUidVer2, so in a transfer between
            // two BYR categories each side is divided once.
            dbManager.ExecuteNonQuery(string.Format(SqlUpdateTransactionsDestinationAmountToByn, DenominationCoef, dateTimeService.UtcTicks, "BYR"));
        }

        private void ChangeBaseCurrency()
        {
            if (currencyService.DefaultCurrencyCode == "BYR")
            {
                budgetController.ChangeBaseCurrency("BYN");
            }
        }

        public bool ByrCategoriesExists()
        {
            var byrCategoriesCount = dbManager.FindOne<DbHelper.CountWrapper>(string.Format(SqlByrCategoriesExistance, "BYR")).Count;
            return byrCategoriesCount > 0;
        }
    }
}
