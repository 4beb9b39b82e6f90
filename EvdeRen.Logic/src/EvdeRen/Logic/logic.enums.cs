/*
 * Defines a fixed set of analytics event identifiers as an int-backed enum. Each member is pinned
 * to a hand-written number and tagged with an AnalyticEventDescription attribute that holds a
 * readable label. The type holds no logic and no state beyond these pairings of name, number and
 * label text. Numbers follow neither declaration order nor a single range per feature: related
 * members are often spread across distant values, and several numbers are skipped. The only rules
 * a maintainer has to keep are that numbers stay unique and that a member's number is not edited.
 */
using System.ComponentModel;
using Android.Runtime;

namespace EvdeRen.Logic
{
    /// <summary>
    /// No underlying type is declared, so it is int. No member uses 0, so
    /// default(AnalyticEventEnum), an unassigned field of this type or a fresh array element holds
    /// an unnamed value: ToString on it gives "0" and Enum.IsDefined returns false. The numbers 4,
    /// 43, 67, 68, 84 to 89, 131 and 132 are also unnamed, and the highest number in use is 422.
    /// </summary>
    public enum AnalyticEventEnum 
    {
        /// <summary>
        /// Every member below has an explicit initializer. Moving a declaration up or down never
        /// changes its number; only editing the literal does, and that changes what the member
        /// converts to as an integer.
        /// </summary>
        [AnalyticEventDescription("First app start")]
        FirstAppStart = 1,

        /// <summary>
        /// The three login-start members take 1 to 3. The next member jumps to 5, so 4 is free and
        /// a new member could take it without a collision.
        /// </summary>
        [AnalyticEventDescription("On start login screen shown")]
        OnStartLoginScreenShown = 2,

        [AnalyticEventDescription("On start login BTN successfully pressed")]
        OnStartLoginBtnSuccessfullyPressed = 3,

        /// <summary>
        /// FirstTimeBtnPressed is 5, not 4. A cast such as (AnalyticEventEnum)4 still compiles but
        /// produces a value with no name.
        /// </summary>
        [AnalyticEventDescription("First time BTN pressed")]
        FirstTimeBtnPressed = 5,

        /// <summary>
        /// The three tutorial screen members run 6, 7 and 8, so each number is the screen number in
        /// its name plus 5. For example, TutorialScreen2Shown is 2 + 5 = 7.
        /// </summary>
        [AnalyticEventDescription("Tutorial screen 1 shown")]
        TutorialScreen1Shown = 6,

        [AnalyticEventDescription("Tutorial screen 2 shown")]
        TutorialScreen2Shown = 7,

        [AnalyticEventDescription("Tutorial screen 3 shown")]
        TutorialScreen3Shown = 8,

        /// <summary>
        /// PremiumPitchScreenClosed is 9. The pitch-screen button members that follow are not
        /// contiguous, because PaymentTransactionCompleted sits between them.
        /// </summary>
        [AnalyticEventDescription("Premium pitch screen closed")]
        PremiumPitchScreenClosed = 9,

        /// <summary>
        /// The pitch-screen month, half-year and year button members are 10, 12 and 13. Number 11
        /// belongs to PaymentTransactionCompleted, so a range check from 10 to 13 also matches that
        /// member.
        /// </summary>
        [AnalyticEventDescription("Premium pitch screen month BTN pressed")]
        PremiumPitchScreenMonthBtnPressed = 10,

        [AnalyticEventDescription("Payment transaction completed")]
        PaymentTransactionCompleted = 11,

        [AnalyticEventDescription("Premium pitch screen half-year BTN pressed")]
        PremiumPitchScreenHalfYearBtnPressed = 12,

        [AnalyticEventDescription("Premium pitch screen year BTN pressed")]
        PremiumPitchScreenYearBtnPressed = 13,

        /// <summary>
        /// Members 14 to 20 share "blocked" or "Menu" wording in their names but are plain numbers.
        /// Nothing in the enum groups them beyond their adjacency.
        /// </summary>
        [AnalyticEventDescription("Menu premium BTN pressed")]
        MenuPremiumBtnPressed = 14,

        [AnalyticEventDescription("Main screen blocked add category ICN pressed")]
        MainScreenBlockedAddCategoryICNPressed = 15,

        [AnalyticEventDescription("Menu blocked export BTN pressed")]
        MenuBlockedExportBtnPressed = 16,

        [AnalyticEventDescription("Settings blocked budget period pressed")]
        SettingsBlockedBudgetPeriodPressed = 17,

        [AnalyticEventDescription("Add transaction screen blocked subcategories pressed")]
        AddTransactionScreenBlockedSubcategoriesPressed = 18,

        [AnalyticEventDescription("Statistics blocked filter pressed")]
        StatisticsBlockedFilterPressed = 19,

        [AnalyticEventDescription("Menu blocked sync ICN pressed")]
        MenuBlockedSyncICNPressed = 20,

        /// <summary>
        /// The premium-screen month, half-year and year members take 21, 22 and 23 with no gap. The
        /// pitch-screen versions above use 10, 12 and 13, so the two sets cannot be mapped onto
        /// each other by adding a constant.
        /// </summary>
        [AnalyticEventDescription("Premium screen month BTN pressed")]
        PremiumScreenMonthBtnPressed = 21,

        [AnalyticEventDescription("Premium screen half-year BTN pressed")]
        PremiumScreenHalfYearBtnPressed = 22,

        [AnalyticEventDescription("Premium screen year BTN pressed")]
        PremiumScreenYearBtnPressed = 23,

        [AnalyticEventDescription("Tutorial finish BTN pressed")]
        TutorialFinishBtnPressed = 24,

        /// <summary>
        /// The income and budget setup members interleave: IncomeScreenNextBtnPressed is 25,
        /// BudgetScreenNextBtnPressed is 26 and IncomeScreenLaterBtnPressed is 27. Ordering by
        /// number therefore does not keep the two income members together.
        /// </summary>
        [AnalyticEventDescription("Set Income Screen Next BTN pressed")]
        IncomeScreenNextBtnPressed = 25,

        [AnalyticEventDescription("Set Budget Screen Next BTN pressed")]
        BudgetScreenNextBtnPressed = 26,

        [AnalyticEventDescription("Set Income Screen Later BTN pressed")]
        IncomeScreenLaterBtnPressed = 27,

        /// <summary>
        /// StandardNotificationOpened (28) and SecondSessionPitchNotificationOpened (29) are
        /// separate numbers from the notification members in the 141 to 149 block.
        /// </summary>
        [AnalyticEventDescription("Standard notification opened")]
        StandardNotificationOpened = 28,
        
        [AnalyticEventDescription("Second session pitch notification opened")]
        SecondSessionPitchNotificationOpened = 29,

        [AnalyticEventDescription("Add expense category ICN pressed")]
        AddExpenseCategoryICNPressed = 30,

        /// <summary>
        /// AddAccountCategoryICNPressed is 45 and AddIncomeCategoryICNPressed is 46, yet both are
        /// declared among the 30s. Enum.GetValues returns members sorted by value, not by
        /// declaration order, so a loop over it reaches these two after
        /// ExpenseCategoryScreenEditBudgetICNPressed (44), not after AddExpenseCategoryICNPressed
        /// (30).
        /// </summary>
        [AnalyticEventDescription("Add account category ICN pressed")]
        AddAccountCategoryICNPressed = 45,

        /// <summary>
        /// A member added right after this line without an initializer would get 46 + 1 = 47, which
        /// AddTransactionScreenNoteICNPressed already holds. The C# compiler accepts duplicate enum
        /// values without a warning, so that collision would go unreported.
        /// </summary>
        [AnalyticEventDescription("Add income category ICN pressed")]
        AddIncomeCategoryICNPressed = 46,

        /// <summary>
        /// The numbering resumes at 31 here and counts up to 42 through the category and balance
        /// members. This continues the run that AddExpenseCategoryICNPressed (30) started.
        /// </summary>
        [AnalyticEventDescription("Edit main screen icon TUTORIAL shown")]
        EditMainScreenIconTutorialShown = 31,

        [AnalyticEventDescription("Menu edit main screen ICN pressed")]
        MenuEditMainScreenICNPressed = 32,

