/*
 * Starts the Android application process and tracks which activity resumes count as the app coming
 * back to the foreground. CKApp.OnCreate runs once per process. It first starts the UxZoom,
 * Flurry, Amplitude and Raygun clients. It then registers the app's service interfaces with the
 * shared TinyIoC container and hands that container to the app-wide Container wrapper. Only after
 * that does it resolve settings to set the text language, the crash-report user identity, the
 * promo card platform and the session timing event. ApplicationResume is a separate stateful
 * helper that CKApp creates and exposes; it compares each resumed activity type with the one seen
 * on the previous call.
 */
using System;
using Android.App;
using Android.Runtime;
using EvdeRen.Data;
using EvdeRen.Logic.IoCContainer;
using TinyIoC;
using Logic.EventBus;
using Com.Vigo.Vigosdk;
using Android.Content;
using Evderen.Services.CommonLogic.Interfaces;
using Evderen.Logic.Synchronization.Mergers;
using EvdeRen.Data.Transactions.Factories;
using Data.CashFlow;
using EvdeRen.Droid.Premium;
using Logic.CashFlow;
using Logic.Categories;
using Logic.Export.Interfaces;
using Logic.FinanceAnalytics;
using Logic.Socials;
using Logic.Statistics;
using Data.Statistics;
using Logic.Feed;
using Logic.Feed.Builders;
using Logic.Feed.Snippets;
using EvdeRen.Droid.TextFormatters;
using EvdeRen.Droid.Utils;
using Evderen.Services.CommonLogic.Categories;
using EvdeRen.Data.Feed;
using Feed.Adapter;
using Feed.Mapper;
using Java.Util;
using Utils.BitmapProcessor;
using MainScreen.Coins.Factory;
using Mindscape.Raygun4Net;
using EvdeRen.Logic;
using EvdeRen.Logic.Authorization;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Purchases;
using EvdeRen.Logic.Services;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Sms.Converter;
using EvdeRen.Logic.Synchronization;
using EvdeRen.Logic.Tags;
using EvdeRen.Logic.Transactions.Repeating;
using EvdeRen.Logic.Categories.Factories;
using EvdeRen.Droid.Social;
using EvdeRen.Droid.Social.Facebook;
using EvdeRen.Droid.Social.Vk;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Factory;
using EvdeRen.Data.Sms.Repositories;
using Logic;
using Evderen.Logic.Transactions.Interfaces;
using EvdeRen.Droid.Referral;
using EvdeRen.Droid.Widget;
using Com.Amplitude.Api;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Keeps the type of the last resumed activity and a one-shot override flag, so successive
    /// resume calls can tell a repeat of the same screen from navigation between screens. CKApp
    /// holds one instance, so this state lasts as long as the process.
    /// </summary>
    public class ApplicationResume
    {
        /// <summary>
        /// One-shot flag set by ForceNextOnResumeIsNotApplicationResume; the next non-passcode
        /// resume call reads it, forces the result to false and clears it.
        /// </summary>
        private bool _nextOnResumeIsNotApplicationResumeAnyway;
        /// <summary>
        /// Type of the activity seen on the previous resume call; null means no activity has been
        /// seen yet, or that ForceNextOnResumeIsApplicationResume reset the history.
        /// </summary>
        private Type _prevResumedActivity;

        public ApplicationResume()
        {
        }

        /// <summary>
        /// Returns true when the resumed activity is the first one seen or has the same type as the
        /// previous one, and false when the type differs or is PasscodeActivity. Trace:
        /// MainActivity resumes first, prev is null, so true. The passcode screen resumes, prev
        /// becomes PasscodeActivity, false. MainActivity resumes again, the type differs, so false
        /// and prev becomes MainActivity. MainActivity resumes once more, the types match, true.
        /// </summary>
        public bool IsThisOnResumeApplicationOnResume(Activity activity)
        {
            // The passcode screen never counts as an application resume, but it is still recorded,
            // so the activity shown after it is compared against PasscodeActivity and yields
            // false. This early return also leaves the force flag untouched, so the next
            // non-passcode activity consumes it instead.
            if (activity.GetType() == typeof(PasscodeActivity))
            {
                _prevResumedActivity = activity.GetType();
                return false;
            }

            bool result;

            // Nothing recorded yet, so the first activity seen counts as a resume.
            if (_prevResumedActivity == null)
            {
                _prevResumedActivity = activity.GetType();
                result = true;
            }
            else if (_prevResumedActivity.Equals(activity.GetType()))
            {
                // Same type as on the previous call, with no other activity resumed in between, so
                // it counts as an application resume.
                result = true;
            }
            else
            {
                // A different activity means navigation inside the app: record it and report
                // false.
                _prevResumedActivity = activity.GetType();
                result = false;
            }

            // Applied after the comparison so the recorded type is still updated; the override
            // only changes the returned value and then clears itself.
            if (_nextOnResumeIsNotApplicationResumeAnyway)
            {
                _nextOnResumeIsNotApplicationResumeAnyway = false;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Suppresses exactly one upcoming result: the next non-passcode call returns false
        /// whatever the type comparison says. Calling this twice before that resume still
        /// suppresses only one result.
        /// </summary>
        public void ForceNextOnResumeIsNotApplicationResume()
        {
            _nextOnResumeIsNotApplicationResumeAnyway = true;
        }
        
        /// <summary>
        /// Clears the history and any pending suppression, so the next non-passcode resume finds a
        /// null previous type and returns true.
        /// </summary>
        public void ForceNextOnResumeIsApplicationResume()
        {
            _prevResumedActivity = null;
            _nextOnResumeIsNotApplicationResumeAnyway = false;
        }
    }
    
    /// <summary>
    /// Name sets the Java class name that Android uses for this application class; the attribute
    /// also turns off debugging and turns on hardware acceleration for the whole app.
    /// </summary>
    [Application(Label = "EvdeRen", Name="evderen.droid.CKApp", Icon="@drawable/ic_launcher", Theme = "@style/ThemeLight", Debuggable = false, HardwareAccelerated = true)]
    public class CKApp : Application
    {
        private const string Tag = "CKAPP";

        //keys for analytics tags
        private const string _flurryKey = "YOUR_FLURRY_API_KEY";
        private const string _amplitudeKey = "YOUR_AMPLITUDE_API_KEY";
        private const string _xamarinInsightsKey = "YOUR_XAMARIN_INSIGHTS_API_KEY";
        private const string _raygunKey = "YOUR_RAYGUN_API_KEY";
        /// <summary>
        /// Public and mutable static, so other classes can read or change it without an instance.
        /// </summary>
        public static string AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY";
        private const string _uxZoomKey = "YOUR_UXZOOM_KEY";
        /// <summary>
        /// Xamarin.Android uses this JNI handle constructor to create the managed wrapper for the
        /// Java-side application object; it does no setup, and all initialization happens in
        /// OnCreate.
        /// </summary>
        public CKApp(IntPtr i, JniHandleOwnership j) : base(i, j)
        {
        }
        
        /// <summary>
        /// Static handle to the running application, assigned at the start of OnCreate; it is null
        /// before OnCreate runs.
        /// </summary>
        public static CKApp App { get; private set; }
        /// <summary>
        /// Created in OnCreate once the container is initialized, and null until then.
        /// </summary>
        public ApplicationResume ApplicationResume { get; private set; }
        /// <summary>
        /// Client for UxZoom session events, created and initialized first in OnCreate.
        /// </summary>
        public VigoBusiness UxZoom { get; private set; }
        /// <summary>
        /// OnCreate only resets this to false; the public setter lets other code mark when startup
        /// work is complete.
        /// </summary>
        public bool FullyInitialized { get; set; }

        /// <summary>
        /// Startup order matters. Analytics and crash reporting start before any service exists,
        /// all registrations finish before Container.Init, and every Container.Resolve comes after
        /// Init.
        /// </summary>
        public override void OnCreate()
        {
            // Runs the base first so the Android application is in place before anything uses this
            // instance as a Context.
            base.OnCreate();

            // Assigned before anything else so code reached during startup can already use
            // CKApp.App.
            App = this;
            FullyInitialized = false;
            UxZoom = new VigoBusiness(this);
            UxZoom.Init(_uxZoomKey);

            // Failures in starting these events are caught and only written to the console, so an
            // analytics problem cannot stop application startup. The Init call above sits outside
            // this guard.
            try 
            { 
                UxZoom.StartEvent(AnalyticEventEnum.SessionStart.GetName()); 
                UxZoom.StartEvent(AnalyticEventEnum.Registration.GetName());
            }
            catch (Exception e)
            {
                Console.WriteLine("Не доверяю я UxZoom");
            }

            // Flurry, Amplitude and Raygun all start with this application as context; Amplitude's
            // foreground tracking follows the app moving between foreground and background.
            Flurry.Analytics.FlurryAgent.Init(this, _flurryKey);

            AmplitudeClient.Instance.Initialize(this, _amplitudeKey).EnableForegroundTracking(this);
            // Raygun is attached before the container is built, so unhandled exceptions in the
            // rest of startup can be reported.
            RaygunClient.Attach(_raygunKey);

            // TinyIoCContainer.Current is the process-wide container instance, and every
            // registration below goes into it.
            TinyIoCContainer innerContainer = TinyIoCContainer.Current;

            // In TinyIoC a plain Register from interface to implementation is a singleton: the
            // first Resolve builds the instance, and later Resolves, including constructor
            // injection into other services, get that same object. Nothing is constructed at
            // registration time, so these lines do not have to follow dependency order.
            innerContainer.Register<IGuidFactory, GuidFactory>();
            innerContainer.Register<Services.CommonLogic.Common.IDateTimeService,
                Data.Helpers.MobileDateTimeService>();
            innerContainer.Register<IBankFactory, BankFactory>();
            innerContainer.Register<IPatternFactory, PatternFactory>();
            innerContainer.Register<ILinkingFactory, LinkingFactory>();
            innerContainer.Register<IPatternConverter, PatternConverter>();
            innerContainer.Register<IIdFactory, IdFactory>();
            innerContainer.Register<ICoinProgressFactory, CoinProgressFactory>();
            // Two logger interfaces from different namespaces are each bound to a RaygunLogger
            // type, so code depending on either interface gets a Raygun-backed logger.
            innerContainer.Register<Data.Common.ILogger, Common.RaygunLogger>();
            innerContainer.Register<Evderen.Services.CommonLogic.Interfaces.ILogger, EvdeRen.Common.RaygunLogger>();
            innerContainer.Register<ICryptService, CryptService>();
            innerContainer.Register<ILicenseRepository, LicenseRepository>();
            innerContainer.Register<IAnalyticsService, AndroidAnalyticsService>();
            innerContainer.Register<IDbManager, DbManager>();
            innerContainer.Register<ICategoryRepository, Data.Categories.CategoryCacheRepository>();
            innerContainer.Register<ITransactionRepository, TransactionRepository>();
            innerContainer.Register<ITransactionService, Evderen.Logic.Transactions.TransactionService>();
            innerContainer.Register<ITransactionAmountValidator, Evderen.Logic.Transactions.TransactionAmountValidator>();
            innerContainer.Register<ISmsService, SmsService>();
            innerContainer.Register<ISettingsStorage, AndroidSettingsStorage>();
            innerContainer.Register<IInstallReferrer, InstallReferrer>();
            innerContainer.Register<Droid.Promo.IPromoManager, Droid.Promo.PromoManager>();
            innerContainer.Register<IOldStatisticsManager, OldStatisticsManager>();
            innerContainer.Register<IOldStatisticsService, OldStatisticsService>();
            innerContainer.Register<IStatisticsService, StatisticsService>();
            innerContainer.Register<IStatisticsRepository, StatisticsRepository>();
            innerContainer.Register<IStatisticsController, StatisticsController>();
            innerContainer.Register<IStatisticValueConverter, StatisticValueConverter>();
            // AsMultiInstance makes each Resolve build a new object, so each consumer of these
            // managers keeps its own options and filter state instead of sharing a singleton.
            innerContainer.Register<IStatisticOptionsManager, StatisticOptionsManager>().AsMultiInstance();
            innerContainer.Register<IStatisticFiltersManager, StatisticFiltersManager>().AsMultiInstance();
            innerContainer.Register<ISettingsService, SettingsService>();
            innerContainer.Register<IUnconfirmedPurchasesStorage, UnconfirmedPurchasesStorage>();
            innerContainer.Register<ILicenseManager, LicenseManager>();
            innerContainer.Register<ICurrencyService, CurrencyService>();
            innerContainer.Register<Evderen.Services.CommonLogic.Currencies.ICurrencyValuesStorage, Evderen.Logic.Services.CurrencyValuesStorage>();
            innerContainer.Register<Evderen.Services.CommonLogic.Currencies.ICurrencyKeyStorage, Evderen.Services.CommonLogic.Currencies.CurrencyKeyStorage>();
            innerContainer.Register<Evderen.Services.CommonLogic.Currencies.ICurrencyRateService, MobileCurrencyRateService>();
            // Delegate registration: each Resolve of IMobileCurrencyRateService runs the lambda,
            // which returns the ICurrencyRateService singleton cast with as, so both interfaces
            // reach the same MobileCurrencyRateService object. If that binding pointed at a type
            // that does not implement IMobileCurrencyRateService, the as cast would return null
            // rather than throw.
            innerContainer.Register<IMobileCurrencyRateService>(
                (c, p) => c.Resolve<Evderen.Services.CommonLogic.Currencies.ICurrencyRateService>() as IMobileCurrencyRateService);
            innerContainer.Register<Evderen.Services.CommonLogic.Currencies.ICurrencyFormatService, Evderen.Services.CommonLogic.Currencies.CurrencyFormatService>();
            innerContainer.Register<Evderen.Services.CommonLogic.Categories.ICategoryColorManager, Evderen.Services.CommonLogic.Categories.CategoryColorManager>();
            innerContainer.Register<IExportService, ExportService>();
            innerContainer.Register<IEventBus, EventBus>();
            innerContainer.Register<Evderen.Services.CommonLogic.Common.IDateSpanCalculator,
                Evderen.Services.CommonLogic.Common.DateSpanCalculator>();
            innerContainer.Register<Evderen.Services.CommonLogic.Budgeting.IBudgetingPeriodService, 
                Evderen.Services.CommonLogic.Budgeting.BudgetingPeriodService>();
            innerContainer.Register<Evderen.Services.CommonLogic.Budgeting.IBudgetAmountService,
                Evderen.Services.CommonLogic.Budgeting.BudgetAmountService>();
            innerContainer.Register<IBudgetController, BudgetController>();
            innerContainer.Register<IRecurringTransactionRepository, RecurringTransactionRepository>();
            innerContainer.Register<IDebtService, DebtService>();
            innerContainer.Register<IDebtTransactionFactory, DebtTransactionFactory>();
            innerContainer.Register<ISynchronizationService, SynchronizationService>();
            innerContainer.Register<ISyncHandler, SyncHandler>();
            innerContainer.Register<ISyncBuilder, SyncBuilder>();
            innerContainer.Register<ILocalDataEraser, LocalDataEraser>();
            innerContainer.Register<Evderen.Services.CommonLogic.Transactions.ITransactionDistributor, Data.TransactionDistributor>();
            innerContainer.Register<ITransactionController, TransactionController>();
            innerContainer.Register<ITransactionTypeResolver, Evderen.Logic.Transactions.TransactionTypeResolver>();
            innerContainer.Register<ICategoryService, CategoryService>();
            innerContainer.Register<ICategoryUiController, CategoryUiController>();
            innerContainer.Register<IUpdatedCategoryPool, UpdatedCategoryPool>();
            innerContainer.Register<ICategoryAmountManager, CategoryAmountManager>();
            innerContainer.Register<IApplicationController, ApplicationController>();
            innerContainer.Register<ITransactionHistoryService, TransactionHistoryService>();
            innerContainer.Register<IPhoneNumberRepository, PhoneNumberRepository>();
            innerContainer.Register<IBankRepository, Data.BankRepository>();
            innerContainer.Register<IPatternRepository, Data.Sms.PatternRepository>();
            innerContainer.Register<IPatternService, PatternService>();
            innerContainer.Register<ISmsMetaInfoRepository, SmsMetaInfoRepository>();
            innerContainer.Register<ISmsService, SmsService>();
            innerContainer.Register<ILocationService, LocationService>();
            innerContainer.Register<IDebtPaymentRepository, DebtPaymentRepository>();
            innerContainer.Register<IBankService, BankService>();
            innerContainer.Register<IInvitesService, InvitesService>();
            innerContainer.Register<IEmailsCollectionService, EmailsCollectionService>();
            innerContainer.Register<Data.Tags.ITagRepository, Data.Tags.TagRepository>();
            innerContainer.Register<ITagService, TagService>();
            innerContainer.Register<ITagController, TagController>();
            innerContainer.Register<ICompatibilityService, CompatibilityService>();
            innerContainer.Register<IProfilesStorage, AndroidProfilesStorage>();
            innerContainer.Register<IAuthController, AuthController>();
            innerContainer.Register<ITimePeriodFilter, TimePeriodFilter>();
            innerContainer.Register<IAccountFilter, AccountFilter>();
            innerContainer.Register<IPieStatisticScreenController, Logic.ScreenControllers.PieStatisticScreenController>();
            innerContainer.Register<IFeedService, FeedService>();
            innerContainer.Register<ITransactionsCardsBuider, TransactionsCardsBuider>();
            innerContainer.Register<IFeedSnippetsCardsBuilder, FeedSnippetsCardsBuilder>();
            innerContainer.Register<ICategoryEditingCardsBuilder, CategoryEditingCardsBuilder>();
            innerContainer.Register<IGoalManagmentCardsBuilder, GoalManagmentCardsBuilder>();
            innerContainer.Register<IStatisticsCardsBuilder, StatisticsCardsBuilder>();
            innerContainer.Register<IPromoCardsService, PromoCardsService>();
            innerContainer.Register<IPromoSnippetsRepository, PromoSnippetsRepository>();
            innerContainer.Register<IFbAdsService, AndroidFbAdsService>();
            innerContainer.Register<IColorGenerator, ColorGenerator>();
            innerContainer.Register<IRecentlyDeletedTransactionController, RecentlyDeletedTransactionController>();
            innerContainer.Register<ISaleService, SaleService>();
            innerContainer.Register<INotificationService, AndroidNotificationService>();
            innerContainer.Register<INotificationServiceSettings, NotificationServiceSettings>();
            innerContainer.Register<IPurchaseProtocol, PurchaseProtocol>();
            innerContainer.Register<IRegexParser, RegexParser>();
            innerContainer.Register<IAmountParser, AmountParser>();
            innerContainer.Register<ICurrencyParser, CurrencyParser>();
            innerContainer.Register<ITypeParser, TypeParser>();
            innerContainer.Register<IMerchantParser, MerchantParser>();
            innerContainer.Register<ISmsParser, SmsParser>();
            innerContainer.Register<ILinkingRepository, Data.Sms.LinkingRepository>();
            innerContainer.Register<ILinkingService, LinkingService>();
            innerContainer.Register<Logic.Serialization.IJsonSerializer, Logic.Serialization.JsonSerializer>();
            innerContainer.Register<Logic.Sms.Protocol.ISmsProtocol, Logic.Sms.Protocol.SmsProtocol>();
            innerContainer.Register<Logic.Sms.Protocol.ISmsProtocolConverter, 
                global::Calvalin.EvdeRen.Logic.Sms.Protocol.SmsProtocolConverter>();
            innerContainer.Register<Logic.Sms.Factory.ISmsMetaInfoFactory, 
                Logic.Sms.Factory.SmsMetaInfoFactory>();
            innerContainer.Register<IBankConverter, BankConverter>();
            innerContainer.Register<ICashFlowRepository, CashFlowRepository>();
            innerContainer.Register<ICashFlowService, CashFlowService>();
            innerContainer.Register<Evderen.Logic.CashFlow.ICashFlowDataFactory, Evderen.Logic.CashFlow.CashFlowDataFactory>();
            innerContainer.Register<ISocialAccountsStorage, AndroidSocialAccountsStorage>();
            innerContainer.Register<IFinanceAnalyticsService, FinanceAnalyticsService>();
            innerContainer.Register<IResponseValidator, ResponseValidator>();
            innerContainer.Register<IVkAuthenticatorHelper, DummyVkAuthenticatorHelper>();
            innerContainer.Register<IFbAuthenticatorHelper, DummyFbAuthenticatorHelper>();
            innerContainer.Register<IUrlEncoder, UrlEncoder>();
            innerContainer.Register<IAuthenticationResponeParser, AuthenticationResponeParser>();
            innerContainer.Register<IVkAuthenticator, VkAuthenticator>();
            innerContainer.Register<IFbAuthenticator, FbAuthenticator>();
            innerContainer.Register<IVkService, VkService>();
            innerContainer.Register<IFbService, FbService>();
            innerContainer.Register<IAmountValidator, AmountValidator>();
            innerContainer.Register<ICategoryNameValidator, CategoryNameValidator>();
            innerContainer.Register<IAndroidUtils, AndroidUtils>();
            innerContainer.Register<IFacebookUtils, FacebookUtils>();
            innerContainer.Register<IVkUtils, VkUtils>();
            innerContainer.Register<IBitmapCache, BitmapCache>();
            innerContainer.Register<IBitmapByteArrayProcessor, BitmapByteArrayProcessor>();
            innerContainer.Register<IFeedDataMapper, FeedDataMapper>();
            // Multi-instance, so each consumer gets its own feed adapter data manager and its own
            // data.
            innerContainer.Register<IFeedAdapterDataManager, FeedAdapterDataManager>().AsMultiInstance();
            innerContainer.Register<IMigrationService, Logic.MigrationService>();
            innerContainer.Register<ICsvFormatter, global::Logic.Export.CsvFormatter>();
            innerContainer.Register<IDumpService, Logic.DumpService>();
            innerContainer.Register<IMailSender, MailSender>();
            // Each closed IMerger<T> is a separate registration key, so resolving
            // IMerger<Data.Category> returns CategoryMerger, and the same holds for transactions,
            // tags and repeating transactions.
            innerContainer.Register<IMerger<Data.Category>, CategoryMerger>();
            innerContainer.Register<IMerger<Data.Transaction>, TransactionMerger>();
            innerContainer.Register<IMerger<Data.Tags.Tag>, TagMerger>();
            innerContainer.Register<IMerger<Data.Transactions.RepeatingTransactions.RepeatingTransaction>, RepeatingMerger>();
            // Multi-instance, so each consumer gets a fresh category icon service.
            innerContainer.Register<ICategoryIconsService, CategoryIconsService>().AsMultiInstance();
            // RegisterMultiple adds each type as a named registration of the same interface, so
            // ResolveAll or an IEnumerable<ICategoryIconNames> constructor parameter yields all
            // three of them.
            innerContainer.RegisterMultiple<ICategoryIconNames>(new []
            {
                typeof(AccountIconNames),
                typeof(ExpenseIconNames),
                typeof(IncomeIconNames)
            });
            innerContainer.Register<ICategoryIconNamesFactory, CategoryIconNamesFactory>();
            innerContainer.RegisterMultiple<ICategoryLimits>(new[]
            {
                typeof(AccountLimits),
                typeof(ExpenseLimits),
                typeof(IncomeLimits)
            });
            innerContainer.Register<ICategoryLimitsFactory, CategoryLimitsFactory>();
            // Four validators are registered under one interface and resolve together as a set, in
            // the same way as the icon names and limits.
            innerContainer.RegisterMultiple<ICategoryAmountValidator>(new[]
            {
                typeof(IncomeAmountValidator),
                typeof(AccountAmountValidator),
                typeof(ExpenseAmountValidator),
                typeof(GoalAmountValidator)
            });
            innerContainer.Register<ICategoryAmountValidatorsFactory, CategoryAmountValidatorsFactory>();
            innerContainer.Register<ITransactionFactory, Data.Transactions.Factories.TransactionFactory>();
            innerContainer.Register<ICategoryFactory, CategoryFactory>();
            innerContainer.Register<IGoalService, GoalService>();
            innerContainer.Register<IAppBackgroundDetector, AppBackgroundDetector>();
            innerContainer.Register<IPremiumActivityIntentFactory, PremiumActivityIntentFactory>();
            innerContainer.Register<EvdeRen.Logic.ABTesting.IAbTestingService, EvdeRen.Logic.ABTesting.AbTestingService>();
            // The standard, Halloween sale and regular sale variants of the in-app provider and of
            // the premium text formatter are registered as sets. Consumers receive every variant
            // rather than one chosen here.
            innerContainer.RegisterMultiple<Premium.InAppProviders.IInAppProvider>(new[]
            {
                typeof(Premium.InAppProviders.InAppProviderStandard),
                typeof(EvdeRen.Droid.Classes.Premium.InAppProviders.InAppProviderHalloweenSale),
                typeof(EvdeRen.Droid.Classes.Premium.InAppProviders.InAppProviderRegularSale)
            });
            innerContainer.RegisterMultiple<IPremiumTextFormatter>(new[]
            {
                typeof(PremiumTextFormatterStandard),
                typeof(EvdeRen.Droid.Classes.Premium.TextFormatters.PremiumTextFormatterHalloweenSale),
                typeof(EvdeRen.Droid.Classes.Premium.TextFormatters.PremiumTextFormatterRegularSale)
            });
            // This non-generic list serves code that enumerates all remote settings. The two
            // generic registrations below bind each typed setting interface on its own key, so a
            // consumer can resolve a single setting by its value type.
            innerContainer.RegisterMultiple<global::Logic.RemoteConfig.Settings.IRemoteSetting>(new[]
            {
                typeof(global::Logic.RemoteConfig.Settings.AutoRenewableABTestPercentSetting),
                typeof(global::Logic.RemoteConfig.Settings.SaleSetting)
            });
            innerContainer.Register<global::Logic.RemoteConfig.Settings.IRemoteSetting<Evderen.Services.CommonLogic.RemoteConfig.AutoRenewableABTestPercent>, global::Logic.RemoteConfig.Settings.AutoRenewableABTestPercentSetting>();
            innerContainer.Register<global::Logic.RemoteConfig.Settings.IRemoteSetting<Evderen.Services.CommonLogic.RemoteConfig.Sale>, global::Logic.RemoteConfig.Settings.SaleSetting>();

            innerContainer.Register<global::Logic.Denomination.IDenominationManager, global::Logic.Denomination.DenominationManager>();
            innerContainer.Register<INotificationServiceSettings, NotificationServiceSettings>();
            innerContainer.Register<IAndroidWidgetManager, AndroidWidgetManager>();
            innerContainer.Register<Evderen.Services.CommonLogic.Categories.ICategoryBudgetHelper, 
                Evderen.Services.CommonLogic.Categories.CategoryBudgetHelper>();
            innerContainer.Register<IRepeatingTransactionFactory, RepeatingTransactionFactory>();
            innerContainer.Register<IRepeatingTransactionService, RepeatingTransactionService>();
            innerContainer.Register<IRepeatingTransactionRepository, RepeatingTransactionRepository>();
            innerContainer.Register<Data.Transactions.RepeatingTransactions.IRepeatingModelConverter,
                Data.Transactions.RepeatingTransactions.RepeatingModelConverter>();
            innerContainer.Register<Logic.SearchEngine.ISearchIndexController, Logic.SearchEngine.EmptySearchIndexController>();
            innerContainer.Register<IProtoConverter, ProtoConverter>();
            innerContainer.Register<global::Logic.RemoteConfig.Protocol.IRemoteConfigProtocol, global::Logic.RemoteConfig.Protocol.RemoteConfigProtocol>();
            innerContainer.Register<global::Logic.RemoteConfig.IRemoteConfigService, global::Logic.RemoteConfig.RemoteConfigService>();
            innerContainer.Register<global::Logic.HalloweenSale.IHalloweenSaleManager,
                global::Logic.HalloweenSale.HalloweenSaleManager>();
            innerContainer.Register<IUpsaleManager, UpsaleManager>();
            innerContainer.Register<global::Logic.SaleSpace.ISaleManager, global::Logic.SaleSpace.SaleManager>();

            // Wraps the populated container in an adapter and installs it in the app-wide
            // Container; every Container.Resolve below depends on this having run first.
            Logic.IoCContainer.Container.Init(new TinyIocAdapter(innerContainer));

            // Created fresh for each process, so resume history starts empty.
            ApplicationResume = new ApplicationResume();

            // Receives the application context rather than an activity.
            MultipleScreens.Init(Android.App.Application.Context);

            // First resolve from the container, so SettingsService and its constructor
            // dependencies are built here.
            ISettingsService settingsService = Logic.IoCContainer.Container.Resolve<ISettingsService>();

            // Text is set to the stored application language in Application.OnCreate, which runs
            // before any activity is created; the second argument is an empty string.
            Text.Init(settingsService.ApplicationLanguage, String.Empty);

            // Crash reports are tagged with the sync email only when one is stored; with a null or
            // empty email the Raygun user info is left unset. When set, the same email fills the
            // identifier, Email and FullName.
            if (!String.IsNullOrEmpty(settingsService.EmailForSync))
            {
                RaygunClient.Current.User = settingsService.EmailForSync;
                RaygunClient.Current.UserInfo =
                    new Mindscape.Raygun4Net.Messages.RaygunIdentifierMessage(settingsService.EmailForSync)
                    {
                        Email = settingsService.EmailForSync,
                        FullName = settingsService.EmailForSync
                    };
            }

            // IPromoCardsService is a singleton registration, so setting CardPlatform on this
            // instance applies to every later consumer that resolves it.
            IPromoCardsService promoCardsService = Logic.IoCContainer.Container.Resolve<IPromoCardsService>();
            promoCardsService.CardPlatform = Evderen.Services.CommonLogic.Enums.CardPlatform.Android;

            // Ends the SessionStart timed event through the app's analytics service as the last
            // step of startup.
            IAnalyticsService analyticsService = Logic.IoCContainer.Container.Resolve<IAnalyticsService>();
            analyticsService.EndTimedEvent(AnalyticEventEnum.SessionStart);
        }
    }
}
