/*
 * Shared constants for the Android app: Intent extra and Bundle keys, dialog argument keys,
 * transition names, key names under the Tag Manager region, and activity request codes. The sender
 * and the receiver of an Intent or Bundle must use the same constant, because Android matches keys
 * only by their string value, never by the constant's name. Every member is const, so C# copies
 * the value into each referencing assembly at compile time, and changing a value means rebuilding
 * every consumer. Several values differ in wording from their constant names; the string value is
 * the actual key.
 */
namespace EvdeRen.Droid
{
	public static class S
	{
		/// <summary>
		/// An application package name rather than an extra key, the only package name in this
		/// class.
		/// </summary>
		public const string WalletPackageName = "ru.cardsmobile.mw3";

		// dialog and bundle keys
		public const string RepeatingModelInitialized = "repeating_model_initialized";
		public const string RepeatingTransactionDeleted = "repeating_transaction_deleted";
		public const string RepeatingIstransactionExists = "repeating_transaction_exists";
		public const string RepeatingTransactionStopRepeating = "repeating_transaction_stop";
		public const string RepeatingTransactionId = "repeating_transaction_id";
		public const string RepeatingDays = "repeating_days";
		public const string RepeatingDueDateTicks = "repeating_due_date";
		public const string RepeatingPeriod = "repeating_period";
		public const string RepeatingFrequency = "repeating_frequency";
		public const string RepeatingDueDateDialog = "repeating_due_date_dialog";
		public const string ShowSuccessfullPurchasePopup = "ShowSuccessfullPurchasePopup";

		#region transitions

		// image pie chart
		public const string CoinImageCoinView = "ImageCoin";
		/// <summary>
		/// Transition names must be identical on the starting and target views for the views to be
		/// paired, so both sides must take these three strings, ImageCoin, ImageIcon and
		/// ImageProgress, from here.
		/// </summary>
		public const string CoinImageIconView = "ImageIcon";
		public const string CoinProgressView = "ImageProgress";
		// sms settings
		public const string SelectBankFromSmsNumber = "select_bank_from_sms_number";
		/// <summary>
		/// Differs from SmsSettingsWizardBankUid's string, so both can sit in one Bundle without
		/// overwriting each other.
		/// </summary>
		public const string SmsBankUid = "sms_bank_uid";

		#endregion

		#region Navigation extras

		// navigation extras
		public const string FeedActivityTitle = "FeedActivityTitle";

		/// <summary>
		/// FeedNewsCardSnippetUid and FeedNewsCardSubjectKey store strings equal to their names,
		/// Key suffix included.
		/// </summary>
		public const string FeedNewsCardSnippetUid = "FeedNewsCardSnippetUid";

		public const string FeedNewsCardSubjectKey = "FeedNewsCardSubjectKey";

		/// <summary>
		/// From here on the feed news card strings drop the Key suffix, for example
		/// FeedNewsCardTitleKey stores FeedNewsCardTitle, so code must use the constant rather than
		/// retype its name as a string.
		/// </summary>
		public const string FeedNewsCardTitleKey = "FeedNewsCardTitle";

		public const string FeedNewsCardContentKey = "FeedNewsCardContent";

		public const string FeedNewsCardIconKey = "FeedNewsCardIcon";

		public const string FeedNewsCardBodyPictureKey = "FeedNewsCardBodyPicture";

		public const string FeedNewsCardActionTitleKey = "FeedNewsCardActionTitle";

		public const string FeedNewsCardActionLinkKey = "FeedNewsCardActionLink";

		public const string FeedNewsCardPriorityKey = "FeedNewsCardPriority";

		public const string FeedNewsCardSnippetTypeKey = "FeedNewsCardSnippetType";

		/// <summary>
		/// A density qualifier, not a key; hdpi is the Android resource qualifier for screens of
		/// about 240 dpi.
		/// </summary>
		public const string ResourceHdpiFolder = "hdpi";

		public const string SmsSettingsLinkingId = "sms_settings_linking_id";

		public const string SmsSettingsWizardBankUid = "sms_settings_bank_uid";

		/// <summary>
		/// The wizard keys below follow the three fields of ISmsWizardStateListener: category uid,
		/// bank address and card number.
		/// </summary>
		public const string SmsSettingsWizardScreen = "sms_settings_wizard_screen";

		public const string SmsSettingsWizardCategoryUid = "sms_settings_wizard_category_uid";