        [AnalyticEventDescription("Delete category success")]
        DeleteCategorySuccess = 33,

        [AnalyticEventDescription("Account ICN pressed")]
        AccountICNPressed = 34,

        /// <summary>
        /// The three edit-balance dialog members are 35 to 37, one for the dialog being shown and
        /// one for each of its two buttons.
        /// </summary>
        [AnalyticEventDescription("Edit balance DIALOG shown")]
        EditBalanceDialogShown = 35,

        [AnalyticEventDescription("Edit balance DIALOG done ICN pressed")]
        EditBalanceDialogDoneICNpressed = 36,

        [AnalyticEventDescription("Edit balance DIALOG cancel ICN pressed")]
        EditBalanceDialogCancelICNPressed = 37,

        [AnalyticEventDescription("Edit category ICN pressed")]
        EditCategoryICNPressed = 38,

        [AnalyticEventDescription("Edit account SCREEN balance FIELD edit")]
        EditAccountScreenBalanceFieldEdit = 39,

        [AnalyticEventDescription("Open incomes ICN pressed")]
        OpenIncomesICNPressed = 40,

        [AnalyticEventDescription("Edit expense category SCREEN name FIELD edit")]
        EditExpenseCategoryScreenNameFieldEdit = 41,

        [AnalyticEventDescription("Edit expense category SCREEN budget FIELD edit")]
        EditExpenseCategoryScreenBudgetFieldEdit = 42,

        /// <summary>
        /// ExpenseCategoryScreenEditBudgetICNPressed takes 44 and leaves 43 unused. Numbers 45 and
        /// 46 are taken by the members declared earlier, so the next free value is 47.
        /// </summary>
        [AnalyticEventDescription("Expense category SCREEN edit budget ICN pressed")]
        ExpenseCategoryScreenEditBudgetICNPressed = 44,

        /// <summary>
        /// From AddTransactionScreenNoteICNPressed (47), numbering is contiguous up to
        /// SourceIncomePopupCancelBtnPressed (64).
        /// </summary>
        [AnalyticEventDescription("Add transaction SCREEN note ICN pressed")]
        AddTransactionScreenNoteICNPressed = 47,

        [AnalyticEventDescription("Add transaction SCREEN recurrence ICN pressed")]
        AddTransactionScreenRecurrenceICNPressed = 48,

        [AnalyticEventDescription("Income ICN pressed")]
        IncomeICNPressed = 49,

        [AnalyticEventDescription("Expense ICN pressed")]
        ExpenseICNPressed = 50,

        /// <summary>
        /// The rate-us members here are 51 to 53. RateUsDialogRateNo and RateUsDialogRateYes
        /// further down use 377 and 378, so these are five distinct numbers.
        /// </summary>
        [AnalyticEventDescription("Rate us DIALOG shown")]
        RateUsDialogShown = 51,

        [AnalyticEventDescription("Good rate star pressed")]
        GoodRateStarPressed = 52,

        [AnalyticEventDescription("Poor rate star pressed")]
        PoorRateStarPressed = 53,

        [AnalyticEventDescription("No subscription premium pitch SCREEN shown")]
        NoSubscriptionPremiumPitchScreenShown = 54,

        /// <summary>
        /// The add-transaction screen button members take 55 to 59. The TransactionCreateClick
        /// members near the end of the enum use separate numbers (406 to 411).
        /// </summary>
        [AnalyticEventDescription("Add transaction SCREEN Done ICN pressed")]
        AddTransactionScreenDoneIcnPressed = 55,

        [AnalyticEventDescription("Add transaction SCREEN Cancel ICN pressed")]
        AddTransactionScreenCancelIcnPressed = 56,

        [AnalyticEventDescription("Add transaction SCREEN Today BTN pressed")]
        AddTransactionScreenTodayBtnPressed = 57,

        [AnalyticEventDescription("Add transaction SCREEN Yesterday BTN pressed")]
        AddTransactionScreenYesterdayBtnPressed = 58,

        [AnalyticEventDescription("Add transaction SCREEN OtherDate BTN pressed")]
        AddTransactionScreenOtherDateBtnPressed = 59,

        /// <summary>
        /// The label reads "edited" while the name ends in Edit. Label and name are separate texts,
        /// so renaming a member leaves its label unchanged.
        /// </summary>
        [AnalyticEventDescription("Account popup balance edited")]
        AccountPopupBalanceEdit = 60,

        [AnalyticEventDescription("Transaction added to unused category")]
        TransactionAddedToUnusedCategory = 61,

        /// <summary>
        /// In the names below, Icn and ICN are two casings of the same wording. C# member names are
        /// case-sensitive, so a search or a string comparison has to allow for both.
        /// </summary>
        [AnalyticEventDescription("lightweight income transaction ICN pressed")]
        LightweightIncomeTransactionIcnPressed = 62,

        [AnalyticEventDescription("source income POPUP OK BTN pressed")]
        SourceIncomePopupOkBtnPressed = 63,

        [AnalyticEventDescription("source income POPUP Cancel BTN pressed")]
        SourceIncomePopupCancelBtnPressed = 64,

		/// <summary>
		/// The two Unlimited button members are 65 and 66. Their names shorten the word to Unlim
		/// while their labels spell out "Unlimited".
		/// </summary>
		[AnalyticEventDescription("Premium pitch screen Unlimited BTN pressed")]
		PremiumPitchScreenUnlimBtnPressed = 65,

		[AnalyticEventDescription("Premium screen Unlimited BTN pressed")]
		PremiumScreenUnlimBtnPressed = 66,

        /// <summary>
        /// ShareUpdateBtnPressed is 69, leaving 67 and 68 free. Its label omits the word Update, so
        /// looking up the member from its label text would not match on that word.
        /// </summary>
        [AnalyticEventDescription("Share BTN pressed")]
        ShareUpdateBtnPressed = 69,

        /// <summary>
        /// The first push-notification members are 70 to 73. The later dialog-flow members of the
        /// same kind start at 262.
        /// </summary>
        [AnalyticEventDescription("Push Notification DIALOG Allow BTN pressed")]
        PushNotificationAllowBtnPressed = 70,

        [AnalyticEventDescription("Push Notification DIALOG Later BTN pressed")]
        PushNotificationLaterBtnPressed = 71,

        [AnalyticEventDescription("Push Notifications activated")]
        PushNotificationsActivated = 72,

        [AnalyticEventDescription("Push Notifications rejected")]
        PushNotificationsRejected = 73,

        /// <summary>
        /// The two WantToKnow popup members (74 and 75) split yes and no into separate numbers
        /// rather than one event with a parameter.
        /// </summary>
        [AnalyticEventDescription("Want to know POPUP no BTN pressed")]
        WantToKnowPOPUPNoBTNPressed = 74,

        [AnalyticEventDescription("Want to know POPUP yes BTN pressed")]
        WantToKnowPOPUPYesBTNPressed = 75,

        /// <summary>
        /// The names say Expensive while the labels say "x2". Month, year and unlimited take 76, 77
        /// and 78, with no half-year member in this set.
        /// </summary>
        [AnalyticEventDescription("Premium screen month BTN pressed x2")]
        PremiumScreenMonthExpensiveBtnPressed = 76,

        [AnalyticEventDescription("Premium screen year BTN pressed x2")]
        PremiumScreenYearExpensiveBtnPressed = 77,

        [AnalyticEventDescription("Premium screen Unlimited BTN pressed x2")]
        PremiumScreenUnlimExpensiveBtnPressed = 78,

        /// <summary>
        /// AccountNoBalanceDisabled (79) and AccountNoBalanceSet (80) form a pair of adjacent
        /// numbers.
        /// </summary>
        [AnalyticEventDescription("Account No Balance Disabled")]
        AccountNoBalanceDisabled = 79,

        [AnalyticEventDescription("Account No Balance Set")]
        AccountNoBalanceSet = 80,

        /// <summary>
        /// The three snippet members take 81 to 83. The label "Snippets Skiped" is kept exactly as
        /// written, since labels are literal strings.
        /// </summary>
        [AnalyticEventDescription("Snippets Skiped")]
        SkipSnippets = 81,

        [AnalyticEventDescription("Next Snippet")]
        NextSnippet = 82,

