/*
 * Coordinates app start and return from background. On start it runs a migration when settings ask
 * for one, then calls the denomination manager and raises AppStartCompleted. On restore it decides
 * whether a passcode screen is needed, reconfirms purchases or verifies the license, and raises
 * AppRestoreCompleted. Once the passcode is accepted or not needed, it counts launches for the
 * rate prompt and, if the day changed, runs new-day work: repeating transactions, budget limits
 * and a daily report. A timer started in the constructor can also trigger that work near midnight,
 * so both paths share settings state under a lock.
 */
namespace EvdeRen.Logic
{
    using System;

    using Evderen.Services.CommonLogic;

    using EvdeRen.Logic.License;
    using EvdeRen.Logic.Purchases;
    using EvdeRen.Logic.Services;

    /// <summary>
    /// Used for running some tasks on app start and showing proper view controllers for restoring app from lock.
    /// </summary>
    public class ApplicationController : IApplicationController
    {
        #region Constants

        /// <summary>
        /// LaunchesCount is compared for equality, so the rate alert is raised on the tenth
        /// acceptance only, not on later ones.
        /// </summary>
        private const int launchesCountForRate = 10;

        #endregion

        #region Fields

        private readonly IBudgetController budgetController;
        private readonly EvdeRen.Data.Common.ILogger logger;
        private readonly ILicenseManager licenseManager;
        private readonly IPurchaseProtocol purchaseProtocol;
        private readonly ISettingsService settingsService;
        private readonly IMigrationService migrationService;
        private readonly IOldStatisticsService statisticsService;
        private readonly IMobileCurrencyRateService currencyRateService;
        private readonly global::Logic.Denomination.IDenominationManager denominationManager;
        private readonly global::Services.CommonLogic.Common.IDateTimeService dateTimeService;
        private readonly EvdeRen.Logic.Transactions.Repeating.IRepeatingTransactionService repeatingService;

        /// <summary>
        /// Keeps repeated restores from raising ShowPasscodeRequest again while a passcode screen
        /// is already up; it is cleared on acceptance or abort.
        /// </summary>
        private bool isWaitingForPasscode;

        #endregion

        #region Constructors