		public const string SmsSettingsWizardBankAddress = "sms_settings_wizard_bank_address";

		public const string SmsSettingsWizardCardNumber = "sms_settings_wizard_card_number";

		/// <summary>
		/// All seven pie state keys share the pie_stat_state_ prefix, so they do not overwrite
		/// other keys in the same Bundle.
		/// </summary>
		public const string PieStatStateDataItems = "pie_stat_state_data_items";
		public const string PieStatStateMonthStatType = "pie_stat_state_month_stat_type";
		public const string PieStatStateStatType = "pie_stat_state_stat_type";
		public const string PieStatStatePeriodName = "pie_stat_state_period_name";
		public const string PieStatStateTotalAmount = "pie_stat_state_total_amount";
		public const string PieStatStateSingleActivity = "pie_stat_state_single_activity";
		public const string PieStatStateDateInterval = "pie_stat_state_date_interval";

		/// <summary>
		/// Stores premium_pitch_from_screen, distinct from FromScreen's from_screen, so both can
		/// sit in one Bundle.
		/// </summary>
		public const string PremiumPitchFromSnippetScreen = "premium_pitch_from_screen";
		public const string AddTransactionDatePickerDialog = "add_transaction_date_picker_dialog";
		public const string DialogPaymentDate = "dialog_payment_date";
		public const string EditTransactionActivityHistoryCategoryUid = "edit_transaction_activity_history_category";
		public const string EditTransactionActivityRepeatTransaction = "EditTransactionActivityRepeatTransaction";

		public const string PayOffDebtPaymentDate = "pay_off_debt_payment_date";

		public const string PayOffDebtTransactionId = "pay_off_debt_transaction_id";

		public const string PayOffDebtTransactionAmount = "pay_off_debt_transaction_amount";

		public const string OpeningFromNotification = "opening_from_notification";

		/// <summary>
		/// The stored key string is passcode_on; sender and receiver share only this string,
		/// whatever the constant's name says.
		/// </summary>
		public const string PasscodeTurnOff = "passcode_on";

		/// <summary>
		/// Year, month and day travel under three separate keys, so a reader needs all three to
		/// rebuild one date.
		/// </summary>
		public const string DailyBillYear = "daily_bill_year";

		public const string DailyBillMonth = "daily_bill_month";

		public const string DailyBillDay = "daily_bill_day";

		public const string DebtIndicatorTag = "debt_indicator_tag";

		public const string MainScreenShowTutorial = "main_screen_show_tutorial";

		/// <summary>
		/// Start and end of the export period use two separate keys.
		/// </summary>
		public const string ExportStartDatePeriod = "export_start_date_period";

		public const string ExportEndDatePeriod = "export_end_date_period";

		public const string StatisticMonthSubstatisticArrayOfParcelables =
			"statistic_month_substat_array_of_parcelables";

		public const string StatisticMonthFilterSelectedCategoriesUids = "statistic_month_filter_selected_categories_uids";

		public const string StatisticMonthSubstatName = "statistic_month_substat_name";

		public const string StatisticMonthSubstatTotalAmount = "statistic_month_substat_total_amount";

		public const string BlockCategoryType = "bloc_category_type";

		#region Pitch snippet activity

		/// <summary>
		/// Keys for the pitch and snippet screen extras; FromScreen here stores the plain string
		/// from_screen.
		/// </summary>
		public const string PitchPageText = "pitch_page_text";

		public const string PitchPageDrawableId = "pitch_page_drawable_id";

		public const string FromScreen = "from_screen";

		public const string SnippetTitle = "snippet_title";

		public const string SnippetText = "snippet_text";

		public const string SnippetDrawableId = "snippet_drawable_id";

		#endregion

		#region Tags

		public const string TagUid = "tag_uid";

		public const string TagFavouriteUid = "tag_favourite_uid";

		/// <summary>
		/// Selected and unselected tag lists use separate keys, selected_tag_uids and
		/// unselected_tag_uids.
		/// </summary>
		public const string EditTagsExtra_SelectedTags = "selected_tag_uids";

		public const string EditTagsExtra_UnselectedTags = "unselected_tag_uids";

		#endregion

		#endregion

		#region Dialog Extras

		// dialog extras

		public const string DialogOnTouchOutside = "dialog_on_touch_outside";

		/// <summary>
		/// Net income and net worth each have a base length key and a length key, four distinct
		/// strings in all.
		/// </summary>
		public const string DialogNetIncomeBaseLengthForecastKey = "dialog_net_income_base_length_forecast";