        [AnalyticEventDescription("Buy License From Snippet Screen")]
        UpgradeFromSnippet = 83,

        /// <summary>
        /// PaymentTransactionBilled jumps to 90, leaving 84 to 89 without members. Any of those six
        /// numbers can be taken by a new member without a collision.
        /// </summary>
        [AnalyticEventDescription("Payment transaction billed")]
        PaymentTransactionBilled = 90,
    
        /// <summary>
        /// SessionSubscribed (91) and SessionNoSubscribed (92) are mutually exclusive in name but
        /// are separate enum values, not a flag.
        /// </summary>
        [AnalyticEventDescription("Session Subscribed")]
        SessionSubscribed = 91,

        [AnalyticEventDescription("Session NoSubscribed")]
        SessionNoSubscribed = 92,

        /// <summary>
        /// The LeftMenu members run from 93 to 101. LeftMenuSmsICN, declared much later, is 197 and
        /// does not fall inside this range.
        /// </summary>
        [AnalyticEventDescription("LeftMenu Profile ICN")]
        LeftMenuProfileICN = 93,

        [AnalyticEventDescription("LeftMenu DayStat ICN")]
        LeftMenuDayStatICN = 94,

        [AnalyticEventDescription("LeftMenu MonthStat ICN")]
        LeftMenuMonthStatICN = 95,

        [AnalyticEventDescription("LeftMenu HistoryStat ICN")]
        LeftMenuHistoryStatICN = 96,

        [AnalyticEventDescription("LeftMenu Settings ICN")]
        LeftMenuSettingsICN = 97,

        /// <summary>
        /// LeftMenuExportICN's label has no spaces, unlike its neighbours' labels. The label is a
        /// free string, so its format is not checked against the name.
        /// </summary>
        [AnalyticEventDescription("LeftMenuExportICN")]
        LeftMenuExportICN = 98,

        [AnalyticEventDescription("LeftMenu Support ICN")]
        LeftMenuSupportICN = 99,

        [AnalyticEventDescription("LeftMenu Help ICN")]
        LeftMenuHelpICN = 100,

        [AnalyticEventDescription("LeftMenu Rearrange ICN")]
        LeftMenuRearrangeICN = 101,

        [AnalyticEventDescription("Add transaction SCREEN percent ICN pressed")]
        AddtransactionScreenPercentICNpressed = 102,

        /// <summary>
        /// The SMS welcome, bank choice and allocation members occupy 103 to 113 with no gaps.
        /// EditCategoryScreenBankChoosed (114) directly follows them.
        /// </summary>
        [AnalyticEventDescription("Sms Welcome SCREEN")]
        SmsWelcomeScreen = 103,

        [AnalyticEventDescription("Sms Welcome Screen OK BTN Pressed")]
        SmsWelcomeScreenOkBtnPressed = 104,

        [AnalyticEventDescription("Sms Welcome Screen NO BTN Pressed")]
        SmsWelcomeScreenNoBtnPressed = 105,

        [AnalyticEventDescription("Sms Welcome Screen Later BTN Pressed")]
        SmsWelcomeScreenLaterBtnPressed = 106,

        [AnalyticEventDescription("Sms Choose Bank SCREEN")]
        SmsChooseBankScreen = 107,

        [AnalyticEventDescription("Sms Choose Bank Screen More BTN Pressed")]
        SmsChooseBankScreenMoreBtnPressed = 108,

        [AnalyticEventDescription("Sms Choose Bank Screen Finish BTN Pressed")]
        SmsChooseBankScreenFinishBtnPressed = 109,

        [AnalyticEventDescription("Sms Allocation SCREEN")]
        SmsAllocationScreen = 110,

        [AnalyticEventDescription("Sms Allocation Screen Done BTN Pressed")]
        SmsAllocationScreenDoneBtnPressed = 111,

        [AnalyticEventDescription("Sms Allocation Screen Later BTN Pressed")]
        SmsAllocationScreenLaterBtnPressed = 112,

        [AnalyticEventDescription("Sms Allocation Screen Decline BTN Pressed")]
        SmsAllocationScreenDeclineBtnPressed = 113,

        [AnalyticEventDescription("Edit Category Screen Bank Choosed")]
        EditCategoryScreenBankChoosed = 114,

        /// <summary>
        /// The FreeMonth members take 115 to 122, eight consecutive numbers.
        /// </summary>
        [AnalyticEventDescription("FreeMonth BTN pressed")]
        FreeMonthBtnPressed = 115,

        [AnalyticEventDescription("FreeMonth pitch shown")]
        FreeMonthPitchShown = 116,

        [AnalyticEventDescription("FreeMonth email new entered")]
        FreeMonthEmailNewEntered = 117,

        [AnalyticEventDescription("FreeMonth email invited entered")]
        FreeMonthEmailInvitedEntered = 118,

        [AnalyticEventDescription("FreeMonth invite BTN pressed")]
        FreeMonthInviteBtnPressed = 119,

        [AnalyticEventDescription("FreeMonth invite send BTN pressed")]
        FreeMonthInviteSendBtnPressed = 120,

        [AnalyticEventDescription("FreeMonth Next BTN pressed")]
        FreeMonthNextBtnPressed = 121,

        [AnalyticEventDescription("FreeMonth Pass BTN pressed")]
        FreeMonthPassBtnPressed = 122,

        /// <summary>
        /// The members from 123 to 130 cover cash flow, statistics, settings, profile and login,
        /// each with its own number.
        /// </summary>
        [AnalyticEventDescription("Cash Flow BTN pressed")]
        CashFlowBTNPressed = 123,

        [AnalyticEventDescription("History statistics BTN pressed")]
        HistoryStatisticsBtnPressed = 124,

        [AnalyticEventDescription("Day statistics BTN pressed")]
        DayStatisticsBtnPressed = 125,

        [AnalyticEventDescription("Statistics BTN pressed")]
        StatisticsBtnPressed = 126,

        [AnalyticEventDescription("Settings BTN pressed")]
        SettingsBtnPressed = 127,

        [AnalyticEventDescription("Profile BTN pressed")]
        ProfileBtnPressed = 128,

        [AnalyticEventDescription("Login BTN pressed")]
        LoginBtnPressed = 129,

        [AnalyticEventDescription("Login completed")]
        LoginCompleted = 130,
        
        /// <summary>
        /// SyncBlockedBtnPressed is 133, so 131 and 132 are unused. MenuBlockedSyncICNPressed (20)
        /// is a separate number with similar wording.
        /// </summary>
        [AnalyticEventDescription("Sync blocked BTN pressed")]
        SyncBlockedBtnPressed = 133,

        [AnalyticEventDescription("Poll to pay BANNER clicked")]
        PollToPayBannerClicked = 134,

        /// <summary>
        /// Six billed members follow in the order month, year, unlimited, then the HIGH versions in
        /// the same order. Each HIGH member is its plain counterpart plus 3; for example,
        /// YearPurchaseBilled 136 + 3 = 139 = YearHighPurchaseBilled.
        /// </summary>
        [AnalyticEventDescription("Month PURCHASE billed")]
        MonthPurchaseBilled = 135,

        [AnalyticEventDescription("Year PURCHASE billed")]
        YearPurchaseBilled = 136,

        [AnalyticEventDescription("Unlimited PURCHASE billed")]
        UnlimitedPurchaseBilled = 137,

        [AnalyticEventDescription("Month HIGH PURCHASE billed")]
        MonthHighPurchaseBilled = 138,

        [AnalyticEventDescription("Year HIGH PURCHASE billed")]
        YearHighPurchaseBilled = 139,

        [AnalyticEventDescription("Unlimited HIGH PURCHASE billed")]
        UnlimitedHighPurchaseBilled = 140,

        /// <summary>
        /// The nine NOTIFICATION members take 141 to 149, in contiguous numbers.
        /// </summary>
        [AnalyticEventDescription("NOTIFICATION Debt opened")]
        NotificationDebtOpened = 141,

        [AnalyticEventDescription("NOTIFICATION Sale opened")]
        NotificationSaleOpened = 142,

        [AnalyticEventDescription("NOTIFICATION Daily opened")]
        NotificationDailyOpened = 143,

