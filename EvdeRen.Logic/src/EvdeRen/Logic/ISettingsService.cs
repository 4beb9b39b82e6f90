/*
 * Contract for the app's settings as typed properties: tutorial and onboarding flags, passcode,
 * budget period, language and currency, sync session and timestamps, notification and sale state,
 * and premium flags. Members without a setter, such as AppVersion, DeviceUid, SystemLanguage and
 * LastLogicVersion, can only be read through it. UserStateChanged is its only event.
 */
using System;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Logic
{
    public interface ISettingsService
    {
        /// <summary>
        /// An Action with no arguments, so handlers must reread whatever state they need.
        /// </summary>
        event Action UserStateChanged;
        string AppVersion { get; }
        bool NeedMakeMigrate { get; }
        /// <summary>
        /// Counted in seconds as an int; it works alongside PasscodeDelayEnabled and PasscodeValue
        /// further down.
        /// </summary>
        int PasscodeDelaySeconds { get; set; }
        DateTime EnteringBackgroundDate { get; set; }
        bool OnboardingDelayed { get; set; }
        bool CashFlowLoaded { get; set; }
        bool ExpensesTutorialFinished { get; set; }
        bool GoalTutorialFinished { get; set; }
        bool AccountsTutorialFinished { get; set; }
        bool SubscriptionForNewsOffered { get; set; }
        string PromoCardsLanguage { get; set; }
        bool DenominationCompleted { get; set; }
        long PromoCardsSyncTimestamp { get; set; }
        long PromoCardsLastServerTS { get; set; }
        bool AdWasHidden { get; set; }
        int FeedNotificationsCount { get; set; }
        bool SubscriptionScreenShown { get; set; }
        DateTime DateForDayBill { get; set; }
        /// <summary>
        /// Availability is set per partner name, with no matching getter in this contract.
        /// </summary>
        void SetPartnersOfferAvailability(string partnerName, bool isAvailable);
        string ApplePaymentString { get; set; }
        string PushDeviceToken { get; set; }
        bool NotificationsEnabled { get; set; }
        bool HideAds { get; set; }
        bool NeedShowSmsTransactionsList { get; set; }
        bool ProActivated { get; set; }
        bool DontShowSmsWelcomeScreen { get; set; }
        bool NotFirstTimeAppStart { get; set; }
        bool IncomePanelModeOff { get; set; }
        bool NeedShowSubscriptionExpiredAlert { get; set; }
        /// <summary>
        /// Pairs with TryGetCurrency, which uses the bool-and-out-value pattern to read a saved
        /// value back by code.
        /// </summary>
        void SaveCurrency(string currencyCode, decimal value);
        bool TryGetCurrency(string currencyCode, out decimal value);
        /// <summary>
        /// Read-only, while CurrentLogicVersion beside it can also be set.
        /// </summary>
        int LastLogicVersion { get; }
        int CurrentLogicVersion { get; set; }
        OperatingSystemType OperatingSystem { get; }
        bool IsRateUsPopupShown { get; set; }
        bool NeedReollacateMissedTransactions { get; set; }
        bool IsSaleShown { get; set; }
        DateTime SaleShownDate { get; set; }
        DurationOfPeriod DurationOfPeriod { get; set; }
        DateTime PeriodStartsAt { get; set; }
        /// <summary>
        /// Returns a DateTime apart from the stored PeriodStartsAt.
        /// </summary>
        DateTime GetDefaultPeriodStartsAt();
        string PasscodeValue { get; set; }
        bool PasscodeRequested { get; set; }
        bool PasscodeDelayEnabled { get; set; }
        string IncomeUidForLightIncomeTransaction { get; set; }
        bool ColoredExpensesEnabled { get; set; }
        bool DailyReportsEnabled { get; set; }
        bool SoundsEnabled { get; set; }
        DateTime LastOpenedDate { get; set; }
        DateTime LastTimeDayReportShown { get; set; }
        DateTime FirstTimeAppStartDateTime { get; set; }
        int LaunchesCount { get; set; }
        BudgetType BudgetType { get; set; }
        string ApplicationLanguage { get; set; }
        string SystemLanguage { get; }
        bool IncomePanelMinimized { get; set; }
        string CurrencyId { get; set; }
        string SystemCurrencyIsoCode { get; }
        string DeviceUid { get; }
        bool ShowBudgettingValuesInMainScreen { get; set; }
        bool AllChangesSynchronized { get; set; }
        bool AllSettingsSynchronized { get; set; }
        bool SuccessfullLastSync { get; set; }
        string EmailForNewsletter { get; set; }
        bool BillingErrorEmailSended { get; set; }
        string EmailForSync { get; set; }
        string SessionKeyForSync { get; set; }
        /// <summary>
        /// Local and server sync timestamps are longs, as are the promo card timestamps above.
        /// </summary>
        long LocalSyncTimestamp { get; set; }
        long ServerSyncTimestamp { get; set; }
        int TransactionOperationsCount { get; set; }
        bool LogExpenseTutorialShown { get; set; }
        /// <summary>
        /// A single string, not an array, although ISettingsStorage can store string arrays.
        /// </summary>
        string PendingNotificationsRequestCodes { get; set; }
    }
}