		public const string DialogNetIncomeLengthForecastKey = "dialog_net_income_length_forecast";

		public const string DialogNetWorthBaseLengthForecastKey = "dialog_net_worth_base_length_forecast";

		public const string DialogNetWorthLengthForecastKey = "dialog_net_worth_length_forecast";

		public const string EditDialogInputType = "edit_dialog_input_type";

		public const string DialogActionButtonsOrientationKey = "dialog_action_buttons_orientation_key";

		public const string EditDialogMultilineFlag = "edit_dialog_multiline_tag";

		/// <summary>
		/// The string is dialog_tag, although the constant is named DialogKey.
		/// </summary>
		public const string DialogKey = "dialog_tag";

		public const string TitleKey = "dialog_title";

		public const string ContentKey = "dialog_content";

		public const string SendBtnKey = "dialog_send_btn";

		public const string PositiveBtnKey = "dialog_positive_btn";

		public const string NegativeBtnKey = "dialog_negative_btn";

		public const string NeutralBtnKey = "dialog_neutral_btn";

		public const string HelpDialogDrawable = "dialog_drawable";

		public const string ItemsKey = "dialog_items";

		public const string TypeKey = "dialog_type";

		/// <summary>
		/// The string is dialog_checked_array, although the constant is named CheckedPositionKey.
		/// </summary>
		public const string CheckedPositionKey = "dialog_checked_array";

		public const string HintKey = "dialog_hint";

		/// <summary>
		/// Plain position, with no dialog prefix; any other extra named position in the same Bundle
		/// would overwrite this value.
		/// </summary>
		public const string PositionKey = "position";

		#endregion

		#region Extras

		// extras
		public const string EditCategoryExtra_CategoryType = "EditCategoryExtra_CategoryType";
		public const string EditCategoryExtra_CategoryUid = "EditCategoryExtra_CategoryUid";

		/// <summary>
		/// Defined as the request key above, so the request and the result both use the string
		/// EditCategoryExtra_CategoryUid; changing one changes both.
		/// </summary>
		public const string EditCategoryResultExtra_CategoryUid = EditCategoryExtra_CategoryUid;

		public const string AddTransactionExtra_SourceCategoryUid = "AddTransactionExtra_SourceCategoryUid";
		public const string AddTransactionExtra_DestinationCategoryUid = "AddTransactionExtra_DestinationCategoryUid";

		public const string AddTransactionResultExtra_TransactionUid = "AddTransactionResultExtra_TransactionUid";

		public const string AddTransactionExtra_SmsInfoUid = "AddTransactionExtra_SmsInfoUid";

		public const string TransactionsListExtra_CategoryUid = "TransactionsListExtra_CategoryUid";

		public const string EditTransactionExtra_TransactionUid = "EditTransactionExtra_TransactionUid";
		public const string EditTransactionExtra_Operation = "EditTransactionExtra_Operation";
		public const string EditTransactionExtra_DatesToUpdate = "EditTransactionExtra_DatesToUpdate";
		public const string EditTransactionExtra_CategoryUid = "EditTransactionExtra_CategoryUid";

		/// <summary>
		/// These three store strings equal to their own names.
		/// </summary>
		public const string EditTransactionExtra_Delete = "EditTransactionExtra_Delete";
		public const string EditTransactionExtra_Update = "EditTransactionExtra_Update";
		public const string EditTransactionExtra_Create = "EditTransactionExtra_Create";

		public const string SubcategoriesListExtra_ParentCategoryUid = "SubcategoriesListExtra_ParentCategoryUid";
		public const string SubcategoriesListExtra_SelectedCategoryUid = "SubcategoriesListExtra_SelectedCategoryUid";

		public const string SubcategoriesListResultExtra_SelectedCategoryUid = "SubcategoriesListResultExtra_SelectedCategoryUid";

		/// <summary>
		/// The string uses the EditSubcategoriesExtra prefix, not the EditTags prefix of the
		/// constant's name.
		/// </summary>
		public const string EditTagsExtra_CategoryUid = "EditSubcategoriesExtra_CategoryUid";

		public const string ChooseCurrencyResultExtra_CurrencyId = "ChooseCurrencyResultExtra_CurrencyId";

		public const string ChooseIconExtra_CategoryType = "ChooseIconExtra_CategoryType";
		public const string ChooseIconResultExtra_Icon = "ChooseIconResultExtra_Icon";