        [AnalyticEventDescription("NOTIFICATION Retention opened")]
        NotificationRetentionOpened = 144,

        [AnalyticEventDescription("NOTIFICATION Recurrent opened")]
        NotificationReccurentOpened = 145,

        [AnalyticEventDescription("NOTIFICATION Future Transaction opened")]
        NotificationFutureTransactionOpened = 146,

        [AnalyticEventDescription("NOTIFICATION Daily Bill opened")]
        NotificationDailyBillOpened = 147,

        [AnalyticEventDescription("NOTIFICATION Missed Transactions opened")]
        NotificationMissedTransactionsOpened = 148,

        [AnalyticEventDescription("NOTIFICATION Push opened")]
        NotificationPushOpened = 149,

        /// <summary>
        /// Numbers 150 to 160 cover snippet buttons, email subscription, tutorials, mass balance
        /// and widget events, with no gaps.
        /// </summary>
        [AnalyticEventDescription("Snippets START BTN")]
        SnippetsStartBtn = 150,

        [AnalyticEventDescription("Snippets LOGIN BTN")]
        SnippetsLoginBtn = 151,

        [AnalyticEventDescription("Email subscribe BTN presed")]
        EmailSubscribeBtnPresed = 152,

        [AnalyticEventDescription("Add Transaction Tutorial Later BTN Pressed")]
        AddTransactionTutorialLaterBtnPressed = 153,

        [AnalyticEventDescription("Email SCREEN Shown")]
        EmailScreenShown = 154,

        [AnalyticEventDescription("Add lightweight income TUTORIAL shown")]
        AddLightweightIncomeTutorialShown = 155,

        [AnalyticEventDescription("Add income TUTORIAL shown")]
        AddIncomeTutorialShown = 156,
        
        [AnalyticEventDescription("Mass balance FIELD Edit")]
        MassBalanceFieldEdit = 157,

        [AnalyticEventDescription("Mass balance Next BTN")]
        MassBalanceNextBtn = 158,
        
        [AnalyticEventDescription("Transaction From Widget Added")]
        TransactionFromWidgetAdded = 159,

        [AnalyticEventDescription("Widget Unique User")]
        WidgetUniqueUser = 160,

        [AnalyticEventDescription("Application Opened From Widget")]
        ApplicationOpenedFromWidget = 161,

        /// <summary>
        /// PremiumScreenShownALL is 162. Its Renew counterpart PremiumScreenShownALLRenew is 300
        /// and its wallet counterpart PremiumScreenShownWallet is 201.
        /// </summary>
        [AnalyticEventDescription("Premium Screen Shown ALL")]
        PremiumScreenShownALL = 162,
        
        [AnalyticEventDescription("Feed BTN Pressed")]
        FeedBTNPressed = 163,

        [AnalyticEventDescription("Payment Process Failed")]
        PaymentProcessFailed = 164,

        /// <summary>
        /// PromoCardShown and PromoCardClicked are 165 and 166, a shown-then-clicked pair.
        /// </summary>
        [AnalyticEventDescription("Promo card SHOWN")]
        PromoCardShown = 165,

        [AnalyticEventDescription("Promo card CLICKED")]
        PromoCardClicked = 166,

        /// <summary>
        /// The onboarding members run from 167 to 196 without a gap. Several names say Popup while
        /// their labels say CARD, so name and label differ in wording.
        /// </summary>
        [AnalyticEventDescription("Onboarding Account SCREEN Shown")]
        OnboardingAccountSCREENShown = 167,

        [AnalyticEventDescription("Onboarding Expense BTN Pressed")]
        OnboardingExpenseBTNPressed = 168,

        [AnalyticEventDescription("Onboarding Account BTN Pressed")]
        OnboardingAccountBTNPressed = 169,

        [AnalyticEventDescription("Onboarding Email BTN Pressed")]
        OnboardingEmailBTNPressed = 170,

        [AnalyticEventDescription("Onboarding Premium Pitch SCREEN Shown")]
        OnboardingPremiumPitchSCREENShown = 171,

        [AnalyticEventDescription("Onboarding Premium Pitch Skipped")]
        OnboardingPremiumPitchSkipped = 172,

        [AnalyticEventDescription("Onboarding Premium Pitch BTN Clicked")]
        OnboardingPremiumPitchBTNPressed = 173,

        [AnalyticEventDescription("Onboarding Email SCREEN Shown")]
        OnboardingEmailSCREENShown = 174,

        [AnalyticEventDescription("Onboarding Email POPUP Shown")]
        OnboardingEmailPopupShown = 175,

        [AnalyticEventDescription("Onboarding Email POPUP Closed")]
        OnboardingEmailPopupClosed = 176,

        [AnalyticEventDescription("Onboarding Email SUBSCRIBED")]
        OnboardingEmailSubscribed = 177,

        /// <summary>
        /// OnboardingExpensePopupSCREENShown (178) through OnboardingPopupBudgetSkippedPressed
        /// (182) form one five-number run.
        /// </summary>
        [AnalyticEventDescription("Onboarding Expense CARD SCREEN Shown")]
        OnboardingExpensePopupSCREENShown = 178,

        [AnalyticEventDescription("Onboarding Expense CARD YES BTN Pressed")]
        OnboardingExpensePopupYesPressed = 179,

        [AnalyticEventDescription("Onboarding Expense CARD NO BTN Pressed")]
        OnboardingExpensePopupNoPressed = 180,

        [AnalyticEventDescription("Onboarding CARD Budget Added BTN Pressed")]
        OnboardingPopupBudgetAddedPressed = 181,

        [AnalyticEventDescription("Onboarding CARD Budget Skipped BTN Pressed")]
        OnboardingPopupBudgetSkippedPressed = 182,

        [AnalyticEventDescription("Onboarding Other Expense SCREEN Shown")]
        OnboardingOtherExpensePopupSCREENShown = 183,

        [AnalyticEventDescription("Onboarding Other Expense More BTN Pressed")]
        OnboardingOtherExpenseMoreBTNPressed = 184,

        [AnalyticEventDescription("Onboarding Other Expense Done BTN Pressed")]
        OnboardingOtherExpenseDoneBTNPressed = 185,

        [AnalyticEventDescription("Onboarding Account CARD SCREEN Shown")]
        OnboardingAccountPopupSCREENShown = 186,

        [AnalyticEventDescription("Onboarding CARD Balance Added BTN Pressed")]
        OnboardingPopupBalanceAddedPressed = 187,

        /// <summary>
        /// The other-account onboarding members take 188 to 195, followed by
        /// OnboardingChooseCurrencyBtnPressed at 196.
        /// </summary>
        [AnalyticEventDescription("Onboarding Other Account SCREEN Shown")]
        OnboardingOtherAccountPopupSCREENShown = 188,

        [AnalyticEventDescription("Onboarding NO Other Account BTN Pressed")]
        OnboardingNOOtherAccountBTNPressed = 189,

        [AnalyticEventDescription("Onboarding YES Other Account BTN Pressed")]
        OnboardingYESOtherAccountBTNPressed = 190,

        [AnalyticEventDescription("Onboarding Other Account Name SCREEN Shown")]
        OnboardingOtherAccountNamePopupSCREENShown = 191,

        [AnalyticEventDescription("Onboarding Name Other Account BTN Pressed")]
        OnboardingOtherAccountNameBTNPressed = 192,

        [AnalyticEventDescription("Onboarding Other Account Balance SCREEN Shown")]
        OnboardingOtherAccountBalancePopupSCREENShown = 193,

        [AnalyticEventDescription("Onboarding Balance Other Account BTN Pressed")]
        OnboardingOtherAccountBalanceBTNPressed = 194,

        [AnalyticEventDescription("Onboarding LATER Other Account BTN Pressed")]
        OnboardingLaterOtherAccountBTNPressed = 195,

        [AnalyticEventDescription("Onboarding Choose Currency BTN Pressed")]
        OnboardingChooseCurrencyBtnPressed = 196,

        [AnalyticEventDescription("LeftMenu Settings ICN")]
        LeftMenuSmsICN = 197,