        public ApplicationController(
            ILicenseManager licenseManager,
            IPurchaseProtocol purchaseProtocol,
            IBudgetController budgetController,
            ISettingsService settingsService,
            IMigrationService migrationService,
            ICurrencyService currencyService,
            EvdeRen.Data.Common.ILogger logger,
            IOldStatisticsService statisticsService,
            IMobileCurrencyRateService currencyRateService,
            global::Logic.Denomination.IDenominationManager denominationManager,
            global::Services.CommonLogic.Common.IDateTimeService dateTimeService,
            EvdeRen.Logic.Transactions.Repeating.IRepeatingTransactionService repeatingService)
        {
            this.repeatingService = repeatingService;
            this.dateTimeService = dateTimeService;
            this.denominationManager = denominationManager;
            this.currencyRateService = currencyRateService;
            this.logger = logger;
            this.budgetController = budgetController;
            this.migrationService = migrationService;
            this.settingsService = settingsService;
            this.purchaseProtocol = purchaseProtocol;
            this.licenseManager = licenseManager;
            this.statisticsService = statisticsService;

            try
            {
                // The interval is 2000 ms, and System.Timers.Timer repeats by default and raises
                // Elapsed on a thread-pool thread, so IsNewDayHasCome can run alongside UI-driven
                // calls. A failure to create the timer is only reported.
                var timer = new System.Timers.Timer(2000);
                timer.Elapsed += this.IsNewDayHasCome;
                timer.Start();
            }
            catch (Exception ex)
            {
                this.logger.Report(ex, string.Empty);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so it can be invoked without a null check.
        /// </summary>
        public event Action LogicMigrationStarted = () => { };

        public event Action LogicMigrationCompleted = () => { };

        public event Action AppStartCompleted = () => { };

        public event Action AppRestoreCompleted = () => { };

        public event Action ShowPasscodeRequest = () => { };

        public event Action HidePasscodeRequest = () => { };

        public event Action BudgetVisibilityChanged = () => { };

        public event Action<bool> DidRegisterUserNotifications = a => { };

        public event Action ShowRateUsAlert = () => { };

        public event Action FinishOnboarding = () => { };

        public event Action LastOpenDateInFuture = () => { };

        #endregion

        #region Public Methods

        public void AppStart()
        {
            if (this.settingsService.NeedMakeMigrate)
            {
                this.LogicMigrationStarted();
                // The completion callback runs the denomination conversion only after migration,
                // and AppStartCompleted is raised only after that.
                this.migrationService.Migrate(
                    () =>
                        {
                            this.LogicMigrationCompleted();
                            this.denominationManager.ConvertByrToBynIfNeeded();
                            this.AppStartCompleted();
                        });
            }
            else
            {
                this.denominationManager.ConvertByrToBynIfNeeded();
                this.AppStartCompleted();
            }
        }

        public void AppRestore()
        {
            // The passcode decision comes first because acceptance is what triggers the rate
            // prompt and the new-day work.
            this.RequestPasscodeIfNeeded();

            //will handle unfinished purchases
            if (!this.purchaseProtocol.ReconfirmPurchases())
            {
                // License verification runs only when ReconfirmPurchases returns false.
                this.licenseManager.VerifyAsync(null);
            }

            this.AppRestoreCompleted();
        }

        private object lockObject = new object();

        public bool CheckPasscode(string passcode)
        {
            // This is a plain comparison with the stored value. A match takes the same acceptance
            // path as when no passcode is needed.
            var isCodeCorrect = this.settingsService.PasscodeValue == passcode;
            if (isCodeCorrect)
            {
                this.PasscodeAccepted();
            }

            return isCodeCorrect;
        }

        public void AbortPasscode()
        {
            // Only the in-memory flag is cleared. The persisted PasscodeRequested stays true, so
            // the next AppRestore asks again.
            this.isWaitingForPasscode = false;
        }

        public void ChangeBudgetVisibility(bool isVisible)
        {
            this.settingsService.ShowBudgettingValuesInMainScreen = isVisible;
            this.BudgetVisibilityChanged();
        }

        private void RequestPasscodeIfNeeded()
        {
            if (this.IsPasscodeNeeded())
            {
                if (!this.isWaitingForPasscode)
                {
                    // This is persisted so that IsPasscodeNeeded returns true on later restores,
                    // whatever the delay, until the passcode is accepted.
                    this.settingsService.PasscodeRequested = true;
                    this.ShowPasscodeRequest();
                    this.isWaitingForPasscode = true;
                }
            }
            else
            {
                this.PasscodeAccepted();
            }
        }

        private bool IsPasscodeNeeded()
        {
            // A passcode is needed if one was already requested, or a passcode is set and either
            // the delay is off or more than PasscodeDelaySeconds passed since
            // EnteringBackgroundDate. With a delay of 60, 61 s away asks for it. The int cast
            // truncates, so 60.9 s counts as 60 and does not.
            return this.settingsService.PasscodeRequested || (
                   !string.IsNullOrEmpty(this.settingsService.PasscodeValue) && (
                       !this.settingsService.PasscodeDelayEnabled
                       || (int)(this.dateTimeService.UtcNow - this.settingsService.EnteringBackgroundDate).TotalSeconds
                       > this.settingsService.PasscodeDelaySeconds    
                   )
               );
        }

        private void PasscodeAccepted()
        {
            this.isWaitingForPasscode = false;
            this.settingsService.PasscodeRequested = false;
            this.HidePasscodeRequest();

            // If the report date lies after today, for example because the device clock was set
            // back, it is clamped to today so IsNewDay can succeed tomorrow.
            if (this.settingsService.LastTimeDayReportShown > System.DateTime.Now.Date)
            {
                this.settingsService.LastTimeDayReportShown = System.DateTime.Now.Date;
            }

            this.TryShowRateUs();
            // There are three outcomes: a new day runs the day work and refreshes rates; a
            // last-opened date after today only raises LastOpenDateInFuture and leaves the stored
            // date alone; otherwise the open time is recorded.
            if (this.IsNewDay())
            {
                this.RunNewDay();
                this.currencyRateService.UpdateCurrenciesRates();
            }
            else if (this.settingsService.LastOpenedDate.Date > System.DateTime.Now.Date)
            {
                //we don't want to open DayController
                this.LastOpenDateInFuture();
            }
            else
            {
                //user passed passcode screen without returning to App
                this.settingsService.LastOpenedDate = System.DateTime.Now;
            }
        }

        private void IsNewDayHasCome(Object sender, System.Timers.ElapsedEventArgs e)
        {
            var timerRunTime = System.DateTime.Now;
            // The step back of 2.5 s is just over the 2 s interval, so it catches a midnight that
            // fell since the previous tick. A tick at 00:00:01 looks back to 23:59:58.5 on the
            // previous date and runs the day work; a tick at 00:00:03 does not.
            if (timerRunTime.AddSeconds(-2.5).Date != timerRunTime.Date)
            {
                this.RunNewDay();
            }
        }

        private void RunNewDay()
        {
            // This serializes the timer thread with the passcode path, since both write
            // LastOpenedDate and run the day work.
            lock (this.lockObject)
            {
                // The previous date is kept so a failure below can restore it, and the next check
                // then still sees a new day.
                var oldDate = this.settingsService.LastOpenedDate;
                this.settingsService.LastOpenedDate = System.DateTime.Now;
                this.denominationManager.ConvertByrToBynIfNeeded();
                try
                {
                    this.repeatingService.RepeatTransactions();
                    this.budgetController.RecalculatePeriodizedLimits();
                    this.statisticsService.CreateDailyReport();
                    this.settingsService.OnboardingDelayed = false;
                    // This is true when more than three days have passed since the previous open.
                    // For example, Monday 10:00 to Friday 10:01 is about 4.0 days.
                    this.settingsService.NeedReollacateMissedTransactions = 
                        (System.DateTime.Now - oldDate).TotalDays > 3;
                }
                catch (Exception ex)
                {
                    this.settingsService.LastOpenedDate = oldDate;
                    this.logger.Report(ex, "ApplicationController :: RunNewDay");
                }
            }
        }

        private bool IsNewDay()
        {
            // DateTime.MinValue, the unset default, does not count as a new day. A new day needs
            // both a last open before today and no day report shown yet today.
            var isLastOpenedDateValid = this.settingsService.LastOpenedDate.Date != DateTime.MinValue
                                        && this.settingsService.LastOpenedDate.Date < DateTime.Now.Date;
            var isLater = DateTime.Now.Date > this.settingsService.LastTimeDayReportShown.Date;

            return isLastOpenedDateValid && isLater;
        }

        private void TryShowRateUs()
        {
            // The count rises on every acceptance, including restores where no passcode was
            // needed.
            this.settingsService.LaunchesCount++;
            if (this.settingsService.LaunchesCount == launchesCountForRate && this.ShowRateUsAlert != null)
            {
                this.ShowRateUsAlert();
            } 
        }

        public void InvokeDidRegisterUserNotifications(bool allowed)
        {
            // This lets platform code forward the notification-permission result to subscribers.
            this.DidRegisterUserNotifications.Invoke(allowed);
        }

        public void InvokeFinishOnboarding()
        {
            // This lets platform code signal that onboarding has finished.
            this.FinishOnboarding.Invoke();
        }

        #endregion
    }
}
