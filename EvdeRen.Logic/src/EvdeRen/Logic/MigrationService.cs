/*
 * Upgrades the app's local database and settings, one numbered step at a time, on a thread-pool
 * thread. Migrate queues MakeMigration, which checks the stored CurrentLogicVersion against each
 * step number in ascending order. When a step is due, it runs the matching MigrateToVersionN
 * method and saves the new number straight after it, so an interrupted run resumes at the first
 * step not yet recorded. Steps add columns through AddColumn, create, drop or rename tables
 * through dbManager, or rewrite rows through injected services and through services resolved from
 * IoCContainer when used. After the last step, indexes are rebuilt and the version is set to
 * LastLogicVersion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Data.Common;
using EvdeRen.Data.Feed;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Repositories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.Factories;
using EvdeRen.Logic.Authorization;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Tags;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.SearchEngine;
using Evderen.Logic.Transactions.Interfaces;
using Evderen.Services.CommonLogic.Categories;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data.Transactions;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Data.CashFlow;
using Logic.CashFlow;
using Logic.Feed.Snippets;
using Services.CommonLogic.Common;

namespace EvdeRen.Logic
{
    /// <summary>
    /// Keeps no state of its own beyond its dependencies; the progress of the migration lives only
    /// in ISettingsService.CurrentLogicVersion.
    /// </summary>
    public class MigrationService : IMigrationService
    {
        /// <summary>
        /// This property and the ones below resolve from the container on every access, so each
        /// read gets whatever the container returns at that moment rather than a value held by this
        /// class.
        /// </summary>
        private ITransactionController transactionController
        {
            get { return IoCContainer.Container.Resolve<ITransactionController>(); }
        }

        private ISettingsService SettingsService
        {
            get { return IoCContainer.Container.Resolve<ISettingsService>();}
        }
        
        private INotificationServiceSettings NotificationServiceSettings
        {
            get { return IoCContainer.Container.Resolve<INotificationServiceSettings>(); }
        }
         
        private ICompatibilityService CompatibilityService
        {
            get { return IoCContainer.Container.Resolve<ICompatibilityService>();}
        }

        private ITagController tagController
        {
            get { return IoCContainer.Container.Resolve<ITagController>(); }
        }
        
        /// <summary>
        /// Injected dependencies, assigned once in the constructor and used by the migration steps
        /// and their helpers below.
        /// </summary>
        private readonly IDbManager dbManager;
        private readonly ITransactionService transactionService;
        private readonly IDebtPaymentRepository debtRepository;
        private readonly IDebtTransactionFactory debtFactory;
        private readonly ICategoryRepository categoryRepository;
        private readonly IRepeatingTransactionService repeatingService;
        private readonly ISearchIndexController searchController;
        private readonly ITransactionFactory transactionFactory;
        private readonly ICurrencyService currencyService;
        private readonly IDateTimeService dateTimeService;
        private readonly IRepeatingTransactionFactory repeatingFactory;
        private readonly ITransactionRepository transactionRepository;
        private readonly IRecurringTransactionRepository recurringRepository;
        private readonly ILogger logger;
        private readonly IDebtService debtService;

        public MigrationService(IDbManager dbManager, ITransactionService transactionService, IDebtPaymentRepository debtRepository, IDebtTransactionFactory debtFactory, ICategoryRepository categoryRepository, IRepeatingTransactionService repeatingService, ISearchIndexController searchController, ITransactionFactory transactionFactory, ICurrencyService currencyService, IDateTimeService dateTimeService, IRepeatingTransactionFactory repeatingFactory, ITransactionRepository transactionRepository, IRecurringTransactionRepository recurringRepository, IDebtService debtService, ILogger logger)
        {
            this.debtService = debtService;
            this.logger = logger;
            this.recurringRepository = recurringRepository;
            this.searchController = searchController;
            this.transactionRepository = transactionRepository;
            this.repeatingFactory = repeatingFactory;
            this.dateTimeService = dateTimeService;
            this.currencyService = currencyService;
            this.transactionFactory = transactionFactory;
            this.repeatingService = repeatingService;
            this.categoryRepository = categoryRepository;
            this.debtFactory = debtFactory;
            this.debtRepository = debtRepository;
            this.transactionService = transactionService;
            this.dbManager = dbManager;
        }
        
        /// <summary>
        /// Returns at once; the whole migration runs on a thread-pool thread, and the callback runs
        /// on that same thread, not the caller's. If MakeMigration throws, the callback is skipped.
        /// </summary>
        public void Migrate(Action migrationCompleted)
        {
            ThreadPool.QueueUserWorkItem(state =>
                    {
                        MakeMigration();
                        // A null callback is allowed and simply means nobody is notified.
                        if(migrationCompleted!=null)
                            migrationCompleted();
                    }
                    );
        }

        /// <summary>
        /// Each block runs only when the stored version is below its number, then saves that
        /// number. For example, a stored version of 40 skips every block up to 40 and runs steps 41
        /// to 55 in order. Saving after each step keeps finished work from being repeated if a
        /// later step fails.
        /// </summary>
        private void MakeMigration()
        {
			if (SettingsService.CurrentLogicVersion < 25)
			{
				MigrateToVersion25();
			    SettingsService.CurrentLogicVersion = 25;
			}

            if (SettingsService.CurrentLogicVersion < 27)
            {
                MigrateToVersion27();
                SettingsService.CurrentLogicVersion = 27;
            }

            if (SettingsService.CurrentLogicVersion < 28)
            {
                MigrateToVersion28();
                SettingsService.CurrentLogicVersion = 28;
            }

            if (SettingsService.CurrentLogicVersion < 29)
            {
                MigrateToVersion29();
                SettingsService.CurrentLogicVersion = 29;
            }

            if (SettingsService.CurrentLogicVersion < 30)
            {
                MigrateToVersion30();
                SettingsService.CurrentLogicVersion = 30;
            }

            if (SettingsService.CurrentLogicVersion < 31)
            {
                MigrateToVersion31();
                SettingsService.CurrentLogicVersion = 31;
            }

            if (SettingsService.CurrentLogicVersion < 32)
            {
                MigrateToVersion32();
                SettingsService.CurrentLogicVersion = 32;
            }

            if (SettingsService.CurrentLogicVersion < 33)
            {
                MigrateToVersion33();
                SettingsService.CurrentLogicVersion = 33;
            }

            if (SettingsService.CurrentLogicVersion < 34)
            {
                MigrateToVersion34();
                SettingsService.CurrentLogicVersion = 34;
            }

            if (SettingsService.CurrentLogicVersion < 35)
            {
                MigrateToVersion35();
                SettingsService.CurrentLogicVersion = 35;
            }

            if (SettingsService.CurrentLogicVersion < 36)
            {
                MigrateToVersion36();
                SettingsService.CurrentLogicVersion = 36;
            }

            if (SettingsService.CurrentLogicVersion < 37)
            {
                MigrateToVersion37();
                SettingsService.CurrentLogicVersion = 37;
            }

            if (SettingsService.CurrentLogicVersion < 38)
            {
                MigrateToVersion38();
                SettingsService.CurrentLogicVersion = 38;
            }

            if (SettingsService.CurrentLogicVersion < 39)
            {
                MigrateToVersion39();
                SettingsService.CurrentLogicVersion = 39;
            }

            if (SettingsService.CurrentLogicVersion < 40)
            {
                MigrateToVersion40();
                SettingsService.CurrentLogicVersion = 40;
            }

            if (SettingsService.CurrentLogicVersion < 41)
            {
                MigrateToVersion41();
                SettingsService.CurrentLogicVersion = 41;
            }

            if (SettingsService.CurrentLogicVersion < 42)
            {
                MigrateToVersion42();
                SettingsService.CurrentLogicVersion = 42;
            }

            if (SettingsService.CurrentLogicVersion < 43)
            {
                MigrateToVersion43();
                SettingsService.CurrentLogicVersion = 43;
            }

            if (SettingsService.CurrentLogicVersion < 44)
            {
                MigrateToVersion44();
                SettingsService.CurrentLogicVersion = 44;
            }

            if (SettingsService.CurrentLogicVersion < 45)
            {
                MigrateToVersion45();
                SettingsService.CurrentLogicVersion = 45;
            }

            // Step 46 has no work of its own; the number is advanced so that the checks below see
            // 46.
            if (SettingsService.CurrentLogicVersion < 46)
            {
                SettingsService.CurrentLogicVersion = 46;
            }

            if (SettingsService.CurrentLogicVersion < 47)
            {
                MigrateToVersion47();
                SettingsService.CurrentLogicVersion = 47;
            }

			if (SettingsService.CurrentLogicVersion < 48)
			{
			    MigrateToVersion48();
				SettingsService.CurrentLogicVersion = 48;
			}

            if (SettingsService.CurrentLogicVersion < 49)
            {
                MigrateToVersion49();
                SettingsService.CurrentLogicVersion = 49;
            }

            if (SettingsService.CurrentLogicVersion < 50)
            {
                MigrateToVersion50();
                SettingsService.CurrentLogicVersion = 50;
            }

            if (SettingsService.CurrentLogicVersion < 51)
            {
                MigrateToVersion51();
                SettingsService.CurrentLogicVersion = 51;
            }

            if (SettingsService.CurrentLogicVersion < 52)
            {
                MigrateToVersion52();
                SettingsService.CurrentLogicVersion = 52;
            }

            if (SettingsService.CurrentLogicVersion < 53)
            {
                MigrateToVersion53();
                SettingsService.CurrentLogicVersion = 53;
            }

            // Reaching 54 also repeats step 53's promo-card removal before the search index is
            // filled.
            if (SettingsService.CurrentLogicVersion < 54)
            {
                MigrateToVersion53();
                MigrateToVersion54();
                SettingsService.CurrentLogicVersion = 54;
            }

            if (SettingsService.CurrentLogicVersion < 55)
            {
                MigrateToVersion55();
                SettingsService.CurrentLogicVersion = 55;
            }

            // Runs on every call, even when no step was due. The jump to LastLogicVersion records
            // any newer version number without further work.
            dbManager.CreateIndexes();
            SettingsService.CurrentLogicVersion = SettingsService.LastLogicVersion;
        }

        /// <summary>
        /// With ColumnType.Boolean this issues ALTER TABLE [Category] ADD [IsDefaultAccount]
        /// BOOLEAN DEFAULT FALSE.
        /// </summary>
        private void MigrateToVersion25()
		{
			AddColumn("IsDefaultAccount", "Category", ColumnType.Boolean);
		}

	    private void MigrateToVersion27()
	    {
	        AddColumn("ExceptFromBalance", "Category", ColumnType.Boolean);
	    }

        /// <summary>
        /// Intentionally empty; MakeMigration still records version 28 after calling it.
        /// </summary>
        private void MigrateToVersion28()
        {            
        }

        /// <summary>
        /// Any exception is swallowed. A failing statement skips the ones after it in this block,
        /// so one failing CreateTable call leaves the later tables uncreated here. Step 36 runs
        /// this method again.
        /// </summary>
        private void MigrateToVersion29()
        {
            try
            {
                dbManager.CreateIndexes();
                AddColumn("BankUid", "Category", ColumnType.Varchar);
                dbManager.CreateTable<SmsMetaInfo>();
                dbManager.CreateTable<Bank>();
                dbManager.CreateTable<Pattern>();
            }catch(Exception)
            { }
        }

        /// <summary>
        /// Both tables are emptied before the new columns are added, so the rows existing before
        /// this step are gone afterwards.
        /// </summary>
        private void MigrateToVersion30()
        {
            dbManager.ExecuteNonQuery("DELETE FROM [AccountsAnalytic]");
            dbManager.ExecuteNonQuery("DELETE FROM [AccountInfo]");
            // ColumnType.Default adds no type clause, giving ALTER TABLE [AccountInfo] ADD
            // [CurrencyId].
            AddColumn("CurrencyId", "AccountInfo", ColumnType.Default);
            AddColumn("ExceptFromBalance", "AccountInfo", ColumnType.Boolean);
        }

        private void MigrateToVersion31()
        {
            // The same column name is added to two tables, Category and SmsMetaInfo.
            AddColumn("CardNumber", "Category", ColumnType.Varchar);
            AddColumn("CardNumber", "SmsMetaInfo", ColumnType.Varchar);
        }

        private void MigrateToVersion32()
        {
            AddColumn("Draft", "Bank", ColumnType.Boolean);
            AddColumn("WithoutCardNumber", "Bank", ColumnType.Boolean);
        }

        /// <summary>
        /// Adds the debt-related columns to Transaction. CreateDebtPayments in step 37 later reads
        /// DebtPaymentTransactionId.
        /// </summary>
        private void MigrateToVersion33()
        {
            AddColumn("DebtorCreditor", "Transaction", ColumnType.Default);
            AddColumn("DebtPaymentTransactionId", "Transaction", ColumnType.Default);
            AddColumn("DebtDeadLine", "Transaction", ColumnType.DateTime);
            AddColumn("DebtPaymentDate", "Transaction", ColumnType.DateTime);
        }

        /// <summary>
        /// Repeats step 32. Adding a column that already exists fails inside AddColumn, where the
        /// error is only written to the console, so a repeat leaves the schema unchanged.
        /// </summary>
        private void MigrateToVersion34()
        {
            MigrateToVersion32();
        }

        /// <summary>
        /// Looks up one pattern record by a fixed uid and replaces its Value. A missing record does
        /// nothing, and any exception is swallowed.
        /// </summary>
        private void MigrateToVersion35()
        {
            try
            {
                var pattern =IoCContainer.Container.Resolve<IPatternRepository>().Get("bf0799c6-aeb9-4bec-85ae-e147c2a2141e");
                if (pattern != null)
                {
                    pattern.Value = @"rub|rur|руб|рубль|рублей|рубли|р\.|р\s";
                    IoCContainer.Container.Resolve<IPatternRepository>().Update(pattern);
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Reapplies steps 29, 34 (and so 32) and 35 in that order.
        /// </summary>
        private void MigrateToVersion36()
        {
            MigrateToVersion29();
            MigrateToVersion34();
            MigrateToVersion35();
        }

        /// <summary>
        /// The debt payments and the tags share one try block, so an exception in
        /// CreateDebtPayments also skips TagsMigration. Both failures are swallowed.
        /// </summary>
        private void MigrateToVersion37()
        {
            try
            {
                CreateDebtPayments();
                TagsMigration();
            }
            catch (Exception)
            {
            }

            // These column adds are wrapped in their own database transaction, apart from whatever
            // TagsMigration did.
            dbManager.BeginTransaction();

            AddColumn("Deleted", "Tag", ColumnType.Boolean);
            // BankUid and CardNumber were also added in steps 29 and 31. When they already exist,
            // AddColumn only logs the failure.
            AddColumn("BankUid", "Category", ColumnType.Varchar);
            AddColumn("CardNumber", "Category", ColumnType.Varchar);
            
            dbManager.CommitTransaction();
        }

        private void MigrateToVersion38()
        {
        }

        /// <summary>
        /// Adds the same three columns as TagsMigration, for databases where step 37's try block
        /// failed before reaching them.
        /// </summary>
        private void MigrateToVersion39()
        {
            dbManager.BeginTransaction();

            AddColumn("DestinationUidVer2", "Transaction", ColumnType.Default);
            AddColumn("TagLine", "Transaction", ColumnType.Default);
            AddColumn("TagLine", "RecurringTransaction", ColumnType.Default);

            dbManager.CommitTransaction();
        }

        private void MigrateToVersion40()
        {
            dbManager.CreateTable<FeedSnippet>();
        }

        /// <summary>
        /// Selects only transactions with no DestinationUidVer2 and hands them to the compatibility
        /// service. The Where is lazy, so the filter runs as that service enumerates the sequence.
        /// </summary>
        private void MigrateToVersion41()
        {
            var transactions = transactionService.GetAll(true).Where(t => string.IsNullOrEmpty(t.DestinationUidVer2));
            CompatibilityService.UpdateToCompatibilityWithCurrentVersion(transactions);
        }

        /// <summary>
        /// Removes, through the transaction controller and inside one database transaction, every
        /// transaction that has neither DestinationUidVer2 nor DestinationUid set.
        /// </summary>
        private void MigrateToVersion42()
        {
            dbManager.BeginTransaction();

            var transactions = transactionService.GetAll(true).Where(t => string.IsNullOrEmpty(t.DestinationUidVer2) && string.IsNullOrEmpty(t.DestinationUid));
            foreach (var transaction in transactions)
            {
                transactionController.Delete(transaction.Uid);
            }

            dbManager.CommitTransaction();
        }

        /// <summary>
        /// Runs only when an email for sync is stored; with no email, nothing is saved.
        /// </summary>
        private void MigrateToVersion43()
        {
            string email = IoCContainer.Container.Resolve<ISettingsService>().EmailForSync;
            if(string.IsNullOrEmpty(email))
                return;

            IoCContainer.Container.Resolve<IProfilesStorage>().SaveProfile(email, "password");
        }

        /// <summary>
        /// Order matters in this step. The pattern tables are dropped and Pattern is recreated
        /// empty. The non-deleted categories with banks are read into a list before ConvertBanks
        /// rebuilds the Bank table, so their BankUid values feed both the new Linking rows and the
        /// choice of banks to keep.
        /// </summary>
        private void MigrateToVersion44()
        {
            dbManager.BeginTransaction();
            // RenameTable has no try/catch, so a failure here leaves this step and MakeMigration
            // by exception.
            RenameTable("TelephoneNumber", "PhoneNumber");
            dbManager.ExecuteNonQuery(SqlDropPatternChainTable);
            AddColumn("Merchant", "SmsMetaInfo", ColumnType.Varchar);
            dbManager.CreateTable<Linking>();
            dbManager.ExecuteNonQuery(SqlDropPatternTable);
            dbManager.CreateTable<Pattern>();
            var categoriesWithBanks = IoCContainer.Container.Resolve<ICategoryService>().GetCategoriesWithBanks().Where(x => !x.Deleted).ToList();
            CreateLinkingForCategories(categoriesWithBanks);
            ConvertBanks(categoriesWithBanks.Select(x=>x.BankUid));
            dbManager.CommitTransaction();
        }

        private void MigrateToVersion45()
        {
            dbManager.CreateTable<CashFlowData>();
        }

        /// <summary>
        /// The goal tutorial counts as finished only if all three other flags are true. For
        /// example, finished accounts and expenses tutorials with no news offer still give false.
        /// </summary>
        private void MigrateToVersion47()
        {
            SettingsService.GoalTutorialFinished = SettingsService.AccountsTutorialFinished
                                                   && SettingsService.ExpensesTutorialFinished
                                                   && SettingsService.SubscriptionForNewsOffered;

            // Stored cash-flow data is cleared; step 50 clears it again.
            IoCContainer.Container.Resolve<ICashFlowService>().Clear();

            // Only account-type categories that count toward the balance are adjusted. Deleted
            // ones are excluded or included according to GetAll's flags.
            var accounts = IoCContainer.Container.Resolve<ICategoryService>().GetAll(false, true).Where(c=>c.IsAccountType && !c.ExceptFromBalance).ToList();
            foreach (Category account in accounts)
            {
                // Credit accounts get a limit of zero first, so their periodized limit is
                // recomputed from zero.
                if (account.CategoryType == CategoryType.Credit)
                {
                    account.LimitAmount = new decimal(0);
                }
                // The periodized limit is recomputed with the current period length, and all
                // accounts are saved together by the single Update after the loop.
                account.UpdatePeriodizedLimitAmount(IoCContainer.Container.Resolve<ISettingsService>().DurationOfPeriod);
            }
            IoCContainer.Container.Resolve<ICategoryService>().Update(accounts);
        }

        private void MigrateToVersion48()
        {
            // Sets the passcode delay to 180 seconds.
            SettingsService.PasscodeDelaySeconds = 180;
            AddColumn("Platform", "FeedSnippet", ColumnType.Int);
            IoCContainer.Container.Resolve<IPromoCardsService>().RemovePromoCards();
        }

        /// <summary>
        /// Repeats the column add and the promo-card removal of step 48. An existing Platform
        /// column only produces a console message.
        /// </summary>
        private void MigrateToVersion49()
        {
            AddColumn("Platform", "FeedSnippet", ColumnType.Int);
            IoCContainer.Container.Resolve<IPromoCardsService>().RemovePromoCards();
        }

        private void MigrateToVersion50()
        {
            IoCContainer.Container.Resolve<ICashFlowService>().Clear();
        }

        private void MigrateToVersion51()
        {           
        }

        private void MigrateToVersion52()
        {
            NotificationServiceSettings.ToDefault();
        }

        private void MigrateToVersion53()
        {
            IoCContainer.Container.Resolve<IPromoCardsService>().RemovePromoCards();
        }

        /// <summary>
        /// Every transaction returned by GetAll(false) is added to the search index one at a time.
        /// </summary>
        private void MigrateToVersion54()
        {
            IList<Transaction> transactions = transactionService.GetAll(false);
            foreach (var transaction in transactions)
            {
                searchController.AddTransaction(transaction);
            }
        }

        /// <summary>
        /// Replaces the old recurring-transaction records with repeating transactions and adds the
        /// columns that track completion. Any exception is reported to the logger and ends the
        /// step, skipping the remaining conversions and the final Clear. MakeMigration still
        /// records version 55 afterwards.
        /// </summary>
        private void MigrateToVersion55()
        {
            try
            {
                dbManager.CreateTable<RepeatingTransaction>();
                AddColumn("RepeatingParentId", "Transaction", ColumnType.Varchar);
                AddColumn("IsComplete", "Transaction", ColumnType.Boolean);
                AddColumn("Counter", "Transaction", ColumnType.Int);
                // The cutoff is midnight at the start of tomorrow. For example, with now at 15:00
                // on day D, every transaction dated on D or earlier gets IsComplete = 1.
                dbManager.ExecuteNonQuery(String.Format("UPDATE [Transaction] SET IsComplete = 1 WHERE Date < \"{0}\"", DbHelper.ToSqlDateString(dateTimeService.Now.AddDays(1).Date)));

                // Future-dated debt transactions are marked complete too, but only when
                // debtService confirms a debt between the source and the destination.
                // DestinationUidVer2 is used when present, otherwise DestinationUid.
                IEnumerable<Transaction> dts = transactionService.GetDebtTransactions().Where(dt => dt.Date.Date > dateTimeService.Now.Date && debtService.IsDebt(dt.SourceUid, String.IsNullOrEmpty(dt.DestinationUidVer2) ? dt.DestinationUid : dt.DestinationUidVer2));
                foreach (var dt in dts)
                {
                    dt.IsComplete = true;
                    transactionService.Update(dt);
                }

                // Each old recurring record becomes one repeating transaction built around a
                // prototype transaction.
                IList<RecurringTransaction> recurringTransactions = recurringRepository.GetAll();
                foreach (var recurring in recurringTransactions)
                {
                    var sourceCategory = categoryRepository.Get(recurring.SourceUid);
                    var destinationCategory = categoryRepository.Get(recurring.DestinationUid);
                    // The currency service picks one amount from the source and destination
                    // amounts and their category currencies. A category lookup returning null
                    // would throw and end the step.
                    decimal amount = currencyService.DefaultAmountForTransaction(recurring.SourceAmount, sourceCategory.CurrencyId, recurring.DestinationAmount, destinationCategory.CurrencyId);
                    
                    // The prototype keeps the recurring record's last recurrence date and tag
                    // line.
                    Transaction prototype = transactionFactory.CreateFromRecurring(recurring, amount, recurring.LastRecurred, dateTimeService.Ticks, recurring.TagLine);
                    var repeatingOption = ConvertToRepeatingOptions(recurring);
                    // Weekly periods repeat on the weekday of the last recurrence; other periods
                    // get no weekdays. Repetition is set to end ten years from now, and past
                    // occurrences are not generated.
                    RepeatingTransaction repeating = repeatingFactory.CreateFrom(new RepeatingTransactionModel
                    {
                        Frequency = repeatingOption.Item1,
                        Period = repeatingOption.Item2,
                        LastRepeatDate = recurring.LastRecurred,
                        Prototype = prototype,
                        RepeatingDays = repeatingOption.Item2 == RepeatingPeriod.Weeks ? new[] { recurring.LastRecurred.DayOfWeek } : new DayOfWeek[] {},
                        RepeatPastTransaction = false,
                        RepeatUntil = dateTimeService.Now.AddYears(10)
                    });
                    // Reusing the recurring record's Uid keeps the same identifier for the
                    // converted entry.
                    repeating.Id = recurring.Uid;
                    repeatingService.Insert(repeating);
                    // Transactions that pointed at this recurring record have that reference
                    // removed before the repeating version is stored.
                    transactionRepository.RemoveRecurrenceFor(recurring.Uid);
                }
                recurringRepository.Clear();
            }
            catch (Exception exception)
            {
                logger.Report(exception, "MigrateToVersion55 error");
            }
        }

        /// <summary>
        /// Maps each old recurrence kind to a (count, unit) pair. Every4WeekLong becomes (4,
        /// Weeks), while Every4Week becomes (4, Months). An unmapped kind throws
        /// ArgumentOutOfRangeException, which step 55's catch reports.
        /// </summary>
        private Tuple<int, RepeatingPeriod> ConvertToRepeatingOptions(RecurringTransaction recurring)
        {
            switch (recurring.RecuringType)
            {
                case RecurringType.EveryDay:
                    return new Tuple<int, RepeatingPeriod>(1, RepeatingPeriod.Days);
                case RecurringType.EveryWeek:
                    return new Tuple<int, RepeatingPeriod>(1, RepeatingPeriod.Weeks);
                case RecurringType.Every2WeekLong:
                    return new Tuple<int, RepeatingPeriod>(2, RepeatingPeriod.Weeks);
                case RecurringType.Every4WeekLong:
                    return new Tuple<int, RepeatingPeriod>(4, RepeatingPeriod.Weeks);
                case RecurringType.EveryMonth:
                    return new Tuple<int, RepeatingPeriod>(1, RepeatingPeriod.Months);
                case RecurringType.Every4Week:
                    return new Tuple<int, RepeatingPeriod>(4, RepeatingPeriod.Months);
                case RecurringType.EveryYear:
                    return new Tuple<int, RepeatingPeriod>(1, RepeatingPeriod.Years);
                default:
                    throw new ArgumentOutOfRangeException("recurring");
            }
        }

        /// <summary>
        /// Reads the current banks, then drops and recreates the Bank table and adds the general
        /// bank. An old bank is inserted again only if it has a phone number and its Uid is in
        /// usedBankUids. For example, a bank with a number but no linked category is dropped.
        /// </summary>
        private void ConvertBanks(IEnumerable<string> usedBankUids)
        {
            IEnumerable<Bank> banks = IoCContainer.Container.Resolve<IBankService>().SelectAll();
            
            dbManager.ExecuteNonQuery(SqlDropBankTable);
            dbManager.CreateTable<Bank>(); 
            IoCContainer.Container.Resolve<IBankService>().CreateGeneralBank();
            
            foreach (Bank bank in banks)
            {
                // Only the first phone number found for the bank is used, both as its new Name and
                // as its PhoneNumber.
                string phoneNumber = IoCContainer.Container.Resolve<IPhoneNumberRepository>().GetForBank(bank.Uid)
                    .Select(s => s.Value).FirstOrDefault();
                if (!string.IsNullOrEmpty(phoneNumber) && usedBankUids.Contains(bank.Uid))
                {
                    bank.Name = phoneNumber;
                    bank.PhoneNumber = phoneNumber;
                    IoCContainer.Container.Resolve<IBankService>().Insert(bank);
                }
            }
        }

        /// <summary>
        /// Creates one Linking row per category, with a fresh uid, copying the category's bank uid
        /// and card number.
        /// </summary>
        private void CreateLinkingForCategories(IList<Category> categoriesWithBanks)
        {
            foreach (Category category in categoriesWithBanks)
            {
                Linking linking = new Linking
                {
                    Uid = DbHelper.GenerateUid(),
                    CategoryUid = category.Uid,
                    BankUid = category.BankUid,
                    Number = category.CardNumber
                };
                IoCContainer.Container.Resolve<ILinkingRepository>().Insert(linking);
            }            
        }

        /// <summary>
        /// Builds and runs an ALTER TABLE ADD statement. For example, ("Counter", "Transaction",
        /// ColumnType.Int) gives ALTER TABLE [Transaction] ADD [Counter] INT. Errors, including an
        /// already existing column, are written to the console and swallowed, which is what lets
        /// steps add the same column more than once.
        /// </summary>
        private void AddColumn(string columnName, string tableName, ColumnType type)
        {
            try
            {
                string columnType = string.Empty;

                switch (type)
                {
                    case ColumnType.Boolean:
                        columnType = " BOOLEAN DEFAULT FALSE";
                        break;
                    case ColumnType.Varchar:
                        columnType = " VARCHAR";
                        break;
                    case ColumnType.DateTime:
                        columnType = " DATETIME";
                        break;
                    case ColumnType.Int:
                        columnType = " INT";
                        break;
                    // ColumnType.Default and any other value add the column with no declared type.
                    default:
                        break;
                }

                string sql = string.Format("ALTER TABLE [{0}] ADD [{1}]{2}", tableName, columnName, columnType);
                dbManager.ExecuteNonQuery(sql);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Unlike AddColumn, this does not catch errors, so a failed rename reaches the caller.
        /// </summary>
        private void RenameTable(string tableName, string newTableName)
        {
            string sql = string.Format("ALTER TABLE [{0}] RENAME TO [{1}]", tableName, newTableName);
            dbManager.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Creates the DebtPayment table and adds one row for each transaction whose
        /// DebtPaymentTransactionId is set. Each row pairs that id with the transaction's own Uid.
        /// </summary>
        private void CreateDebtPayments()
        {
            dbManager.CreateTable<DebtPayment>();

            var paymentTransactions = transactionService.GetAll(true).Where(t => !string.IsNullOrEmpty(t.DebtPaymentTransactionId));

            foreach (Transaction transaction in paymentTransactions)
            {
                DebtPayment debtPayment = debtFactory.Create(transaction.DebtPaymentTransactionId, transaction.Uid);
                debtRepository.Insert(debtPayment);
            }
        }

        /// <summary>
        /// IF EXISTS makes these drops succeed when the table is missing. Step 44 uses the
        /// PatternChain, Pattern and Bank drops.
        /// </summary>
        private const string SqlDropPatternChainTable = @"DROP TABLE IF EXISTS ""PatternChain""";
        private const string SqlDropPatternTable = @"DROP TABLE IF EXISTS ""Pattern""";
        private const string SqlDropBankTable = @"DROP TABLE IF EXISTS ""Bank""";
        private const string SqlDropCashFlowDataTable = @"DROP TABLE IF EXISTS ""CashFlowData""";
        
        /// <summary>
        /// Runs inside one database transaction. It adds the tag-related columns and the Tag table,
        /// turns categories that have a parent into tags, and updates non-deleted transactions.
        /// Finally it saves each category's tags with favourites first.
        /// </summary>
        private void TagsMigration()
        {
            dbManager.BeginTransaction();

            AddColumn("DestinationUidVer2", "Transaction", ColumnType.Default);
            AddColumn("TagLine", "Transaction", ColumnType.Default);
            AddColumn("TagLine", "RecurringTransaction", ColumnType.Default);
            dbManager.CreateTable<Tag>();

            var categories = categoryRepository.GetAll();
            // When the repository gives null, the method returns before any category or
            // transaction is converted.
            if (categories == null)
                return;

            
            var categoryWithParentUid = categories.Where(category => !String.IsNullOrEmpty(category.ParentUid));
            foreach (Category category in categoryWithParentUid)
            {
                // Only categories with a ParentUid are converted; top-level categories stay as
                // they are.
                CompatibilityService.ConvertToTags(category);
            }

            var transactions = transactionService.GetAll(true).Where(t => !t.Deleted);
            CompatibilityService.UpdateToCompatibilityWithCurrentVersion(transactions);

            foreach (Category category in categories)
            {
                IList<Tag> tags = tagController.GetForCategory(category.Uid);
                // OrderByDescending on a bool puts favourites first. LINQ ordering is stable, so
                // tags keep their earlier order within each group.
                tags = tags.OrderByDescending(tag=>tag.IsFavourite).ToList();
                tagController.Update(tags);
            }

            dbManager.CommitTransaction();
        }
    }
}