		public const string NotificationAlarmReceiverExtra_Text = "NotificationAlarmReceiverExtra_Text";
		public const string NotificationAlarmReceiverExtra_TransactionId = "NotificationAlarmReceiverExtra_TransactionId";
		public const string NotificationAlarmReceiverExtra_RequestId = "NotificationAlarmReceiverExtra_RequestId";
		/// <summary>
		/// The string ends in NotificationTimeTicks, although the constant is named
		/// RecurringTimeTicks; only the string is matched.
		/// </summary>
		public const string NotificationAlarmReceiverExtra_RecurringTimeTicks = "NotificationAlarmReceiverExtra_NotificationTimeTicks";
		public const string NotificationAlarmReceiverExtra_NotificationType = "NotificationAlarmReceiverExtra_NotificationType";
		public const string NotificationAlarmReceiverExtra_Title = "NotificationAlarmReceiverExtra_Title";

        /// <summary>
        /// Offer keys for the purchasing, pay system choice and purchase complete screens, each its
        /// own string.
        /// </summary>
        public const string PurchasingActivityExtra_Offers = "PurchasingActivityExtra_Offers";
	    public const string PaySystemChoiseActivityExtra_Offer = "PaySystemChoiseActivityExtra_Offer";
        public const string PurchasingCompleteActivityExtra_Offer = "PurchasingCompleteActivityExtra_Offer";
        
        #endregion

		#region Tag Manager id key

		/// <summary>
		/// Values are case-sensitive strings: LicenseType is capitalised, while its neighbours
		/// begin in lower case.
		/// </summary>
		public const string UnlimSubscriptionPrice = "unlimSubscriptionPrice";

		public const string HalfYearSubscriptionPrice = "halfYearSubscriptionPrice";

		public const string MonthSubscriptionPrice = "monthSubscriptionPrice";

		public const string PaySystem = "paySystem";

		public const string LicenseType = "LicenseType";

		public const string Price = "price";

		/// <summary>
		/// The ISO 4217 code for the US dollar.
		/// </summary>
		public const string USD = "USD";

		#endregion

		/// <summary>
		/// An integer count of 5, the only integer in this class outside the request codes.
		/// </summary>
		public const int MinTransactionsCountBeforeGoalTutorial = 5;

		#region requestCodes

		/// <summary>
		/// Request codes come back to the result callback to tell which launch finished, so each
		/// must differ from the rest; every value in this region is distinct. Launches through
		/// support library fragments allow only the low 16 bits, so new codes must stay below
		/// 65536; the largest here is 10487.
		/// </summary>
		public const int PremiumPitchSignupRequestCode = 9998;

		public const int PremiumPitchRequestCode = 9999;

		public const int RepeatTransactionReqeustCode = 4100;

		public const int PayOffDebtActivityRequestCode = 4000;

		/// <summary>
		/// Passcode setup is 3001 and the passcode check is 3000, adjacent but separate values.
		/// </summary>
		public const int SetupPasscodeRequestCode = 3001;

		public const int PasscodeRequestCode = 3000;

		/// <summary>
		/// 991 is the smallest code here and sits well apart from the others.
		/// </summary>
		public const int SelectBankSmsRequestCode = 991;

		public const int SubscriptionActivityRequestCode = 4001;

		public const int SmsSettingsWizardRequestCode = 5001;

		public const int SmsSettingsEditRequestCode = 5002;

		/// <summary>
		/// A separate code, 9000, sitting next to the premium pitch codes 9998 and 9999 without
		/// overlapping them.
		/// </summary>
		public const int PlayServiceResolutionRequest = 9000;

		public const int PushNotificationRequest = 4350;

		/// <summary>
		/// The three social login codes are consecutive, 10485 to 10487; the
		/// TryParseAndSaveAuthResult methods of IFacebookUtils and IVkUtils receive a requestCode
		/// alongside the result.
		/// </summary>
		public const int VkAuthRequestCode = 10485;
		public const int FbAuthRequestCode = 10486;
		public const int TwitterAuthRequestCode = 10487;
		/// <summary>
		/// The 2100, 2200 and 2300 codes sit in their own block, clear of the 3000 to 5002 range.
		/// </summary>
		public const int FeedEditTransactionRequestCode = 2100;
		public const int RepeatingSettingsActivityRequestCode = 2200;
		public const int SelectIconActivityRequestCode = 2300;

		#endregion
	}
}
