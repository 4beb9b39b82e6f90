/*
 * Keeps the app's preferences, flags, sync state and cached currency rates as key-value entries in
 * an ISettingsStorage, with each property reading or writing one string key through the private
 * typed helpers at the end of the class. Dates are stored as tick counts in text, while booleans,
 * ints, longs, strings and string arrays go straight to the storage's typed getters and setters.
 * The constructor seeds defaults only when the stored logic version reads as 0, and it overwrites
 * the passcode delay on every construction. Some setters also raise events, notify the event bus
 * or refresh notifications. Two properties keep an in-memory cache alongside the stored value.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Net;
using Android.Telephony;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Logic
{
    public class SettingsService : ISettingsService
    {
		/// <summary>
		/// Written into the "version" key on a fresh install and compared with it by
		/// NeedMakeMigrate, so raising it makes existing installs report that a migration is
		/// needed.
		/// </summary>
		private const int lastLogicVersion = 55;
        /// <summary>
        /// Prefix for per-currency rate keys, so the rate for code EUR is stored under
        /// "currencyrate_EUR".
        /// </summary>
        private const string currencyRatePrefix = "currencyrate_";
        /// <summary>
        /// Keeps a partner's accepted flag apart from its availability flag, which is stored under
        /// the bare partner name.
        /// </summary>
        private const string partnersOfferAcceptedPrefix = "offeraccepted_";
        /// <summary>
        /// Written into "PlatformActualVersion" on a fresh install and exposed as
        /// LastPlatformVersion, so it can be compared with CurrentPlatformVersion.
        /// </summary>
        private const int lastPlatformVersion = 18;

        private readonly ISettingsStorage settingsStorage;
        /// <summary>
        /// Notified through SyncStateChanged whenever AllChangesSynchronized is set to false.
        /// </summary>
        private readonly global::Logic.EventBus.IEventBus eventBus;
        /// <summary>
        /// Period start written on a fresh install and returned by GetDefaultPeriodStartsAt.
        /// </summary>
        private static readonly DateTime DefaultPeriodStartsAt = new DateTime(2010, 10, 1);
        /// <summary>
        /// Cache for DurationOfPeriod, filled on the first get or on any set. Later gets skip
        /// storage, so a value written to the same key by other code is not seen by this instance.
        /// </summary>
        private DurationOfPeriod? _durationOfPeriod;
        /// <summary>
        /// Cache for PeriodStartsAt, filled by the same rule. When it is filled through the setter,
        /// it holds only the date part.
        /// </summary>
        private DateTime? _periodStartsAt;

        public SettingsService(ISettingsStorage settingsStorage, global::Logic.EventBus.IEventBus eventBus)
        {
            // The event bus must be assigned before the defaults below, because setting
            // AllChangesSynchronized to false calls eventBus.SyncStateChanged().
            this.eventBus = eventBus;

            this.settingsStorage = settingsStorage;

            // A stored version of 0 is taken as a fresh install, and only then are the defaults
            // below written. Existing installs skip this block and keep their stored values.
            if (CurrentLogicVersion == 0)
            {
                CurrentLogicVersion = lastLogicVersion; //ставим последнюю версию
                CurrentPlatformVersion = lastPlatformVersion;
                LastTimeDayReportShown = DateTime.MinValue;
                LastOpenedDate = DateTime.Now.Date;
                // SaveBool is called directly instead of the NotificationsEnabled setter, so no
                // INotificationService is resolved or updated during construction. The value left
                // stored after this block is true.
                SaveBool(false, "NotificationsEnabled"); //notification was disabled before settings
                PasscodeValue = string.Empty;
                SaleShownDate = DateTime.MinValue;
                ColoredExpensesEnabled = true;
                DailyReportsEnabled = true;
                LaunchesCount = 0;
                BudgetType = BudgetType.NotChosen;
                SaveBool(true, "NotificationsEnabled"); //notification is default
                SoundsEnabled = true;
                // Setting DurationOfPeriod and PeriodStartsAt through their properties also fills
                // their in-memory caches.
                DurationOfPeriod = DurationOfPeriod.Month;

                PeriodStartsAt = DefaultPeriodStartsAt;
                ShowBudgettingValuesInMainScreen = true;
                LocalSyncTimestamp = 0;
                ServerSyncTimestamp = 0;
                EmailForSync = string.Empty;
                SessionKeyForSync = string.Empty;
                ApplicationLanguage = "default";
                // Setting this to false fires SyncStateChanged on the event bus. Setting
                // AllSettingsSynchronized to false on the next line sets it false again, so the
                // bus is notified twice here.
                AllChangesSynchronized = false;
                AllSettingsSynchronized = false;
                DateForDayBill = DateTime.MinValue;
                ApplePaymentString = string.Empty;
            }

            // Runs on every construction and writes the stored income panel flag back unchanged.
            FirstTimeIncomePanelShow = GetBool("first_income_panel");
            // Runs on every construction, so any passcode delay stored earlier is replaced by 180
            // seconds each time the service is created.
            PasscodeDelaySeconds = 180;
            Save();
        }

        /// <summary>
        /// Each event starts with an empty handler, so the setters can raise it without a null
        /// check even when nobody has subscribed.
        /// </summary>
        public event Action ColoredExpensesChanged = () => { };

        public event Action UserStateChanged = () => { };

        public event Action ShowBannerChanged = () => { };

        public event Action IncomeModeChanged = () => { };

        public string AppVersion
        {
            get { return "Android 2.0 Beta"; }
        }

        public bool NeedMakeMigrate
        {
            // True whenever the stored version differs from 55, whether it is lower or higher. A
            // fresh install stores 55 in the constructor, so for it this reads false.
            get { return !(CurrentLogicVersion == LastLogicVersion); }
        }

        public string PendingNotifications
        {
            get { return GetString("PendingNotifications"); }
            set { SaveString(value, "PendingNotifications"); }
        }

        public string PendingNotificationsRequestCodes
        {
            get { return GetString("PendingNotificationsRequestCodes"); }
            set { SaveString(value, "PendingNotificationsRequestCodes"); }
        }

        public DateTime LocalSyncDate
        {
            // Treats LocalSyncTimestamp as DateTime ticks. The constructor's 0 gives
            // DateTime.MinValue, and new DateTime(long) leaves the kind Unspecified.
            get { return new DateTime(LocalSyncTimestamp); }
        }

        public DateTime ServerSyncDate
        {
            // Uses the same tick conversion for ServerSyncTimestamp.
            get { return new DateTime(ServerSyncTimestamp); }
        }

        public string TrialPaymentTransactionReceipt
        {
            get { return GetString("TrialPaymentTransactionReceipt"); }
            set { SaveString(value, "TrialPaymentTransactionReceipt"); }
        }

        public int TrialInappType
        {
            get { return GetInt("TrialInappType"); }
            set { SaveInt(value, "TrialInappType"); }
        }

        public bool IsTrialSubscription
        {
            get { return GetBool("IsTrialSubscription"); }
            set { SaveBool(value, "IsTrialSubscription"); }
        }

        public DateTime TrialExpiredDate
        {
            get { return GetDate("TrialExpiredDate"); }
            set { SaveDate(value, "TrialExpiredDate"); }
        }

        public int PasscodeDelaySeconds
        {
            get { return GetInt("PasscodeDelaySeconds"); }
            set
            { SaveInt(value, "PasscodeDelaySeconds"); }
        }

        public DateTime EnteringBackgroundDate
        {
            get { return GetDate("EnteringBackgroundDate"); }
            set { SaveDate(value, "EnteringBackgroundDate"); }
        }

        public string ViewToShow
        {
            get { return GetString("ViewToShow"); }
            set { SaveString(value, "ViewToShow"); }
        }

        public string SelectedSearchId
        {
            get { return GetString("SelectedSearchId"); }
            set { SaveString(value, "SelectedSearchId"); }
        }

        public string ShortcutItemToShow
        {
            get { return GetString("ShortcutItemToShow"); }
            set { SaveString(value, "ShortcutItemToShow"); }
        }

        public bool LargeFonts
        {
            get { return GetBool("LargeFonts"); }
            set { SaveBool(value, "LargeFonts"); }
        }

        public bool OnboardingDelayed
        {
            get { return GetBool("OnboardingDelayed"); }
            set { SaveBool(value, "OnboardingDelayed"); }
        }

        public bool CashFlowLoaded
        {
            get { return GetBool("CashFlowLoaded"); }
            set { SaveBool(value, "CashFlowLoaded"); }
        }

        public bool ForceToRegister
        {
            get { return GetBool("ForceToRegister"); }
            set { SaveBool(value, "ForceToRegister"); }
        }

        public bool NotificationFinanceSummaryShown
        {
            get { return GetBool("NotificationFinanceSummaryShown"); }
            set { SaveBool(value, "NotificationFinanceSummaryShown"); }
        }

        public bool OnboardingStarted
        {
            get { return GetBool("OnboardingStarted"); }
            set { SaveBool(value, "OnboardingStarted"); }
        }

        public bool ExpensesTutorialFinished
        {
            get { return GetBool("ExpensesTutorialFinished"); }
            set { SaveBool(value, "ExpensesTutorialFinished"); }
        }

        public bool FamilyPremiumShown
        {
            get { return GetBool("FamilyPremiumShown"); }
            set { SaveBool(value, "FamilyPremiumShown"); }
        }

        public bool GoalTutorialFinished
        {
            get { return GetBool("GoalTutorialFinished"); }
            set { SaveBool(value, "GoalTutorialFinished"); }
        }

        public bool AccountsTutorialFinished
        {
            get { return GetBool("AccountsTutorialFinished"); }
            set { SaveBool(value, "AccountsTutorialFinished"); }
        }

        public bool SubscriptionForNewsOffered
        {
            get { return GetBool("SubscriptionForNewsOffered"); }
            set { SaveBool(value, "SubscriptionForNewsOffered"); }
        }

        public string PromoCardsLanguage
        {
            get { return GetString("PromoCardsLanguage"); }
            set { SaveString(value, "PromoCardsLanguage"); }
        }

        public bool PromoCardsLoaded
        {
            get { return GetBool("PromoCardsLoaded"); }
            set { SaveBool(value, "PromoCardsLoaded"); }
        }

        public bool DenominationCompleted
        {
            get { return GetBool("DenominationCompleted"); }
            set
            {
                SaveBool(value, "DenominationCompleted");
            }
        }

        public long PromoCardsSyncTimestamp
        {
            get { return GetLong("PromoCardsSyncTimestamp"); }
            set { SaveLong(value, "PromoCardsSyncTimestamp"); }
        }

        public long PromoCardsLastServerTS
        {
            get { return GetLong("PromoCardsLastServerTS"); }
            set { SaveLong(value, "PromoCardsLastServerTS"); }
        }

        public bool AdWasHidden
        {
            get { return GetBool("AdWasHidden"); }
            set { SaveBool(value, "AdWasHidden"); }
        }

        public int FeedNotificationsCount
        {
            get { return GetInt("FeedNotificationsCount"); }
            set { SaveInt(value, "FeedNotificationsCount"); }
        }

        public bool WidgetUniqueUserAnalyticEventSended
        {
            get { return GetBool("WidgetUniqueUserAnalyticEventSended"); }
            set { SaveBool(value, "WidgetUniqueUserAnalyticEventSended"); }
        }

        public DateTime DateForBonusScreen
        {
            get { return GetDate("DateForBonusScreen"); }
            set { SaveDate(value, "DateForBonusScreen"); }
        }

        public DateTime DateForIncomeTutorial
        {
            get { return GetDate("DateForIncomeTutorial"); }
            set { SaveDate(value, "DateForIncomeTutorial"); }
        }

        public bool SubscriptionScreenShown
        {
            get { return GetBool("SubscriptionScreenShown"); }
            set { SaveBool(value, "SubscriptionScreenShown"); }
        }

        public bool NeedShowEditCategoriesTutorial
        {
            get { return GetBool("NeedShowEditCategoriesTutorial"); }
            set { SaveBool(value, "NeedShowEditCategoriesTutorial"); }
        }

        public bool NeedShowIncomeTutorial
        {
            get { return GetBool("NeedShowIncomeTutorial"); }
            set { SaveBool(value, "NeedShowIncomeTutorial"); }
        }

        public int LeftMenuOpenedCount
        {
            get { return GetInt("LeftMenuOpenedCount"); }
            set { SaveInt(value, "LeftMenuOpenedCount"); }
        }

        /// <summary>
        /// Stored under the key "NeedShowDaycheck", so anything reading this entry from storage
        /// directly must use that key rather than the property name.
        /// </summary>
        public DateTime DateForDayBill
        {
            get { return GetDate("NeedShowDaycheck"); }
            set { SaveDate(value, "NeedShowDaycheck"); }
        }

        public void SetPartnersOfferAvailability(string partnerName, bool isAvailable)
        {
            // Availability is stored under the bare partner name, so it shares one key space with
            // every other setting in this class.
            SaveBool(isAvailable, partnerName);
        }

        public bool GetPartnersOfferAvailability(string partnerName)
        {
            return GetBool(partnerName);
        }

        public void PartnersOfferAccepted(string partnerName)
        {
            // Uses the prefixed key, so accepting an offer leaves the same partner's availability
            // flag untouched.
            SaveBool(true, partnersOfferAcceptedPrefix + partnerName);
        }

        public bool IsPartnersOfferAccepted(string partnerName)
        {
            return GetBool(partnersOfferAcceptedPrefix + partnerName);
        }

        public bool SentServerToTokenGCM
        {
            get { return GetBool("SentServerToTokenGCM"); }
            set { SaveBool(value, "SentServerToTokenGCM"); }
        }

        public string ApplePaymentString
        {
            get { return GetString("ApplePaymentString"); }
            set { SaveString(value, "ApplePaymentString"); }
        }

        public string DateParseError
        {
            get { return GetString("DateParseError"); }
            set { SaveString(value, "DateParseError"); }
        }

        public bool IsUserRejectPushLogged
        {
            get { return GetBool("IsUserRejectPushLogged"); }
            set { SaveBool(value, "IsUserRejectPushLogged"); }
        }

        public bool IsUserAllowNotifications
        {
            get { return GetBool("IsUserAllowPush"); }
            set { SaveBool(value, "IsUserAllowPush"); }
        }

        public bool AllowNotificationPopupShown
        {
            get { return GetBool("AllowNotificationPopupShown"); }
            set { SaveBool(value, "AllowNotificationPopupShown"); }
        }

        public string PushDeviceToken
        {
            get { return GetString("PushDeviceToken"); }
            set { SaveString(value, "PushDeviceToken"); }
        }

        public bool NotificationsEnabled
        {
            get { return GetBool("NotificationsEnabled"); }
            set
            {
                SaveBool(value, "NotificationsEnabled");
                // The notification service is resolved from the container on every set and asked
                // to update, after the new value has been stored.
                IoCContainer.Container.Resolve<INotificationService>().UpdateNotifications();
            }
        }

        public bool HideAds
        {
            get { return GetBool("HideAds"); }
            set { SaveBool(value, "HideAds"); }
        }

        public bool NeedShowSmsTransactionsList
        {
            get { return GetBool("ShowSmsTransactionsList"); }
            set { SaveBool(value, "ShowSmsTransactionsList"); }
        }

        public bool RocketBankOfferActive
        {
            get
            {
                // Stored as an int, where -1 means false and 999 means true. Any other stored
                // number reads as true, including whatever the storage returns for a key that was
                // never written.
                var value = GetInt("RocketBankOfferActive");
                return value != -1;
            }

            set { SaveInt(!value ? -1 : 999, "RocketBankOfferActive"); }
        }

        public bool AcceptRocketBankOffer
        {
            get { return GetBool("AcceptRocketBankOffer"); }
            set { SaveBool(value, "AcceptRocketBankOffer"); }
        }

        public bool PollToPayBannerClicked
        {
            get { return GetBool("AcceptRocketBankOffer"); }
            set { SaveBool(value, "AcceptRocketBankOffer"); }
        }

        public DateTime CloseBankOfferDate
        {
            get
            {
                // GetDate throws when the stored text is not a valid long. The catch then
                // overwrites the entry with DateTime.MinValue ticks so later reads succeed, and it
                // returns MinValue.
                try
                {
                    return GetDate("CloseBankOfferDate");
                }
                catch
                {
                    SaveDate(DateTime.MinValue, "CloseBankOfferDate");
                    return DateTime.MinValue;
                }
            }

            set
            {
                SaveDate(value, "CloseBankOfferDate");
                // Raised after saving, so a subscriber that reads CloseBankOfferDate gets the new
                // value.
                ShowBannerChanged();
            }
        }

        public DateTime BannerStartDate
        {
            get
            {
                // Recovers from bad stored text in the same way as CloseBankOfferDate, but setting
                // this date raises no event.
                try
                {
                    return GetDate("BannerStartDate");
                }
                catch
                {
                    SaveDate(DateTime.MinValue, "BannerStartDate");
                    return DateTime.MinValue;
                }
            }

            set
            {
                SaveDate(value, "BannerStartDate");
            }
        }

        public bool IsNewUser
        {
            get { return GetBool("IsNewUser"); }
            set { SaveBool(value, "IsNewUser"); }
        }

        public bool TestForMerge
        {
            get { return GetBool("mergetest"); }
            set { SaveBool(value, "mergetest"); }
        }

        public DateTime NewUserFirstSessionLimit
        {
            get { return GetDate("NewUserNotificationFireTime"); }
            set { SaveDate(value, "NewUserNotificationFireTime"); }
        }

        public bool ProActivated
        {
            get { return GetBool("pro_activated"); }
            set { SaveBool(value, "pro_activated"); }
        }

        public bool FirstTimeIncomePanelShow
        {
            get { return GetBool("first_income_panel"); }
            set { SaveBool(value, "first_income_panel"); }
        }

        public bool FirstLightweightTransactionAdded
        {
            get { return GetBool("first_light_transaction"); }
            set { SaveBool(value, "first_light_transaction"); }
        }

        public bool ShowBuySubscription
        {
            get { return GetBool("show_buy_subscription"); }
            set { SaveBool(value, "show_buy_subscription"); }
        }

        public bool DontShowSmsWelcomeScreen
        {
            get { return GetBool("dontshow_sms_welcomescreen"); }
            set { SaveBool(value, "dontshow_sms_welcomescreen"); }
        }

        public bool NotFirstTimeAppStart
        {
            get { return GetBool("first_start"); }
            set { SaveBool(value, "first_start"); }
        }

        public bool EditModeHasBeenActivated
        {
            get { return GetBool("edit_mode"); }
            set { SaveBool(value, "edit_mode"); }
        }

        public bool IncomePanelPopupAlreadyShown
        {
            get { return GetBool("income_panel_shown"); }
            set { SaveBool(value, "income_panel_shown"); }
        }

        public bool IncomePanelModeOff
        {
            get { return GetBool("income_panel_mode"); }
            // IncomeModeChanged is raised after the save, on every set, even when the value is
            // unchanged.
            set { SaveBool(value, "income_panel_mode"); IncomeModeChanged(); }
        }

        public bool NeedShowSubscriptionExpiredAlert
        {
            get { return GetBool("subscription_alert"); }
            set { SaveBool(value, "subscription_alert"); }
        }

        public void SaveCurrency(string currencyCode, decimal value)
        {
            // Invariant culture keeps '.' as the decimal separator whatever the device locale. For
            // example, a rate of 0.0135 is stored as "0.0135" and parses back in TryGetCurrency.
            SaveString(value.ToString(CultureInfo.InvariantCulture), currencyRatePrefix + currencyCode);
        }

        public bool TryGetCurrency(string currencyCode, out decimal value)
        {
            var str = GetString(currencyRatePrefix + currencyCode);
			
            decimal res;
            // NumberStyles.AllowDecimalPoint accepts only digits and one decimal point. Text with
            // a sign, surrounding spaces or thousands separators fails to parse and falls through
            // to the default below.
            if (str != null && decimal.TryParse(str, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out res))
            {
                value = res;
                return true;
            }

            // On a missing or unparseable rate the out value is 1, so multiplying an amount by it
            // leaves the amount unchanged.
            value = 1;
            return false;
        }

        public int LastLogicVersion
        {
            get { return lastLogicVersion; }
        }

        public int CurrentLogicVersion
        {
            // This "version" key is the one the constructor checks against 0 to detect a fresh
            // install.
            get { return GetInt("version"); }
            set { SaveInt(value, "version"); }
        }

        public int LastPlatformVersion
        {
            get { return lastPlatformVersion; }
        }

        public OperatingSystemType OperatingSystem
        {
            get { return OperatingSystemType.iOs; }
        }

        public int CurrentPlatformVersion
        {
            get { return GetInt("PlatformActualVersion"); }
            set { SaveInt(value, "PlatformActualVersion"); }
        }

        public bool IsRateUsPopupShown
        {
            get { return GetBool("IsRateUsPopupShown"); }
            set { SaveBool(value, "IsRateUsPopupShown"); }
        }

        public bool NeedShowDayStatisticsDemo
        {
            get { return GetBool("NeedShowDayStatisticsDemo"); }
            set { SaveBool(value, "NeedShowDayStatisticsDemo"); }
        }

        public bool NeedShowMonthStatisticsDemo
        {
            get { return GetBool("NeedShowMonthStatisticsDemo"); }
            set { SaveBool(value, "NeedShowMonthStatisticsDemo"); }
        }

        public bool NeedShowYearStatisticsDemo
        {
            get { return GetBool("NeedShowYearStatisticsDemo"); }
            set { SaveBool(value, "NeedShowYearStatisticsDemo"); }
        }

        public bool NeedShowTransactionTutorial
        {
            get { return GetBool("NeedShowTransactionTutorial"); }
            set { SaveBool(value, "NeedShowTransactionTutorial"); }
        }

        public bool NeedGlowAddExpenseButton
        {
            get { return GetBool("NeedGlowAddExoenseButton"); }
            set { SaveBool(value, "NeedGlowAddExoenseButton"); }
        }

        public bool NeedGlowDefaultAccount
        {
            get { return GetBool("NeedGlowDefaultAccount"); }
            set { SaveBool(value, "NeedGlowDefaultAccount"); }
        }

        public bool NeedGlowIncomeArrow
        {
            get { return GetBool("NeedGlowIncomeArrow"); }
            set { SaveBool(value, "NeedGlowIncomeArrow"); }
        }

        public bool NeedShowOnboardingPopup
        {
            get { return GetBool("NeedShowOnboardingPopup"); }
            set { SaveBool(value, "NeedShowOnboardingPopup"); }
        }

        public bool NeedShowAccountEditTutorial
        {
            get { return GetBool("NeedShowAccountEditTutorial"); }
            set { SaveBool(value, "NeedShowAccountEditTutorial"); }
        }

        public bool NeedShowHandAnimation
        {
            get { return GetBool("NeedShowHandAnimation"); }
            set { SaveBool(value, "NeedShowHandAnimation"); }
        }

        public bool NeedReollacateMissedTransactions
        {
            get { return GetBool("NeedReollacateMissedTransactions"); }
            set { SaveBool(value, "NeedReollacateMissedTransactions"); }
        }

        public bool IsSaleShown
        {
            get { return GetBool("IsSaleShown"); }
            set { SaveBool(value, "IsSaleShown"); }
        }

        public DateTime SaleShownDate
        {
            get { return GetDate("SaleShownDate"); }
            set { SaveDate(value, "SaleShownDate"); }
        }

        public bool AutoBudgetCalculationComplete
        {
            get { return GetBool("AutoBudgetCalculationComplete"); }
            set { SaveBool(value, "AutoBudgetCalculationComplete"); }
        }

        public DurationOfPeriod DurationOfPeriod
        {
            get
            {
                if (!_durationOfPeriod.HasValue)
                {
                    // On the first get, the stored int is cast to DurationOfPeriod with no range
                    // check, so an unknown number comes back as an undefined enum value.
                    _durationOfPeriod = (DurationOfPeriod)GetInt("DurationOfPeriod");
                }
                return _durationOfPeriod.Value;
            }
            set
            {
                // Storage is written before the cache, so if SaveInt throws, the cache keeps its
                // old value.
                SaveInt((int)value, "DurationOfPeriod");
                _durationOfPeriod = value;
            }
        }

        public DateTime PeriodStartsAt
        {
            get
            {
                if (!_periodStartsAt.HasValue)
                {
                    _periodStartsAt = GetDate("PeriodStartsAt");
                }
                return _periodStartsAt.Value;
            }
            set
            {
                // Only the date part is kept. A value at 14:30 on some day is stored and cached as
                // midnight of that day.
                SaveDate(value.Date, "PeriodStartsAt");
                _periodStartsAt = value.Date;
            }
        }

        public DateTime GetDefaultPeriodStartsAt()
        {
            return DefaultPeriodStartsAt;
        }

        public string PasscodeValue
        {
            get { return GetString("PasscodeValue"); }
            set { SaveString(value, "PasscodeValue"); }
        }

        public bool ShowWhatIsThisButton
        {
            get { return GetBool("ShowWhatIsThisButton"); }
            // Raises ColoredExpensesChanged, the same event that ColoredExpensesEnabled raises, so
            // a subscriber cannot tell which of the two settings changed.
            set { SaveBool(value, "ShowWhatIsThisButton"); ColoredExpensesChanged(); }
        }

        public bool TouchIdEnabled
        {
            get { return GetBool("TouchIdEnabled"); }
            set { SaveBool(value, "TouchIdEnabled"); }
        }

        public bool PasscodeRequested
        {
            get { return GetBool("PasscodeRequested"); }
            set { SaveBool(value, "PasscodeRequested"); }
        }

        public bool PasscodeDelayEnabled
        {
            get { return GetBool("PasscodeDelayEnabled"); }
            set { SaveBool(value, "PasscodeDelayEnabled"); }
        }

        public string IncomeUidForLightIncomeTransaction
        {
            get { return GetString("income_uid"); }
            set { SaveString(value, "income_uid"); }
        }

        public bool ColoredExpensesEnabled
        {
            get { return GetBool("ColoredExpensesEnabled"); }
            set { SaveBool(value, "ColoredExpensesEnabled"); ColoredExpensesChanged(); }
        }

        public bool DailyReportsEnabled
        {
            get { return GetBool("DailyReportsEnabled"); }
            set { SaveBool(value, "DailyReportsEnabled"); }
        }

        public bool SoundsEnabled
        {
            get { return GetBool("SoundsEnabled"); }
            set { SaveBool(value, "SoundsEnabled"); }
        }

        public DateTime LastOpenedDate
        {
            get { return GetDate("LastOpenedDate"); }
            set { SaveDate(value, "LastOpenedDate"); }
        }

        public DateTime AutoBudgetCalculationStartDate
        {
            get { return GetDate("AutoBudgetCalculationStartDate"); }
            set { SaveDate(value, "AutoBudgetCalculationStartDate"); }
        }

        public DateTime LastTimeDayReportShown
        {
            get { return GetDate("dayreportdate"); }
            set { SaveDate(value, "dayreportdate"); }
        }

        public DateTime FirstTimeAppStartDateTime
        {
            get { return GetDate("FirstTimeAppStartDateTime"); }
            set { SaveDate(value, "FirstTimeAppStartDateTime"); }
        }

        public int LaunchesCount
        {
            get { return GetInt("LaunchesCount"); }
            set { SaveInt(value, "LaunchesCount"); }
        }

        public BudgetType BudgetType
        {
            get { return (BudgetType)GetInt("BudgetType"); }
            set { SaveInt((int)value, "BudgetType"); }
        }

        public string ApplicationLanguage
        {
            get
            {
                var value = GetString("ApplicationLanguage");
                // A missing or empty stored value reads as "default", the same value the
                // constructor writes on a fresh install.
                if (String.IsNullOrEmpty(value))
                    return "default";
                return value;
            }
            set { SaveString(value, "ApplicationLanguage"); }
        }

        public string SystemLanguage
        {
            get
            {
                // Language code of the JVM default locale, read fresh on every get and never
                // stored.
                var value = Java.Util.Locale.Default.Language;
                return value;
            }
        }

        public bool GoalPanelMinimized
        {
            get { return GetBool("GoalPanelMinimized"); }
            set { SaveBool(value, "GoalPanelMinimized"); }
        }

        public bool IncomePanelMinimized
        {
            get { return GetBool("IncomePanelMinimized"); }
            set { SaveBool(value, "IncomePanelMinimized"); }
        }

        public string CurrencyId
        {
            get { return GetString("currencyid"); }
            set { SaveString(value, "currencyid"); }
        }

        public string SystemCurrencyIsoCode
        {
            get
            {
                try
                {
                    // Currency.GetInstance throws for a locale without a supported country, and
                    // any such failure falls back to "USD".
                    var currency = Java.Util.Currency.GetInstance(Java.Util.Locale.Default);
                    var code = currency.CurrencyCode;
                    // RUR is reported as RUB.
                    if (code == "RUR")
                        code = "RUB";
                    return code;
                }
                catch
                {
                    return "USD";
                }
            }
        }

        public string DeviceUid
        {
            get
            {
                var uid = GetString("DeviceUid");

                // A non-empty stored id is returned as is, so the id is built at most once until
                // ResetDeviceUid clears it.
                if (!string.IsNullOrEmpty(uid))
                    return uid;

                // Any exception from the telephony lookup is swallowed, and uid then keeps the
                // stored null or empty value.
                try
                {
                    var deviceId = ((TelephonyManager)Application.Context.GetSystemService(Android.Content.Context.TelephonyService)).DeviceId;
                    var applicationId = Application.Context.PackageName;
                    // A null DeviceId concatenates as an empty string, so in that case the id is
                    // just the package name.
                    var deviceUid = deviceId + applicationId;
                    if (!string.IsNullOrEmpty(deviceUid))
                    {
                        uid = deviceUid;
                    }
                }
                catch
                {
                }

                // The result is saved even when it is empty. An empty stored value makes the next
                // get try the lookup again.
                SaveString(uid, "DeviceUid");
                Save();
                return uid;
            }
        }

        public void ResetDeviceUid()
        {
            // Clearing the entry makes the next DeviceUid get rebuild and store the id.
            SaveString(string.Empty, "DeviceUid");
            Save();
        }

        public bool ShowBudgettingValuesInMainScreen
        {
            get { return GetBool("ShowBudgettingValuesInMainScreen"); }
            set { SaveBool(value, "ShowBudgettingValuesInMainScreen"); }
        }

        public bool AllChangesSynchronized
        {
            get { return GetBool("AllChangesSynchronized"); }
            set 
            {
                SaveBool(value, "AllChangesSynchronized");
                
                // True also marks the settings as synchronized. False leaves
                // AllSettingsSynchronized as it is and notifies the event bus.
                if (value)
                    AllSettingsSynchronized = true;
                else
                    eventBus.SyncStateChanged();
            }
        }

        public bool AllSettingsSynchronized
        {
            get { return GetBool("AllSettingsSynchronized"); }
            set 
            {
                SaveBool(value, "AllSettingsSynchronized");
                // False here also clears AllChangesSynchronized, which notifies the event bus,
                // while true leaves it alone. The two setters cannot recurse endlessly: this one
                // calls the other only with false, and the other calls back only with true, whose
                // branch calls nothing further.
                if (!value)
                    AllChangesSynchronized = false;

            }
        }

        public bool SuccessfullLastSync
        {
            get { return GetBool("SuccessfullLastSync"); }
            set { SaveBool(value, "SuccessfullLastSync"); }
        }

        public string EmailForNewsletter
        {
            get { return GetString("EmailForNewsletter"); }
            set { SaveString(value, "EmailForNewsletter"); }
        }

        public bool BillingErrorEmailSended
        {
            get { return GetBool("BillingErrorEmailSended"); }
            set { SaveBool(value, "BillingErrorEmailSended"); }
        }

        public string EmailForSync
        {
            get { return GetString("EmailForSync"); }
            // UserStateChanged is raised after each save, even when the value is unchanged.
            set { SaveString(value, "EmailForSync"); UserStateChanged(); }
        }

        public string[] Profiles
        {
            // A missing array reads as an empty one, so this getter never returns null.
            get { return GetStringArray("Profiles") ?? new string[] { }; }
            set { SaveStringArray(value, "Profiles"); }
        }

        public string SessionKeyForSync
        {
            get { return GetString("SessionKeyForSync"); }
            set { SaveString(value, "SessionKeyForSync"); }
        }

        public long LocalSyncTimestamp
        {
            // Stored as text produced by long.ToString(); turning it back into a number is left to
            // StringHelper.GetLongValue.
            get { return StringHelper.GetLongValue(GetString("LocalSyncTimestamp")); }
            set { SaveString(value.ToString(), "LocalSyncTimestamp"); }
        }

        public long ServerSyncTimestamp
        {
            get { return StringHelper.GetLongValue(GetString("ServerSyncTimestamp")); }
            set { SaveString(value.ToString(), "ServerSyncTimestamp"); }
        }

        public int TransactionOperationsCount
        {
            get { return GetInt("TransactionOperations"); }
            set { SaveInt(value, "TransactionOperations"); }
        }

        public bool LogExpenseTutorialShown
        {
            get { return GetBool("LogExpenseTutorialShown"); }
            set { SaveBool(value, "LogExpenseTutorialShown"); }
        }

        /// <summary>
        /// Resets the guide, tutorial, glow and onboarding flags so they show again, and puts the
        /// budget type back to NotChosen. Sync state, passcode and other settings are left as they
        /// are.
        /// </summary>
        public void NeedShowGuides()
        {
            BudgetType = BudgetType.NotChosen;
            FirstTimeIncomePanelShow = false;
            NeedShowDayStatisticsDemo = true;
            NeedShowMonthStatisticsDemo = true;
            NeedShowYearStatisticsDemo = true;
            NeedShowTransactionTutorial = true;
            NeedShowAccountEditTutorial = true;
            NeedGlowAddExpenseButton = true;
            NeedGlowDefaultAccount = true;
            NeedGlowIncomeArrow = true;
            NeedShowOnboardingPopup = true;
            NeedShowHandAnimation = true;
            NeedShowIncomeTutorial = true;
            // Set to exactly 1, not incremented.
            FeedNotificationsCount = 1;
            OnboardingStarted = true;
            Save();
        }


        private DateTime GetDate(string key)
        {
            // Dates are stored as the tick count in text. An empty or missing entry reads as
            // DateTime.MinValue, and non-numeric text makes long.Parse throw.
            var dateString = GetString(key);
            return string.IsNullOrEmpty(dateString)
                       ? DateTime.MinValue
                       : new DateTime(long.Parse(dateString), DateTimeKind.Local);
        }

        private void SaveDate(DateTime val, string key)
        {
            // Only the tick count is written, so DateTime.MinValue is stored as "0" and reads back
            // as MinValue.
            SaveString(val.Ticks.ToString(), key);
            Save();
        }

        /// <summary>
        /// These are thin pass-throughs, so what a missing key returns is decided by the
        /// ISettingsStorage implementation.
        /// </summary>
        private long GetLong(string key)
        {
            return settingsStorage.GetLong(key);
        }

        private void SaveLong(long val, string key)
        {
            settingsStorage.SetLong(key, val);
            Save();
        }

        private int GetInt(string key)
        {
            return settingsStorage.GetInt(key);
        }

        private void SaveInt(int val, string key)
        {
            settingsStorage.SetInt(key, val);
            Save();
        }

        private string GetString(string key)
        {
            return settingsStorage.GetString(key);
        }

        private void SaveString(string val, string key)
        {
            settingsStorage.SetString(key, val);
            Save();
        }

        private bool GetBool(string key)
        {
            return settingsStorage.GetBool(key);
        }

        /// <summary>
        /// Public, unlike most of the helpers, so outside code can write a boolean under any key,
        /// including keys owned by the properties above.
        /// </summary>
        public void SaveBool(bool val, string key)
        {
            settingsStorage.SetBool(key, val);
            Save();
        }

        private string[] GetStringArray(string key)
        {
            return settingsStorage.GetStringArray(key);
        }

        /// <summary>
        /// Public, so outside code can write an array under any key, not only "Profiles".
        /// </summary>
        public void SaveStringArray(string[] val, string key)
        {
            settingsStorage.SetStringArray(key, val);
            Save();
        }

        /// <summary>
        /// The method has no body, so each Save() call in this class does nothing, and persistence
        /// rests entirely on the settingsStorage setters.
        /// </summary>
        private void Save() //we doesn`t need it anymore
        {
        }
    }
}