        /// <summary>
        /// The wallet premium button members are 198 to 200 for month, year and unlimited, and the
        /// wallet screen-shown member is 201.
        /// </summary>
        [AnalyticEventDescription("Premium Screen Month BTN WALLET Pressed")]
        PremiumScreenMonthBtnPressedWallet = 198,

        [AnalyticEventDescription("Premium Screen Year BTN WALLET Pressed")]
        PremiumScreenYearBtnPressedWallet = 199,

        [AnalyticEventDescription("Premium Screen Unlim BTN WALLET Pressed")]
        PremiumScreenUnlimBtnPressedWallet = 200,

        [AnalyticEventDescription("Premium Screen Shown Wallet")]
        PremiumScreenShownWallet = 201,

        /// <summary>
        /// AddProfile members take 202 to 204 for the entry button and its create and login
        /// choices.
        /// </summary>
        [AnalyticEventDescription("AddProfile BTN pressed")]
        AddProfileBTNpressed = 202,

        [AnalyticEventDescription("AddProfile Create BTN pressed")]
        AddProfileCreateBTNpressed = 203,

        [AnalyticEventDescription("AddProfile Login BTN pressed")]
        AddProfileLoginBTNpressed = 204,

        /// <summary>
        /// The wallet billed members use the same month, year, unlimited order as the wallet
        /// buttons. Each billed value is its button value plus 7; for example,
        /// PremiumScreenYearBtnPressedWallet 199 + 7 = 206 = YearSubscriptionWalletBilled.
        /// </summary>
        [AnalyticEventDescription("Month Wallet Subscription Billed")]
        MonthSubscriptionWalletBilled = 205,

        [AnalyticEventDescription("Year Wallet Subscription Billed")]
        YearSubscriptionWalletBilled = 206,

        [AnalyticEventDescription("Unlimited Wallet Subscription Billed")]
        UnlimitedSubscriptionWalletBilled = 207,

        /// <summary>
        /// The four NOADS members take 208 to 211. The names write ADs with a capital D, so a
        /// search has to match that casing.
        /// </summary>
        [AnalyticEventDescription("NOADS x BTN pressed")]
        NoADsCancelBtnPressed = 208,

        [AnalyticEventDescription("NOADS Turn one ad BTN pressed")]
        NoADsTurnOneBtnPressed = 209,

        [AnalyticEventDescription("NOADS Turn all ads BTN pressed")]
        NoADsTurnAllBtnPressed = 210,

        [AnalyticEventDescription("NOADS Settings BTN pressed")]
        NoADsSettingsBtnPressed = 211,

        /// <summary>
        /// The six Goals members occupy 212 to 217. OnAddFinancialGoal (348) and OnFinanceGoalAdded
        /// (351) are separate numbers further down.
        /// </summary>
        [AnalyticEventDescription("Goals Add SCREEN Shown")]
        GoalsAddScreenShown = 212,

        [AnalyticEventDescription("Goals Add BTN Pressed")]
        GoalAddBtnPressed = 213,

        [AnalyticEventDescription("Goals transaction added")]
        GoalsTransactionAdded = 214,

        [AnalyticEventDescription("Goals Closed BTN Pressed")]
        GoalsClosedBtnPressed = 215,

        [AnalyticEventDescription("Goals Return Saved BTN Pressed")]
        GoalsReturnSavedBtnPressed = 216,

        [AnalyticEventDescription("Goals Incorrect Budget Popup Shown")]
        GoalsIncorrectBudgetPopupShown = 217,

        /// <summary>
        /// The PTC block starts here. Its first twelve members nest region outside and product
        /// inside: RU month, year and unlimited are 218 to 220, and WW is 221 to 223.
        /// </summary>
        [AnalyticEventDescription("PTC Month RU")]
        PTCMonthRU = 218,

        [AnalyticEventDescription("PTC Year RU")]
        PTCYearRU = 219,

        [AnalyticEventDescription("PTC Unlim RU")]
        PTCUnlimRU = 220,

        [AnalyticEventDescription("PTC Month WW")]
        PTCMonthWW = 221,

        [AnalyticEventDescription("PTC Year WW")]
        PTCYearWW = 222,

        [AnalyticEventDescription("PTC Unlim WW")]
        PTCUnlimWW = 223,

        /// <summary>
        /// Each Sale member is its non-sale counterpart plus 6. For example, PTCYearWW 222 + 6 =
        /// 228 = PTCYearSaleWW, and PTCMonthRU 218 + 6 = 224 = PTCMonthSaleRU.
        /// </summary>
        [AnalyticEventDescription("PTC Month RU Sale")]
        PTCMonthSaleRU = 224,

        [AnalyticEventDescription("PTC Year RU Sale")]
        PTCYearSaleRU = 225,

        [AnalyticEventDescription("PTC Unlim RU Sale")]
        PTCUnlimSaleRU = 226,

        [AnalyticEventDescription("PTC Month WW Sale")]
        PTCMonthSaleWW = 227,

        [AnalyticEventDescription("PTC Year WW Sale")]
        PTCYearSaleWW = 228,

        [AnalyticEventDescription("PTC Unlim WW Sale")]
        PTCUnlimSaleWW = 229,

        /// <summary>
        /// The trial members nest differently from the block above: product outside, region next
        /// and sale innermost. Month RU trial is 230 and its sale version 231, month WW is 232 and
        /// 233, and the year versions repeat that pattern from 234 to 237. No unlimited trial
        /// member exists.
        /// </summary>
        [AnalyticEventDescription("PTC Month RU Trial")]
        PTCMonthTrialRU = 230,

        [AnalyticEventDescription("PTC Month RU Trial Sale")]
        PTCMonthTrialSaleRU = 231,

        [AnalyticEventDescription("PTC Month WW Trial")]
        PTCMonthTrialWW = 232,

        [AnalyticEventDescription("PTC Month WW Trial Sale")]
        PTCMonthTrialSaleWW = 233,

        [AnalyticEventDescription("PTC Year RU Trial")]
        PTCYearTrialRU = 234,

        [AnalyticEventDescription("PTC Year RU Trial Sale")]
        PTCYearTrialSaleRU = 235,

        [AnalyticEventDescription("PTC Year WW Trial")]
        PTCYearTrialWW = 236,

        [AnalyticEventDescription("PTC Year WW Trial Sale")]
        PTCYearTrialSaleWW = 237,

        /// <summary>
        /// The ACTIVATE members follow the same nesting as the PTC trial members. Each is its PTC
        /// counterpart plus 8; for example, PTCYearTrialSaleWW 237 + 8 = 245 =
        /// ACTIVATEYearTrialSaleWW.
        /// </summary>
        [AnalyticEventDescription("ACTIVATE Month RU Trial")]
        ACTIVATEMonthTrialRU = 238,

        [AnalyticEventDescription("ACTIVATE Month RU Trial Sale")]
        ACTIVATEMonthTrialSaleRU = 239,

        [AnalyticEventDescription("ACTIVATE Month WW Trial")]
        ACTIVATEMonthTrialWW = 240,

        [AnalyticEventDescription("ACTIVATE Month WW Trial Sale")]
        ACTIVATEMonthTrialSaleWW = 241,

        [AnalyticEventDescription("ACTIVATE Year RU Trial")]
        ACTIVATEYearTrialRU = 242,

        [AnalyticEventDescription("ACTIVATE Year RU Trial Sale")]
        ACTIVATEYearTrialSaleRU = 243,

        [AnalyticEventDescription("ACTIVATE Year WW Trial")]
        ACTIVATEYearTrialWW = 244,

        [AnalyticEventDescription("ACTIVATE Year WW Trial Sale")]
        ACTIVATEYearTrialSaleWW = 245,

        /// <summary>
        /// The statistics filter and statistics change members run 246 to 257. The label for 250
        /// spells the word Statistcis exactly as the member name does.
        /// </summary>
        [AnalyticEventDescription("Statistics Filter Open SCREEN Shown")]
        StatisticsFilterOpenSCREENShown = 246,

        [AnalyticEventDescription("Statistics Filter Set BTN pressed")]
        StatisticsFilterSetBTNpressed = 247,
        
        [AnalyticEventDescription("Statistics Filter Multiple BTN pressed")]
        StatisticsFilterMultipleBTNpressed = 248,

        [AnalyticEventDescription("Statistics Filter Date BTN pressed")]
        StatisticsFilterDateBTNpressed = 249,

        [AnalyticEventDescription("Statistcis Filter Date Set BTN pressed")]
        StatistcisFilterDateSetBTNpressed = 250,

        [AnalyticEventDescription("Statistics Section Changed")]
        StatisticsSectionChanged = 251,

        [AnalyticEventDescription("Statistics Graph Changed")]
        StatisticsGraphChanged = 252,

        [AnalyticEventDescription("Statistics Category Changed")]
        StatisticsCategoryChanged = 253,

        [AnalyticEventDescription("Statistics Analytics Changed")]
        StatisticsAnalyticsChanged = 254,

        /// <summary>
        /// StatisticsPeriodChanged is 255, the largest number that fits in a byte. An unchecked
        /// cast to byte wraps StatisticsLegendFull 256 to 0 and StatisticsLegendTapped 257 to 1,
        /// which equals FirstAppStart, so any narrowing of these values loses their identity.
        /// </summary>
        [AnalyticEventDescription("Statistics Period Changed")]
        StatisticsPeriodChanged = 255,

        [AnalyticEventDescription("Statistics Legend Full")]
        StatisticsLegendFull = 256,

        [AnalyticEventDescription("Statistics Legend Tapped")]
        StatisticsLegendTapped = 257,

        /// <summary>
        /// The four Upsale members take 258 to 261: one for the screen being shown and three for
        /// its buttons.
        /// </summary>
        [AnalyticEventDescription("Upsale SCREEN Shown")]
        UpsaleSCREENShown = 258,

        [AnalyticEventDescription("Upsale Failed BTN pressed")]
        UpsaleFailedBTNpressed = 259,

        [AnalyticEventDescription("Upsale Expensive BTN pressed")]
        UpsaleExpensiveBTNpressed = 260,
        
        [AnalyticEventDescription("Upsale Other BTN pressed")]
        UpsaleOtherBTNpressed = 261,

        /// <summary>
        /// The push-notification dialog flow continues from 262 to 266. These members are distinct
        /// from PushNotificationAllowBtnPressed and its neighbours at 70 to 73.
        /// </summary>
        [AnalyticEventDescription("Push Notification DIALOG Shown")]
        PushNotificationDIALOGShown = 262,

        [AnalyticEventDescription("Push Notification continue BTN pressed")]
        PushNotificationContinueBTNpressed = 263,

        [AnalyticEventDescription("Push Notifications Time Shown")]
        PushNotificationsTimeShown = 264,

        [AnalyticEventDescription("Push Notifications Remind BTN")]
        PushNotificationsRemindBTN = 265,

        [AnalyticEventDescription("Push Notifications NO Remind BTN")]
        PushNotificationsNORemindBTN = 266,

        /// <summary>
        /// The eight members from 267 to 274 have names and labels ending in Duration. Each is
        /// still only an identifier; the enum itself stores no time value.
        /// </summary>
        [AnalyticEventDescription("Application Class Init Duration")]
        ApplicationClassInitDuration = 267,

        [AnalyticEventDescription("Application Init From ColdStart Duration")]
        ApplicationInitFromColdStartDuration = 268,

        [AnalyticEventDescription("Application Controller AppStart Duration")]
        ApplicationControllerAppStartDuration = 269,

        [AnalyticEventDescription("Main Screen Init Duration")]
        MainScreenInitDuration = 270,

        [AnalyticEventDescription("Billing Process Duration")]
        BillingProcessDuration = 271,

        [AnalyticEventDescription("Sync Request To Server Duration")]
        SyncRequestToServerDuration = 272,

        [AnalyticEventDescription("Sync Handle Server Response Duration")]
        SyncHandleResponseDuration = 273,

        [AnalyticEventDescription("Sync Build Request To Server Duration")]
        SyncBuildRequestToServerDuration = 274,

        /// <summary>
        /// Family Budget members take 275 to 277, with the pitch screen first and the two
        /// onboarding members after it.
        /// </summary>
        [AnalyticEventDescription("Family Budget premium pitch SCREEN shown")]
        FamilyBudgetPremiumPitchScreenShown = 275,

        [AnalyticEventDescription("Onboarding Family Budget SCREEN Shown")]
        OnboardingFamilyBudgetSCREENShown = 276,

        [AnalyticEventDescription("Onboarding Family Budget BTN Pressed")]
        OnboardingFamilyBudgetBTNPressed = 277,

        /// <summary>
        /// The registration members occupy 278 to 281. RegistrationCanceledShown's label reads only
        /// "Registration canceled", without the word shown.
        /// </summary>
        [AnalyticEventDescription("Registration SCREEN shown")]
        RegistrationScreenShown = 278,

        [AnalyticEventDescription("Registration canceled")]
        RegistrationCanceledShown = 279,

        [AnalyticEventDescription("Registration BTN pressed")]
        RegistrationBtnPressed = 280,

        [AnalyticEventDescription("Registration completed")]
        RegistrationCompleted = 281,

        /// <summary>
        /// Transaction lifecycle members take 282 to 287 and category edit and delete take 288 and
        /// 289. CategoryDeleted (289) and DeleteCategorySuccess (33) are two separate numbers.
        /// </summary>
        [AnalyticEventDescription("Transaction added")]
        TransactionAdded = 282,

        [AnalyticEventDescription("Transaction edited")]
        TransactionEdited = 283,

        [AnalyticEventDescription("Transaction deleted")]
        TransactionDeleted = 284,

        [AnalyticEventDescription("Transaction restored")]
        TransactionRestored = 285,

        [AnalyticEventDescription("Transaction debt payed")]
        TransactionDebtPayed = 286,

        [AnalyticEventDescription("Transaction repeated")]
        TransactionRepeated = 287,

        [AnalyticEventDescription("Category edited")]
        CategoryEdited = 288,

        [AnalyticEventDescription("Category deleted")]
        CategoryDeleted = 289,

        /// <summary>
        /// The SMS members from 290 to 298 are unrelated in number to the earlier SMS setup members
        /// at 103 to 113.
        /// </summary>
        [AnalyticEventDescription("SMS LeftMenu BTN")]
        SmsLeftMenuBtn = 290,

        [AnalyticEventDescription("SMS Expense Edit BTN")]
        SmsExpenseEditBtn = 291,

        [AnalyticEventDescription("SMS add connection BTN")]
        SmsAddConnectionBtn = 292,

        [AnalyticEventDescription("SMS add connection Account Chosen")]
        SmsAddConnectionAccountChosen = 293,

        [AnalyticEventDescription("SMS add connection SMS chosen")]
        SmsAddConnectionSmsChosen = 294,

        [AnalyticEventDescription("SMS add connection Card number chosen")]
        SmsAddConnectionCardNumberChosen = 295,

        [AnalyticEventDescription("SMS push sent")]
        SmsPushSent = 296,

        [AnalyticEventDescription("SMS new transaction popup")]
        SmsNewTransactionPopup = 297,

        [AnalyticEventDescription("SMS transaction added")]
        SmsTransactionAdded = 298,

        /// <summary>
        /// AddIncompleteTransaction is 299, the last number before the Renew members.
        /// </summary>
        [AnalyticEventDescription("Add incomplete transaction")]
        AddIncompleteTransaction = 299,

        /// <summary>
        /// The five Renew members take 300 to 304: screen shown, month and year buttons, then month
        /// and year billed, in that order.
        /// </summary>
        [AnalyticEventDescription("Premium Screen Shown ALL Renew")]
        PremiumScreenShownALLRenew = 300,

        [AnalyticEventDescription("Premium screen month BTN pressed Renew")]
        PremiumScreenMonthBtnPressedRenew = 301,

        [AnalyticEventDescription("Premium screen year BTN pressed Renew")]
        PremiumScreenYearBtnPressedRenew = 302,

        [AnalyticEventDescription("Payment transaction billed month Renew")]
        PaymentTransactionBilledMonthRenew = 303,

        [AnalyticEventDescription("Payment transaction billed year Renew")]
        PaymentTransactionBilledYearRenew = 304,

        [AnalyticEventDescription("Onboarding Mainscreen Premium BTN pressed")]
        OnboardingMainscreenPremiumBTNpressed = 305,

        [AnalyticEventDescription("Premium screen manual sale")]
        PremiumScreenManualSale = 306,

        /// <summary>
        /// From 307 to 422 the numbers run without gaps. Names in this range mix PascalCase,
        /// all-caps and underscores, and each label mostly spells its name out with spaces.
        /// </summary>
        [AnalyticEventDescription("Buy On Month Button Press")]
        BuyOnMonthButtonPress = 307,

        [AnalyticEventDescription("Buy One Month Premium Subscription")]
        BuyOneMonthPremiumSubscription = 308,

        [AnalyticEventDescription("Buy One Year Button Press")]
        BuyOneYearButtonPress = 309,

        [AnalyticEventDescription("Buy One Year Premium Subscription")]
        BuyOneYearPremiumSubscription = 310,

        [AnalyticEventDescription("Buy Unlimited Premium Subscription")]
        BuyUnlimitedPremiumSubscription = 311,

        [AnalyticEventDescription("Click Get One Month")]
        ClickGetOneMonth = 312,

        [AnalyticEventDescription("Click Get One Month Wallet Event")]
        ClickGetOneMonthWalletEvent = 313,

        [AnalyticEventDescription("Click Get One Year")]
        ClickGetOneYear = 314,

        [AnalyticEventDescription("Click Get One Year Wallet Event")]
        ClickGetOneYearWalletEvent = 315,

        [AnalyticEventDescription("Click Get Unlimited")]
        ClickGetUnlimited = 316,

        [AnalyticEventDescription("Click Get Unlimited Wallet Event")]
        ClickGetUnlimitedWalletEvent = 317,

        [AnalyticEventDescription("Click Info Button")]
        ClickInfoButton = 318,

        [AnalyticEventDescription("Click Sync From Main Screen")]
        ClickSyncFromMainScreen = 319,

        [AnalyticEventDescription("Close Button Tap")]
        CloseButtonTap = 320,

        [AnalyticEventDescription("Close Goal Alert Show")]
        CloseGoalAlertShow = 321,

        /// <summary>
        /// Delete_Category_Cancelled uses underscores, so code looking it up by name must use that
        /// exact spelling. Enum.Parse matches member names, not labels.
        /// </summary>
        [AnalyticEventDescription("Delete Category Cancelled")]
        Delete_Category_Cancelled = 322,

        [AnalyticEventDescription("Edit Category Limit Reached")]
        EditCategory_LimitReached = 323,

        [AnalyticEventDescription("Edit Category Start")]
        Edit_Category_Start = 324,

        /// <summary>
        /// The all-caps members render ToString output in the same all-caps underscored form. Only
        /// the attribute label carries the spaced wording.
        /// </summary>
        [AnalyticEventDescription("FILTER HISTORY PURCHASE SCREEN VIEW")]
        FILTER_HISTORY_PURCHASE_SCREEN_VIEW = 325,

        [AnalyticEventDescription("FREE CLICK UPSELL BUTTON")]
        FREE_CLICK_UPSELL_BUTTON = 326,

        [AnalyticEventDescription("Fab Settings New Sms")]
        FabSettingsNewSms = 327,

        [AnalyticEventDescription("Feed Card News Click")]
        FeedCardNewsClick = 328,

        [AnalyticEventDescription("First Starting Time")]
        FirstStartingTime = 329,

        [AnalyticEventDescription("Flow Exit Premium")]
        FlowExitPremium = 330,

        [AnalyticEventDescription("From Welcome Screen Login")]
        FromWelcomeScreenLogin = 331,

        [AnalyticEventDescription("Go Pro Event Wallet Click")]
        GoProEventWalletClick = 332,

        /// <summary>
        /// The three GoPro purchased wallet members take 333 to 335 in month, year, unlimited
        /// order, matching the order of the wallet billed members at 205 to 207.
        /// </summary>
        [AnalyticEventDescription("Go Pro Purchased One Month Wallet Event Firebase")]
        GoProPurchasedOneMonthWalletEventFirebase = 333,

        [AnalyticEventDescription("Go Pro Purchased One Year Wallet Event Firebase")]
        GoProPurchasedOneYearWalletEventFirebase = 334,

        [AnalyticEventDescription("Go Pro Purchased Unlimited Wallet Event Firebase")]
        GoProPurchasedUnlimitedWalletEventFirebase = 335,

        [AnalyticEventDescription("Go Pro Wallet Click")]
        GoProWalletClick = 336,

        [AnalyticEventDescription("Goal Impulse View Clicked")]
        GoalImpulseViewClicked = 337,

        /// <summary>
        /// HOLDER_MainScreenActivity_Loading (338) and TO_MainScreenActivity (403) keep their mixed
        /// casing as member names.
        /// </summary>
        [AnalyticEventDescription("HOLDER Main Screen Activity Loading")]
        HOLDER_MainScreenActivity_Loading = 338,

        [AnalyticEventDescription("Incoming Click")]
        IncomingClick = 339,

        [AnalyticEventDescription("LICENSE WAS PURCHASED")]
        LICENSE_WAS_PURCHASED = 340,

        [AnalyticEventDescription("Login Next")]
        LoginNext = 341,

        [AnalyticEventDescription("Login Successful")]
        LoginSuccessful = 342,

        [AnalyticEventDescription("MINIMIZE")]
        MINIMIZE = 343,

        [AnalyticEventDescription("Menu Export Tap")]
        Menu_Export_Tap = 344,

        [AnalyticEventDescription("Money Set Period Providers")]
        Money_Set_Period_Providers = 345,

        [AnalyticEventDescription("NEWS CLICKED")]
        NEWS_CLICKED = 346,

        [AnalyticEventDescription("ONBOARD SHOWED REGISTER SCREEN")]
        ONBOARD_SHOWED_REGISTER_SCREEN = 347,

        [AnalyticEventDescription("On Add Financial Goal")]
        OnAddFinancialGoal = 348,

        [AnalyticEventDescription("On Except From Balance Toggle Turned Off")]
        OnExceptFromBalanceToggleTurnedOff = 349,

        [AnalyticEventDescription("On Except From Balance Toggle Turned On")]
        OnExceptFromBalanceToggleTurnedOn = 350,

        [AnalyticEventDescription("On Finance Goal Added")]
        OnFinanceGoalAdded = 351,

        [AnalyticEventDescription("On Sms Settings Page Called")]
        OnSmsSettingsPageCalled = 352,

        [AnalyticEventDescription("Onboarding Amount Balance Changed")]
        OnboardingAmountBalanceChanged = 353,

        [AnalyticEventDescription("Onboarding Amount Continue Clicked")]
        OnboardingAmountContinueClicked = 354,

        [AnalyticEventDescription("Onboarding Currency Clicked")]
        OnboardingCurrencyClicked = 355,

        [AnalyticEventDescription("Onboarding Pitch Skip Tap")]
        OnboardingPitchSkipTap = 356,

        [AnalyticEventDescription("Onboarding Subscription Continue Btn Click")]
        OnboardingSubscriptionContinueBtnClick = 357,

        [AnalyticEventDescription("Onboarding Subscription Flow Completed")]
        OnboardingSubscriptionFlowCompleted = 358,

        [AnalyticEventDescription("Onboarding Subscription Screen Offered")]
        OnboardingSubscriptionScreenOffered = 359,

        /// <summary>
        /// The three PAYMENT members take 360 to 362 and are followed by PURCHASE_TIMING at 363.
        /// </summary>
        [AnalyticEventDescription("PAYMENT DENOMINATION")]
        PAYMENT_DENOMINATION = 360,

        [AnalyticEventDescription("PAYMENT DOUBLE VALUE PACK")]
        PAYMENT_DOUBLE_VALUE_PACK = 361,

        [AnalyticEventDescription("PAYMENT REGULAR ADS PACK")]
        PAYMENT_REGULAR_ADS_PACK = 362,

        [AnalyticEventDescription("PURCHASE TIMING")]
        PURCHASE_TIMING = 363,

        [AnalyticEventDescription("Percent Used")]
        PercentUsed = 364,

        [AnalyticEventDescription("Premium 75 Off Email Purchase")]
        Premium75OffEmailPurchase = 365,

        [AnalyticEventDescription("Premium Free Trial Popup")]
        PremiumFreeTrialPopup = 366,

        /// <summary>
        /// The two EvdeRenLogin premium members are 367 and 368. The second differs only by its
        /// FirstMonthBought suffix.
        /// </summary>
        [AnalyticEventDescription("Premium Screen Shown From Evde Ren Login")]
        Premium_ScreenShown_From_EvdeRenLogin = 367,

        [AnalyticEventDescription("Premium Screen Shown From Evde Ren Login First Month Bought")]
        Premium_ScreenShown_From_EvdeRenLogin_FirstMonthBought = 368,

        [AnalyticEventDescription("Premium Screen Closed")]
        Premium_Screen_Closed = 369,

        [AnalyticEventDescription("Purchase Screen Open")]
        PurchaseScreenOpen = 370,

        [AnalyticEventDescription("Purchase Screen Renew Open")]
        PurchaseScreenRenewOpen = 371,

        /// <summary>
        /// The Purchase select members take 372 to 376. Members 374 and 375 are the Renew versions
        /// of 372 and 373, and each Renew value is its counterpart plus 2.
        /// </summary>
        [AnalyticEventDescription("Purchase Select One Month")]
        PurchaseSelectOneMonth = 372,

        [AnalyticEventDescription("Purchase Select One Year")]
        PurchaseSelectOneYear = 373,

        [AnalyticEventDescription("Purchase Select Renew One Month")]
        PurchaseSelectRenewOneMonth = 374,

        [AnalyticEventDescription("Purchase Select Renew One Year")]
        PurchaseSelectRenewOneYear = 375,

        [AnalyticEventDescription("Purchase Select Unlimited Month")]
        PurchaseSelectUnlimitedMonth = 376,

        [AnalyticEventDescription("Rate Us Dialog Rate No")]
        RateUsDialogRateNo = 377,

        [AnalyticEventDescription("Rate Us Dialog Rate Yes")]
        RateUsDialogRateYes = 378,

        /// <summary>
        /// Registration (379) is a bare name, separate from RegistrationScreenShown through
        /// RegistrationCompleted at 278 to 281.
        /// </summary>
        [AnalyticEventDescription("Registration")]
        Registration = 379,

        [AnalyticEventDescription("Return Accumulation Alert Show")]
        ReturnAccumulationAlertShow = 380,

        /// <summary>
        /// The SIDE members take 381 to 388. Their names keep the underscores, and their labels
        /// replace each underscore with a space.
        /// </summary>
        [AnalyticEventDescription("SETTINGS CLICK ABOUT PREMIUM VERSION")]
        SETTINGS_CLICK_ABOUT_PREMIUM_VERSION = 381,

        [AnalyticEventDescription("SIDE CLICK SETTINGS")]
        SIDE_CLICK_SETTINGS = 382,

        [AnalyticEventDescription("SIDE CLICK SETTINGS HELP")]
        SIDE_CLICK_SETTINGS_HELP = 383,

        [AnalyticEventDescription("SIDE CLICK SETTINGS HISTORY")]
        SIDE_CLICK_SETTINGS_HISTORY = 384,

        [AnalyticEventDescription("SIDE CLICK SETTINGS PROFILE")]
        SIDE_CLICK_SETTINGS_PROFILE = 385,

        [AnalyticEventDescription("SIDE CLICK SETTINGS STAT")]
        SIDE_CLICK_SETTINGS_STAT = 386,

        [AnalyticEventDescription("SIDE CLICK SMS DISTRIBUTION")]
        SIDE_CLICK_SMS_DISTRIBUTION = 387,

        [AnalyticEventDescription("SIDE DAY BILL")]
        SIDE_DAY_BILL = 388,

        [AnalyticEventDescription("SMS OPENED")]
        SMS_OPENED = 389,

        [AnalyticEventDescription("Select Account Click")]
        SelectAccountClick = 390,

        [AnalyticEventDescription("Select Goal Type Click")]
        SelectGoalTypeClick = 391,

        [AnalyticEventDescription("Select Incoming Click")]
        SelectIncomingClick = 392,

        [AnalyticEventDescription("Select Spending Click")]
        SelectSpendingClick = 393,

        [AnalyticEventDescription("Session Start")]
        SessionStart = 394,

        [AnalyticEventDescription("Sign Up Data Synced")]
        SignUpDataSynced = 395,

        [AnalyticEventDescription("Sign Up Next")]
        SignUpNext = 396,

        [AnalyticEventDescription("Sign Up Registered")]
        SignUpRegistered = 397,

        /// <summary>
        /// The three SmsSetupWizard members (398 to 400) each name one field that can be changed.
        /// </summary>
        [AnalyticEventDescription("Sms Setup Wizard Change Bank Address")]
        SmsSetupWizard_ChangeBankAddress = 398,

        [AnalyticEventDescription("Sms Setup Wizard Change Card Number")]
        SmsSetupWizard_ChangeCardNumber = 399,

        [AnalyticEventDescription("Sms Setup Wizard Change Category Uid")]
        SmsSetupWizard_ChangeCategoryUid = 400,

        /// <summary>
        /// Snippet_6 members spell their names and labels identically apart from underscores,
        /// including the SingUp wording.
        /// </summary>
        [AnalyticEventDescription("Snippet 6 I Already KI Button Click")]
        Snippet_6_IAlreadyKIButtonClick = 401,

        [AnalyticEventDescription("Snippet 6 Sing Up Button Click")]
        Snippet_6_SingUpButtonClick = 402,

        [AnalyticEventDescription("TO Main Screen Activity")]
        TO_MainScreenActivity = 403,

        [AnalyticEventDescription("TUTORIAL LOG EXPENSE OK CLICK")]
        TUTORIAL_LOG_EXPENSE_OK_CLICK = 404,

        [AnalyticEventDescription("Transaction Added From Sms")]
        TransactionAddedFromSms = 405,

        /// <summary>
        /// TransactionCreateClick members take 406 to 411, and TransactionCreateClose and
        /// TransactionCreateFirstExpenseCategory take 412 and 413.
        /// </summary>
        [AnalyticEventDescription("Transaction Create Click Done")]
        TransactionCreateClickDone = 406,

        [AnalyticEventDescription("Transaction Create Click Note")]
        TransactionCreateClickNote = 407,

        [AnalyticEventDescription("Transaction Create Click Other Date")]
        TransactionCreateClickOtherDate = 408,

        [AnalyticEventDescription("Transaction Create Click Recurring")]
        TransactionCreateClickRecurring = 409,

        [AnalyticEventDescription("Transaction Create Click Today")]
        TransactionCreateClickToday = 410,

        [AnalyticEventDescription("Transaction Create Click Yesterday")]
        TransactionCreateClickYesterday = 411,

        [AnalyticEventDescription("Transaction Create Close")]
        TransactionCreateClose = 412,

        [AnalyticEventDescription("Transaction Create First Expense Category")]
        TransactionCreateFirstExpenseCategory = 413,

        [AnalyticEventDescription("Transaction Edit Back Button")]
        TransactionEdit_BackButton = 414,

        [AnalyticEventDescription("Transaction Edit Save")]
        TransactionEdit_Save = 415,

        [AnalyticEventDescription("Transaction Premium Tag Tap")]
        TransactionPremiumTagTap = 416,

        [AnalyticEventDescription("Upgrade Premium Button Press")]
        UpgradePremiumButtonPress = 417,

        [AnalyticEventDescription("Upgrade Screen")]
        UpgradeScreen = 418,

        [AnalyticEventDescription("User First Launch")]
        UserFirstLaunch = 419,

        [AnalyticEventDescription("User Start")]
        UserStart = 420,

        [AnalyticEventDescription("User Upgrade To Pro Start")]
        UserUpgradeToProStart = 421,

        /// <summary>
        /// ViewPremiumFromAddCategoryClick holds 422, the highest number. A member appended after
        /// it without an initializer gets 423, which is unused. One inserted elsewhere without an
        /// initializer takes the previous value plus 1 and may collide with an existing member.
        /// </summary>
        [AnalyticEventDescription("View Premium From Add Category Click")]
        ViewPremiumFromAddCategoryClick = 422,
    }
}
