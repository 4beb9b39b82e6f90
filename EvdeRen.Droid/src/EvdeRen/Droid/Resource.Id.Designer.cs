#pragma warning disable 1591

namespace EvdeRen.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			
			// aapt resource value: 0x7f0d031e
			public const int AccountCheckBox = 2131559198;
			
			// aapt resource value: 0x7f0d031f
			public const int BalanceLbl = 2131559199;
			
			// aapt resource value: 0x7f0d0320
			public const int BalanceValue = 2131559200;
			
			// aapt resource value: 0x7f0d0321
			public const int BlogImageButton = 2131559201;
			
			// aapt resource value: 0x7f0d0322
			public const int BlogTextView = 2131559202;
			
			// aapt resource value: 0x7f0d0323
			public const int ChangeLanguageRadioButton = 2131559203;
			
			// aapt resource value: 0x7f0d0324
			public const int ChangeUserDataBtn = 2131559204;
			
			// aapt resource value: 0x7f0d0325
			public const int CheckableRelativeLayout = 2131559205;
			
			// aapt resource value: 0x7f0d0326
			public const int CurrencyCode = 2131559206;
			
			// aapt resource value: 0x7f0d0327
			public const int CurrencySymbol = 2131559207;
			
			// aapt resource value: 0x7f0d01e3
			public const int DataRow = 2131558883;
			
			// aapt resource value: 0x7f0d0328
			public const int Description = 2131559208;
			
			// aapt resource value: 0x7f0d0329
			public const int EditText = 2131559209;
			
			// aapt resource value: 0x7f0d032a
			public const int EmailEditTxt = 2131559210;
			
			// aapt resource value: 0x7f0d032b
			public const int EmailTxtView = 2131559211;
			
			// aapt resource value: 0x7f0d032c
			public const int ExpandButton = 2131559212;
			
			// aapt resource value: 0x7f0d032d
			public const int ExpenseLbl = 2131559213;
			
			// aapt resource value: 0x7f0d032e
			public const int ExpenseValue = 2131559214;
			
			// aapt resource value: 0x7f0d032f
			public const int FacebookImageButton = 2131559215;
			
			// aapt resource value: 0x7f0d0330
			public const int FacebookTextView = 2131559216;
			
			// aapt resource value: 0x7f0d0331
			public const int Header = 2131559217;
			
			// aapt resource value: 0x7f0d0332
			public const int IconImageView = 2131559218;
			
			// aapt resource value: 0x7f0d0333
			public const int Label = 2131559219;
			
			// aapt resource value: 0x7f0d0334
			public const int LeftButton = 2131559220;
			
			// aapt resource value: 0x7f0d0335
			public const int LicExpireLbl = 2131559221;
			
			// aapt resource value: 0x7f0d0336
			public const int LicTypeLbl = 2131559222;
			
			// aapt resource value: 0x7f0d0337
			public const int LogoutButton = 2131559223;
			
			// aapt resource value: 0x7f0d01ef
			public const int MSTopShadow = 2131558895;
			
			// aapt resource value: 0x7f0d0338
			public const int MainScreenSmsToolBarView = 2131559224;
			
			// aapt resource value: 0x7f0d0339
			public const int MainToolbar = 2131559225;
			
			// aapt resource value: 0x7f0d033a
			public const int MenuButton = 2131559226;
			
			// aapt resource value: 0x7f0d033b
			public const int NegativeButton = 2131559227;
			
			// aapt resource value: 0x7f0d033c
			public const int ParentLayout = 2131559228;
			
			// aapt resource value: 0x7f0d033d
			public const int PassEditTxt = 2131559229;
			
			// aapt resource value: 0x7f0d033e
			public const int PlanLbl = 2131559230;
			
			// aapt resource value: 0x7f0d033f
			public const int PlanValue = 2131559231;
			
			// aapt resource value: 0x7f0d0340
			public const int PositiveButton = 2131559232;
			
			// aapt resource value: 0x7f0d0341
			public const int PrivacyPolicyContainer = 2131559233;
			
			// aapt resource value: 0x7f0d0342
			public const int PrivacyPolicyTextView = 2131559234;
			
			// aapt resource value: 0x7f0d0343
			public const int PumpkinImageView = 2131559235;
			
			// aapt resource value: 0x7f0d0344
			public const int RadioButton = 2131559236;
			
			// aapt resource value: 0x7f0d0345
			public const int RadioButtonText = 2131559237;
			
			// aapt resource value: 0x7f0d0346
			public const int RavenImageView = 2131559238;
			
			// aapt resource value: 0x7f0d0347
			public const int SelectAccountViewStub = 2131559239;
			
			// aapt resource value: 0x7f0d0348
			public const int SelectCategoryShadowView = 2131559240;
			
			// aapt resource value: 0x7f0d0349
			public const int SendBtnLinearLayout = 2131559241;
			
			// aapt resource value: 0x7f0d034a
			public const int SendButton = 2131559242;
			
			// aapt resource value: 0x7f0d034b
			public const int SendLinearLayout = 2131559243;
			
			// aapt resource value: 0x7f0d034c
			public const int SettingRowLockImageView = 2131559244;
			
			// aapt resource value: 0x7f0d034d
			public const int SettingsRowAbout = 2131559245;
			
			// aapt resource value: 0x7f0d034e
			public const int SettingsRowAdvertisement = 2131559246;
			
			// aapt resource value: 0x7f0d034f
			public const int SettingsRowBudget = 2131559247;
			
			// aapt resource value: 0x7f0d0350
			public const int SettingsRowBudgetPeriod = 2131559248;
			
			// aapt resource value: 0x7f0d0351
			public const int SettingsRowBudgetStartDate = 2131559249;
			
			// aapt resource value: 0x7f0d0352
			public const int SettingsRowColoredExpenses = 2131559250;
			
			// aapt resource value: 0x7f0d0353
			public const int SettingsRowCurrency = 2131559251;
			
			// aapt resource value: 0x7f0d0354
			public const int SettingsRowDailyReports = 2131559252;
			
			// aapt resource value: 0x7f0d0355
			public const int SettingsRowExport = 2131559253;
			
			// aapt resource value: 0x7f0d0356
			public const int SettingsRowLanguage = 2131559254;
			
			// aapt resource value: 0x7f0d0357
			public const int SettingsRowNotifications = 2131559255;
			
			// aapt resource value: 0x7f0d0358
			public const int SettingsRowPasscode = 2131559256;
			
			// aapt resource value: 0x7f0d0359
			public const int SettingsRowPasscodeDelay = 2131559257;
			
			// aapt resource value: 0x7f0d035a
			public const int SettingsRowResynchronization = 2131559258;
			
			// aapt resource value: 0x7f0d035b
			public const int SettingsRowSeparator = 2131559259;
			
			// aapt resource value: 0x7f0d035c
			public const int SettingsRowSms = 2131559260;
			
			// aapt resource value: 0x7f0d035d
			public const int SettingsRowSounds = 2131559261;
			
			// aapt resource value: 0x7f0d035e
			public const int SettingsSubheader1 = 2131559262;
			
			// aapt resource value: 0x7f0d035f
			public const int SettingsSubheader2 = 2131559263;
			
			// aapt resource value: 0x7f0d0360
			public const int SettingsSubheader3 = 2131559264;
			
			// aapt resource value: 0x7f0d0361
			public const int SettingsSubheader4 = 2131559265;
			
			// aapt resource value: 0x7f0d0362
			public const int SettingsSwitch = 2131559266;
			
			// aapt resource value: 0x7f0d0363
			public const int ShadowView = 2131559267;
			
			// aapt resource value: 0x7f0d0364
			public const int SmallHeaderTextView = 2131559268;
			
			// aapt resource value: 0x7f0d0365
			public const int SmallValueTextView = 2131559269;
			
			// aapt resource value: 0x7f0d0366
			public const int SocialNetworksContainer = 2131559270;
			
			// aapt resource value: 0x7f0d0367
			public const int SocialNetworksTextView = 2131559271;
			
			// aapt resource value: 0x7f0d0368
			public const int Star1 = 2131559272;
			
			// aapt resource value: 0x7f0d0369
			public const int Star2 = 2131559273;
			
			// aapt resource value: 0x7f0d036a
			public const int Star3 = 2131559274;
			
			// aapt resource value: 0x7f0d036b
			public const int Star4 = 2131559275;
			
			// aapt resource value: 0x7f0d036c
			public const int Star5 = 2131559276;
			
			// aapt resource value: 0x7f0d036d
			public const int TextViewContent = 2131559277;
			
			// aapt resource value: 0x7f0d036e
			public const int TextViewDescribeProblem = 2131559278;
			
			// aapt resource value: 0x7f0d036f
			public const int TextViewTitle = 2131559279;
			
			// aapt resource value: 0x7f0d0370
			public const int ToolBarIndicatorView = 2131559280;
			
			// aapt resource value: 0x7f0d0371
			public const int Toolbar = 2131559281;
			
			// aapt resource value: 0x7f0d01fd
			public const int TopBarBalanceHeader = 2131558909;
			
			// aapt resource value: 0x7f0d01fe
			public const int TopBarBalanceValue = 2131558910;
			
			// aapt resource value: 0x7f0d0200
			public const int TopBarExpenseHeader = 2131558912;
			
			// aapt resource value: 0x7f0d0201
			public const int TopBarExpenseValue = 2131558913;
			
			// aapt resource value: 0x7f0d0203
			public const int TopBarPlanHeader = 2131558915;
			
			// aapt resource value: 0x7f0d0204
			public const int TopBarPlanValue = 2131558916;
			
			// aapt resource value: 0x7f0d0372
			public const int TwitterImageButton = 2131559282;
			
			// aapt resource value: 0x7f0d0373
			public const int TwitterTextView = 2131559283;
			
			// aapt resource value: 0x7f0d0374
			public const int UpdateBtn = 2131559284;
			
			// aapt resource value: 0x7f0d0375
			public const int YourDataLbl = 2131559285;
			
			// aapt resource value: 0x7f0d0376
			public const int ab_menu_filter = 2131559286;
			
			// aapt resource value: 0x7f0d0377
			public const int ab_menu_stat_mode = 2131559287;
			
			// aapt resource value: 0x7f0d007e
			public const int about_blog_btn = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int about_blog_title = 2131558527;
			
			// aapt resource value: 0x7f0d0070
			public const int about_body = 2131558512;
			
			// aapt resource value: 0x7f0d0074
			public const int about_center_image = 2131558516;
			
			// aapt resource value: 0x7f0d0073
			public const int about_description_text_view = 2131558515;
			
			// aapt resource value: 0x7f0d007a
			public const int about_facebook_btn = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int about_facebook_title = 2131558523;
			
			// aapt resource value: 0x7f0d006e
			public const int about_header = 2131558510;
			
			// aapt resource value: 0x7f0d0076
			public const int about_privacy_btn_text = 2131558518;
			
			// aapt resource value: 0x7f0d0078
			public const int about_privacy_policy_panel = 2131558520;
			
			// aapt resource value: 0x7f0d0077
			public const int about_shadow_layout = 2131558519;
			
			// aapt resource value: 0x7f0d0075
			public const int about_social_networks_btn_text = 2131558517;
			
			// aapt resource value: 0x7f0d0079
			public const int about_social_networks_panel = 2131558521;
			
			// aapt resource value: 0x7f0d0071
			public const int about_title_text_view = 2131558513;
			
			// aapt resource value: 0x7f0d007c
			public const int about_twitter_btn = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int about_twitter_title = 2131558525;
			
			// aapt resource value: 0x7f0d0072
			public const int about_version_text_view = 2131558514;
			
			// aapt resource value: 0x7f0d0378
			public const int account_name_data = 2131559288;
			
			// aapt resource value: 0x7f0d0379
			public const int account_name_label = 2131559289;
			
			// aapt resource value: 0x7f0d037a
			public const int account_name_layout = 2131559290;
			
			// aapt resource value: 0x7f0d0197
			public const int account_panel = 2131558807;
			
			// aapt resource value: 0x7f0d0208
			public const int action0 = 2131558920;
			
			// aapt resource value: 0x7f0d005f
			public const int action_bar = 2131558495;
			
			// aapt resource value: 0x7f0d0002
			public const int action_bar_activity_content = 2131558402;
			
			// aapt resource value: 0x7f0d005e
			public const int action_bar_container = 2131558494;
			
			// aapt resource value: 0x7f0d005a
			public const int action_bar_root = 2131558490;
			
			// aapt resource value: 0x7f0d0003
			public const int action_bar_spinner = 2131558403;
			
			// aapt resource value: 0x7f0d0043
			public const int action_bar_subtitle = 2131558467;
			
			// aapt resource value: 0x7f0d0042
			public const int action_bar_title = 2131558466;
			
			// aapt resource value: 0x7f0d0132
			public const int action_btn_negative = 2131558706;
			
			// aapt resource value: 0x7f0d0131
			public const int action_btn_neutral = 2131558705;
			
			// aapt resource value: 0x7f0d0133
			public const int action_btn_positive = 2131558707;
			
			// aapt resource value: 0x7f0d0060
			public const int action_context_bar = 2131558496;
			
			// aapt resource value: 0x7f0d020c
			public const int action_divider = 2131558924;
			
			// aapt resource value: 0x7f0d037b
			public const int action_done = 2131559291;
			
			// aapt resource value: 0x7f0d0316
			public const int action_expand = 2131559190;
			
			// aapt resource value: 0x7f0d037c
			public const int action_help = 2131559292;
			
			// aapt resource value: 0x7f0d0317
			public const int action_lol = 2131559191;
			
			// aapt resource value: 0x7f0d0004
			public const int action_menu_divider = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int action_menu_presenter = 2131558405;
			
			// aapt resource value: 0x7f0d005c
			public const int action_mode_bar = 2131558492;
			
			// aapt resource value: 0x7f0d005b
			public const int action_mode_bar_stub = 2131558491;
			
			// aapt resource value: 0x7f0d0044
			public const int action_mode_close_button = 2131558468;
			
			// aapt resource value: 0x7f0d0314
			public const int action_search = 2131559188;
			
			// aapt resource value: 0x7f0d0318
			public const int action_settings = 2131559192;
			
			// aapt resource value: 0x7f0d0045
			public const int activity_chooser_view_content = 2131558469;
			
			// aapt resource value: 0x7f0d037d
			public const int addEditBtn = 2131559293;
			
			// aapt resource value: 0x7f0d00b8
			public const int addEditSubcategoriesBtn = 2131558584;
			
			// aapt resource value: 0x7f0d00ba
			public const int addTransactionCloseBtn = 2131558586;
			
			// aapt resource value: 0x7f0d00bc
			public const int addTransactionDestTextView = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int addTransactionDoneBtn = 2131558589;
			
			// aapt resource value: 0x7f0d00bb
			public const int addTransactionSourceTextView = 2131558587;
			
			// aapt resource value: 0x7f0d0085
			public const int add_category_close_btn = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int add_category_done_btn = 2131558534;
			
			// aapt resource value: 0x7f0d0084
			public const int add_category_toolbar = 2131558532;
			
			// aapt resource value: 0x7f0d037e
			public const int add_transaction_SelectDestinationPanelViewStub = 2131559294;
			
			// aapt resource value: 0x7f0d037f
			public const int add_transaction_SelectSourcePanelViewStub = 2131559295;
			
			// aapt resource value: 0x7f0d0380
			public const int add_transaction_debt_pay_off_btn = 2131559296;
			
			// aapt resource value: 0x7f0d0381
			public const int add_transaction_selected_date = 2131559297;
			
			// aapt resource value: 0x7f0d00b6
			public const int add_transaction_sms_done_button = 2131558582;
			
			// aapt resource value: 0x7f0d008d
			public const int add_transaction_tags_scroll_view = 2131558541;
			
			// aapt resource value: 0x7f0d0382
			public const int add_transaction_toolbar = 2131559298;
			
			// aapt resource value: 0x7f0d0383
			public const int add_transaction_toolbar_BackBtn = 2131559299;
			
			// aapt resource value: 0x7f0d0384
			public const int add_transaction_toolbar_DestinationLabel = 2131559300;
			
			// aapt resource value: 0x7f0d0385
			public const int add_transaction_toolbar_DoneBtn = 2131559301;
			
			// aapt resource value: 0x7f0d0386
			public const int add_transaction_toolbar_SourceLabel = 2131559302;
			
			// aapt resource value: 0x7f0d0387
			public const int additionBtn = 2131559303;
			
			// aapt resource value: 0x7f0d0011
			public const int adjust_height = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int adjust_width = 2131558418;
			
			// aapt resource value: 0x7f0d004f
			public const int alertTitle = 2131558479;
			
			// aapt resource value: 0x7f0d0388
			public const int already_have_profile_txt = 2131559304;
			
			// aapt resource value: 0x7f0d003b
			public const int always = 2131558459;
			
			// aapt resource value: 0x7f0d0389
			public const int amountDownTxt = 2131559305;
			
			// aapt resource value: 0x7f0d038a
			public const int amountEditText = 2131559306;
			
			// aapt resource value: 0x7f0d038b
			public const int amountTxt = 2131559307;
			
			// aapt resource value: 0x7f0d038c
			public const int amount_textview = 2131559308;
			
			// aapt resource value: 0x7f0d00d1
			public const int animator = 2131558609;
			
			// aapt resource value: 0x7f0d00ab
			public const int at_debts_assignee = 2131558571;
			
			// aapt resource value: 0x7f0d008b
			public const int at_debts_info_view = 2131558539;
			
			// aapt resource value: 0x7f0d00ac
			public const int at_debts_pay_date = 2131558572;
			
			// aapt resource value: 0x7f0d0088
			public const int at_toolbar = 2131558536;
			
			// aapt resource value: 0x7f0d000e
			public const int auto = 2131558414;
			
			// aapt resource value: 0x7f0d038d
			public const int avg_expenses_title = 2131559309;
			
			// aapt resource value: 0x7f0d038e
			public const int avg_expenses_value = 2131559310;
			
			// aapt resource value: 0x7f0d038f
			public const int avg_income_title = 2131559311;
			
			// aapt resource value: 0x7f0d0390
			public const int avg_income_value = 2131559312;
			
			// aapt resource value: 0x7f0d0391
			public const int backButton = 2131559313;
			
			// aapt resource value: 0x7f0d0392
			public const int backgroundSettingsDone = 2131559314;
			
			// aapt resource value: 0x7f0d01fb
			public const int balanceView = 2131558907;
			
			// aapt resource value: 0x7f0d01fc
			public const int balance_layout = 2131558908;
			
			// aapt resource value: 0x7f0d0393
			public const int bankSetupRow = 2131559315;
			
			// aapt resource value: 0x7f0d0394
			public const int bank_coin = 2131559316;
			
			// aapt resource value: 0x7f0d0395
			public const int bank_currency = 2131559317;
			
			// aapt resource value: 0x7f0d0396
			public const int bank_edit_amount = 2131559318;
			
			// aapt resource value: 0x7f0d0397
			public const int bank_name_data = 2131559319;
			
			// aapt resource value: 0x7f0d0398
			public const int bank_name_label = 2131559320;
			
			// aapt resource value: 0x7f0d0399
			public const int bank_name_layout = 2131559321;
			
			// aapt resource value: 0x7f0d039a
			public const int bank_text = 2131559322;
			
			// aapt resource value: 0x7f0d0174
			public const int baseCoinView = 2131558772;
			
			// aapt resource value: 0x7f0d039b
			public const int baseForecastLayout = 2131559323;
			
			// aapt resource value: 0x7f0d039c
			public const int baseForecastLengthTitle = 2131559324;
			
			// aapt resource value: 0x7f0d039d
			public const int baseForecastLengthValue = 2131559325;
			
			// aapt resource value: 0x7f0d0039
			public const int beginning = 2131558457;
			
			// aapt resource value: 0x7f0d00be
			public const int block_activitiy_close_Btn = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int block_activitiy_done_btn = 2131558591;
			
			// aapt resource value: 0x7f0d00c3
			public const int block_activity_category_selected = 2131558595;
			
			// aapt resource value: 0x7f0d00c1
			public const int block_activity_content = 2131558593;
			
			// aapt resource value: 0x7f0d00c4
			public const int block_activity_list_view = 2131558596;
			
			// aapt resource value: 0x7f0d00c2
			public const int block_activity_premium_btn = 2131558594;
			
			// aapt resource value: 0x7f0d00c6
			public const int block_activity_row_category_name = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int block_activity_row_checkbox = 2131558599;
			
			// aapt resource value: 0x7f0d00c5
			public const int block_activity_row_coin = 2131558597;
			
			// aapt resource value: 0x7f0d00c0
			public const int block_activity_title = 2131558592;
			
			// aapt resource value: 0x7f0d001a
			public const int bottom = 2131558426;
			
			// aapt resource value: 0x7f0d039e
			public const int bottomLayout = 2131559326;
			
			// aapt resource value: 0x7f0d039f
			public const int btnBack = 2131559327;
			
			// aapt resource value: 0x7f0d03a0
			public const int btnCancel = 2131559328;
			
			// aapt resource value: 0x7f0d03a1
			public const int btnDatePicker = 2131559329;
			
			// aapt resource value: 0x7f0d03a2
			public const int btnNegativeAction = 2131559330;
			
			// aapt resource value: 0x7f0d03a3
			public const int btnNeutralAction = 2131559331;
			
			// aapt resource value: 0x7f0d03a4
			public const int btnPositiveAction = 2131559332;
			
			// aapt resource value: 0x7f0d03a5
			public const int btnYes = 2131559333;
			
			// aapt resource value: 0x7f0d03a6
			public const int btn_cancel = 2131559334;
			
			// aapt resource value: 0x7f0d03a7
			public const int btn_login = 2131559335;
			
			// aapt resource value: 0x7f0d03a8
			public const int btn_register = 2131559336;
			
			// aapt resource value: 0x7f0d03a9
			public const int btn_reload = 2131559337;
			
			// aapt resource value: 0x7f0d03aa
			public const int btn_save = 2131559338;
			
			// aapt resource value: 0x7f0d03ab
			public const int budgetHeaderText = 2131559339;
			
			// aapt resource value: 0x7f0d03ac
			public const int budgetRowTextCategory = 2131559340;
			
			// aapt resource value: 0x7f0d03ad
			public const int budgetTextView1 = 2131559341;
			
			// aapt resource value: 0x7f0d0087
			public const int buttonAdd = 2131558535;
			
			// aapt resource value: 0x7f0d03ae
			public const int buttonAddTag = 2131559342;
			
			// aapt resource value: 0x7f0d03af
			public const int buttonCategory = 2131559343;
			
			// aapt resource value: 0x7f0d00ea
			public const int buttonClose = 2131558634;
			
			// aapt resource value: 0x7f0d00d8
			public const int buttonDelete = 2131558616;
			
			// aapt resource value: 0x7f0d010a
			public const int buttonFilter = 2131558666;
			
			// aapt resource value: 0x7f0d0106
			public const int buttonOk = 2131558662;
			
			// aapt resource value: 0x7f0d0055
			public const int buttonPanel = 2131558485;
			
			// aapt resource value: 0x7f0d03b0
			public const int button_cancel = 2131559344;
			
			// aapt resource value: 0x7f0d03b1
			public const int button_close = 2131559345;
			
			// aapt resource value: 0x7f0d03b2
			public const int button_eight = 2131559346;
			
			// aapt resource value: 0x7f0d03b3
			public const int button_five = 2131559347;
			
			// aapt resource value: 0x7f0d03b4
			public const int button_four = 2131559348;
			
			// aapt resource value: 0x7f0d03b5
			public const int button_nine = 2131559349;
			
			// aapt resource value: 0x7f0d03b6
			public const int button_one = 2131559350;
			
			// aapt resource value: 0x7f0d03b7
			public const int button_seven = 2131559351;
			
			// aapt resource value: 0x7f0d03b8
			public const int button_six = 2131559352;
			
			// aapt resource value: 0x7f0d03b9
			public const int button_three = 2131559353;
			
			// aapt resource value: 0x7f0d03ba
			public const int button_two = 2131559354;
			
			// aapt resource value: 0x7f0d03bb
			public const int button_zero = 2131559355;
			
			// aapt resource value: 0x7f0d03bc
			public const int buyButton = 2131559356;
			
			// aapt resource value: 0x7f0d0099
			public const int calcBtn0 = 2131558553;
			
			// aapt resource value: 0x7f0d0092
			public const int calcBtn1 = 2131558546;
			
			// aapt resource value: 0x7f0d0096
			public const int calcBtn2 = 2131558550;
			
			// aapt resource value: 0x7f0d009a
			public const int calcBtn3 = 2131558554;
			
			// aapt resource value: 0x7f0d0093
			public const int calcBtn4 = 2131558547;
			
			// aapt resource value: 0x7f0d0097
			public const int calcBtn5 = 2131558551;
			
			// aapt resource value: 0x7f0d009b
			public const int calcBtn6 = 2131558555;
			
			// aapt resource value: 0x7f0d0094
			public const int calcBtn7 = 2131558548;
			
			// aapt resource value: 0x7f0d0098
			public const int calcBtn8 = 2131558552;
			
			// aapt resource value: 0x7f0d009c
			public const int calcBtn9 = 2131558556;
			
			// aapt resource value: 0x7f0d00a0
			public const int calcBtnAdd = 2131558560;
			
			// aapt resource value: 0x7f0d009d
			public const int calcBtnBackspace = 2131558557;
			
			// aapt resource value: 0x7f0d0095
			public const int calcBtnComma = 2131558549;
			
			// aapt resource value: 0x7f0d00a5
			public const int calcBtnDivision = 2131558565;
			
			// aapt resource value: 0x7f0d00a4
			public const int calcBtnMult = 2131558564;
			
			// aapt resource value: 0x7f0d009e
			public const int calcBtnNote = 2131558558;
			
			// aapt resource value: 0x7f0d00a3
			public const int calcBtnPercent = 2131558563;
			
			// aapt resource value: 0x7f0d00a2
			public const int calcBtnRecurring = 2131558562;
			
			// aapt resource value: 0x7f0d00a1
			public const int calcBtnResult = 2131558561;
			
			// aapt resource value: 0x7f0d009f
			public const int calcBtnSub = 2131558559;
			
			// aapt resource value: 0x7f0d03bd
			public const int calculator = 2131559357;
			
			// aapt resource value: 0x7f0d008e
			public const int calculatorView = 2131558542;
			
			// aapt resource value: 0x7f0d03be
			public const int calculator_view = 2131559358;
			
			// aapt resource value: 0x7f0d03bf
			public const int cancelButton = 2131559359;
			
			// aapt resource value: 0x7f0d0209
			public const int cancel_action = 2131558921;
			
			// aapt resource value: 0x7f0d03c0
			public const int cancel_btn = 2131559360;
			
			// aapt resource value: 0x7f0d03c1
			public const int card_number_data = 2131559361;
			
			// aapt resource value: 0x7f0d03c2
			public const int card_number_label = 2131559362;
			
			// aapt resource value: 0x7f0d03c3
			public const int card_number_layout = 2131559363;
			
			// aapt resource value: 0x7f0d01ab
			public const int card_view = 2131558827;
			
			// aapt resource value: 0x7f0d00d9
			public const int categoriesHolder = 2131558617;
			
			// aapt resource value: 0x7f0d0173
			public const int categoryName = 2131558771;
			
			// aapt resource value: 0x7f0d03c4
			public const int categoryPanel = 2131559364;
			
			// aapt resource value: 0x7f0d03c5
			public const int categoryTypeRow = 2131559365;
			
			// aapt resource value: 0x7f0d03c6
			public const int category_clickable = 2131559366;
			
			// aapt resource value: 0x7f0d00d4
			public const int category_item_edit_btn_layout = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int category_item_edit_image = 2131558613;
			
			// aapt resource value: 0x7f0d03c7
			public const int category_value_icon_lock = 2131559367;
			
			// aapt resource value: 0x7f0d03c8
			public const int category_value_textview_header = 2131559368;
			
			// aapt resource value: 0x7f0d03c9
			public const int category_value_textview_value = 2131559369;
			
			// aapt resource value: 0x7f0d03ca
			public const int cb_checkbox = 2131559370;
			
			// aapt resource value: 0x7f0d001b
			public const int center = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int center_horizontal = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int center_vertical = 2131558429;
			
			// aapt resource value: 0x7f0d010f
			public const int chartView = 2131558671;
			
			// aapt resource value: 0x7f0d0110
			public const int chartViewOverlay = 2131558672;
			
			// aapt resource value: 0x7f0d03cb
			public const int check = 2131559371;
			
			// aapt resource value: 0x7f0d03cc
			public const int checkMark = 2131559372;
			
			// aapt resource value: 0x7f0d0081
			public const int checkSelected = 2131558529;
			
			// aapt resource value: 0x7f0d0057
			public const int checkbox = 2131558487;
			
			// aapt resource value: 0x7f0d020f
			public const int chronometer = 2131558927;
			
			// aapt resource value: 0x7f0d03cd
			public const int circleIndicator = 2131559373;
			
			// aapt resource value: 0x7f0d0024
			public const int clip_horizontal = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int clip_vertical = 2131558437;
			
			// aapt resource value: 0x7f0d03ce
			public const int closeBtn = 2131559374;
			
			// aapt resource value: 0x7f0d03cf
			public const int closeButton = 2131559375;
			
			// aapt resource value: 0x7f0d02d4
			public const int close_btn = 2131559124;
			
			// aapt resource value: 0x7f0d03d0
			public const int coinIconBtn = 2131559376;
			
			// aapt resource value: 0x7f0d03d1
			public const int coinLayout = 2131559377;
			
			// aapt resource value: 0x7f0d00d3
			public const int coinView = 2131558611;
			
			// aapt resource value: 0x7f0d003c
			public const int collapseActionView = 2131558460;
			
			// aapt resource value: 0x7f0d03d2
			public const int colorFrame = 2131559378;
			
			// aapt resource value: 0x7f0d010b
			public const int columnLockIcon = 2131558667;
			
			// aapt resource value: 0x7f0d03d3
			public const int commaBtn = 2131559379;
			
			// aapt resource value: 0x7f0d03d4
			public const int comment_textview = 2131559380;
			
			// aapt resource value: 0x7f0d03d5
			public const int considerInBalanceRow = 2131559381;
			
			// aapt resource value: 0x7f0d03d6
			public const int considerInBalanceText = 2131559382;
			
			// aapt resource value: 0x7f0d03d7
			public const int contactName = 2131559383;
			
			// aapt resource value: 0x7f0d03d8
			public const int contentFrame = 2131559384;
			
			// aapt resource value: 0x7f0d0050
			public const int contentPanel = 2131558480;
			
			// aapt resource value: 0x7f0d03d9
			public const int countPicker = 2131559385;
			
			// aapt resource value: 0x7f0d03da
			public const int crossEditText_destinationAmount = 2131559386;
			
			// aapt resource value: 0x7f0d03db
			public const int crossEditText_sourceAmount = 2131559387;
			
			// aapt resource value: 0x7f0d03dc
			public const int currencyRow = 2131559388;
			
			// aapt resource value: 0x7f0d03dd
			public const int currency_header_text = 2131559389;
			
			// aapt resource value: 0x7f0d03de
			public const int currency_text = 2131559390;
			
			// aapt resource value: 0x7f0d03df
			public const int currency_view = 2131559391;
			
			// aapt resource value: 0x7f0d03e0
			public const int currentBalanceLbl = 2131559392;
			
			// aapt resource value: 0x7f0d03e1
			public const int currentBalanceValue = 2131559393;
			
			// aapt resource value: 0x7f0d03e2
			public const int currentExpenseLayout = 2131559394;
			
			// aapt resource value: 0x7f0d03e3
			public const int currentExpensesLbl = 2131559395;
			
			// aapt resource value: 0x7f0d03e4
			public const int currentExpensesValue = 2131559396;
			
			// aapt resource value: 0x7f0d0054
			public const int custom = 2131558484;
			
			// aapt resource value: 0x7f0d0053
			public const int customPanel = 2131558483;
			
			// aapt resource value: 0x7f0d03e5
			public const int dailyBillSingleFragment = 2131559397;
			
			// aapt resource value: 0x7f0d0120
			public const int daily_bill_amount = 2131558688;
			
			// aapt resource value: 0x7f0d011f
			public const int daily_bill_date = 2131558687;
			
			// aapt resource value: 0x7f0d0125
			public const int daily_bill_expense_header = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int daily_bill_expense_value = 2131558694;
			
			// aapt resource value: 0x7f0d0123
			public const int daily_bill_income_header = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int daily_bill_income_value = 2131558692;
			
			// aapt resource value: 0x7f0d011a
			public const int daily_bill_indicator = 2131558682;
			
			// aapt resource value: 0x7f0d0128
			public const int daily_bill_list_item_category = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int daily_bill_list_item_value = 2131558697;
			
			// aapt resource value: 0x7f0d011e
			public const int daily_bill_main_lt = 2131558686;
			
			// aapt resource value: 0x7f0d011d
			public const int daily_bill_no_trans_text = 2131558685;
			
			// aapt resource value: 0x7f0d011c
			public const int daily_bill_no_transaction_text = 2131558684;
			
			// aapt resource value: 0x7f0d011b
			public const int daily_bill_pager = 2131558683;
			
			// aapt resource value: 0x7f0d0127
			public const int daily_bill_single_fragment_container = 2131558695;
			
			// aapt resource value: 0x7f0d0122
			public const int daily_bill_summary_lt = 2131558690;
			
			// aapt resource value: 0x7f0d0121
			public const int daily_bill_trans_list = 2131558689;
			
			// aapt resource value: 0x7f0d000f
			public const int dark = 2131558415;
			
			// aapt resource value: 0x7f0d03e6
			public const int date = 2131559398;
			
			// aapt resource value: 0x7f0d03e7
			public const int dateText = 2131559399;
			
			// aapt resource value: 0x7f0d00cf
			public const int date_picker_day = 2131558607;
			
			// aapt resource value: 0x7f0d00cb
			public const int date_picker_header = 2131558603;
			
			// aapt resource value: 0x7f0d00ce
			public const int date_picker_month = 2131558606;
			
			// aapt resource value: 0x7f0d00cd
			public const int date_picker_month_and_day = 2131558605;
			
			// aapt resource value: 0x7f0d00d0
			public const int date_picker_year = 2131558608;
			
			// aapt resource value: 0x7f0d03e8
			public const int dayOfWeeksCotnainer = 2131559400;
			
			// aapt resource value: 0x7f0d0147
			public const int day_of_weeks_container = 2131558727;
			
			// aapt resource value: 0x7f0d00cc
			public const int day_picker_selected_date_layout = 2131558604;
			
			// aapt resource value: 0x7f0d03e9
			public const int debt_title_text = 2131559401;
			
			// aapt resource value: 0x7f0d005d
			public const int decor_content_parent = 2131558493;
			
			// aapt resource value: 0x7f0d03ea
			public const int defaultToolbar = 2131559402;
			
			// aapt resource value: 0x7f0d0048
			public const int default_activity_button = 2131558472;
			
			// aapt resource value: 0x7f0d03eb
			public const int deleteButton = 2131559403;
			
			// aapt resource value: 0x7f0d03ec
			public const int delete_btn = 2131559404;
			
			// aapt resource value: 0x7f0d00b5
			public const int destPanel = 2131558581;
			
			// aapt resource value: 0x7f0d03ed
			public const int destination_textview = 2131559405;
			
			// aapt resource value: 0x7f0d03ee
			public const int developerMenuLauncher = 2131559406;
			
			// aapt resource value: 0x7f0d012c
			public const int developer_byr_btn = 2131558700;
			
			// aapt resource value: 0x7f0d012d
			public const int developer_byr_create_case_btn = 2131558701;
			
			// aapt resource value: 0x7f0d0082
			public const int developer_statistic = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int developer_statistic_text = 2131558531;
			
			// aapt resource value: 0x7f0d03ef
			public const int dialogActionButtonsLayout = 2131559407;
			
			// aapt resource value: 0x7f0d03f0
			public const int dialogContent = 2131559408;
			
			// aapt resource value: 0x7f0d03f1
			public const int dialogTitle = 2131559409;
			
			// aapt resource value: 0x7f0d0130
			public const int dialog_action_layout = 2131558704;
			
			// aapt resource value: 0x7f0d013a
			public const int dialog_bot_separator = 2131558714;
			
			// aapt resource value: 0x7f0d0139
			public const int dialog_content_list_view = 2131558713;
			
			// aapt resource value: 0x7f0d012f
			public const int dialog_content_text_view = 2131558703;
			
			// aapt resource value: 0x7f0d0135
			public const int dialog_drawable = 2131558709;
			
			// aapt resource value: 0x7f0d0134
			public const int dialog_edit_text = 2131558708;
			
			// aapt resource value: 0x7f0d03f2
			public const int dialog_image = 2131559410;
			
			// aapt resource value: 0x7f0d0136
			public const int dialog_list_item_rdb = 2131558710;
			
			// aapt resource value: 0x7f0d0138
			public const int dialog_list_item_second_text_view = 2131558712;
			
			// aapt resource value: 0x7f0d0137
			public const int dialog_list_item_text_view = 2131558711;
			
			// aapt resource value: 0x7f0d03f3
			public const int dialog_message_text = 2131559411;
			
			// aapt resource value: 0x7f0d03f4
			public const int dialog_no = 2131559412;
			
			// aapt resource value: 0x7f0d0142
			public const int dialog_rate_us_edit_text = 2131558722;
			
			// aapt resource value: 0x7f0d0144
			public const int dialog_rate_us_send_btn = 2131558724;
			
			// aapt resource value: 0x7f0d0143
			public const int dialog_rate_us_send_btn_layout = 2131558723;
			
			// aapt resource value: 0x7f0d0140
			public const int dialog_rate_us_send_layout = 2131558720;
			
			// aapt resource value: 0x7f0d0141
			public const int dialog_rate_us_send_text_view = 2131558721;
			
			// aapt resource value: 0x7f0d03f5
			public const int dialog_skip = 2131559413;
			
			// aapt resource value: 0x7f0d012e
			public const int dialog_title_text_view = 2131558702;
			
			// aapt resource value: 0x7f0d03f6
			public const int dialog_yes = 2131559414;
			
			// aapt resource value: 0x7f0d002e
			public const int disableHome = 2131558446;
			
			// aapt resource value: 0x7f0d03f7
			public const int divider = 2131559415;
			
			// aapt resource value: 0x7f0d03f8
			public const int divisionBtn = 2131559416;
			
			// aapt resource value: 0x7f0d03f9
			public const int doneBtn = 2131559417;
			
			// aapt resource value: 0x7f0d03fa
			public const int doneButton = 2131559418;
			
			// aapt resource value: 0x7f0d02d6
			public const int done_btn = 2131559126;
			
			// aapt resource value: 0x7f0d00c9
			public const int dp_btn_cancel = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int dp_btn_ok = 2131558602;
			
			// aapt resource value: 0x7f0d03fb
			public const int drawerHeaderBlankView = 2131559419;
			
			// aapt resource value: 0x7f0d0148
			public const int drawer_header_blank_view = 2131558728;
			
			// aapt resource value: 0x7f0d0149
			public const int drawer_header_buy = 2131558729;
			
			// aapt resource value: 0x7f0d014a
			public const int drawer_header_login = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int drawer_item_name = 2131558731;
			
			// aapt resource value: 0x7f0d01f0
			public const int drawer_layout = 2131558896;
			
			// aapt resource value: 0x7f0d01f9
			public const int drawer_left_net = 2131558905;
			
			// aapt resource value: 0x7f0d01f3
			public const int drawer_list_view = 2131558899;
			
			// aapt resource value: 0x7f0d0205
			public const int drawer_right_net = 2131558917;
			
			// aapt resource value: 0x7f0d01f4
			public const int drawer_sync_btn = 2131558900;
			
			// aapt resource value: 0x7f0d014d
			public const int drawer_sync_image = 2131558733;
			
			// aapt resource value: 0x7f0d014e
			public const int drawer_sync_indicator = 2131558734;
			
			// aapt resource value: 0x7f0d014c
			public const int drawer_sync_layout = 2131558732;
			
			// aapt resource value: 0x7f0d014f
			public const int drawer_sync_text = 2131558735;
			
			// aapt resource value: 0x7f0d01fa
			public const int drawer_toogle_btn = 2131558906;
			
			// aapt resource value: 0x7f0d03fc
			public const int editAmount = 2131559420;
			
			// aapt resource value: 0x7f0d00aa
			public const int editAmountDestinationCurrencyNew = 2131558570;
			
			// aapt resource value: 0x7f0d0090
			public const int editAmountNew = 2131558544;
			
			// aapt resource value: 0x7f0d008c
			public const int editAmountPanel = 2131558540;
			
			// aapt resource value: 0x7f0d00a9
			public const int editAmountSourceCurrencyNew = 2131558569;
			
			// aapt resource value: 0x7f0d0091
			public const int editPanelCurrencyText = 2131558545;
			
			// aapt resource value: 0x7f0d0089
			public const int editPartLL = 2131558537;
			
			// aapt resource value: 0x7f0d03fd
			public const int editRepeatingDueDateHeader = 2131559421;
			
			// aapt resource value: 0x7f0d03fe
			public const int editRepeatingDueDateRow = 2131559422;
			
			// aapt resource value: 0x7f0d03ff
			public const int editRepeatingDueDateValue = 2131559423;
			
			// aapt resource value: 0x7f0d0400
			public const int editRepeatingPeriodicityHeader = 2131559424;
			
			// aapt resource value: 0x7f0d0401
			public const int editRepeatingPeriodicityRow = 2131559425;
			
			// aapt resource value: 0x7f0d0402
			public const int editRepeatingPeriodicityValue = 2131559426;
			
			// aapt resource value: 0x7f0d0403
			public const int editRepeatingStopBtn = 2131559427;
			
			// aapt resource value: 0x7f0d0404
			public const int editText = 2131559428;
			
			// aapt resource value: 0x7f0d0405
			public const int editText_amount = 2131559429;
			
			// aapt resource value: 0x7f0d017a
			public const int editTransactionCloseBtn = 2131558778;
			
			// aapt resource value: 0x7f0d017d
			public const int editTransactionDoneBtn = 2131558781;
			
			// aapt resource value: 0x7f0d00b0
			public const int editTransactionRootLayout = 2131558576;
			
			// aapt resource value: 0x7f0d0179
			public const int editTransactionToolBar = 2131558777;
			
			// aapt resource value: 0x7f0d0155
			public const int edit_category_account_type_row = 2131558741;
			
			// aapt resource value: 0x7f0d0157
			public const int edit_category_amount_edit_text = 2131558743;
			
			// aapt resource value: 0x7f0d0406
			public const int edit_category_amount_panel = 2131559430;
			
			// aapt resource value: 0x7f0d015d
			public const int edit_category_balance_switch = 2131558749;
			
			// aapt resource value: 0x7f0d015a
			public const int edit_category_bank_setup = 2131558746;
			
			// aapt resource value: 0x7f0d0153
			public const int edit_category_body = 2131558739;
			
			// aapt resource value: 0x7f0d0158
			public const int edit_category_budget_period_text_view = 2131558744;
			
			// aapt resource value: 0x7f0d0159
			public const int edit_category_choose_currency_row = 2131558745;
			
			// aapt resource value: 0x7f0d0160
			public const int edit_category_choose_icon_btn = 2131558752;
			
			// aapt resource value: 0x7f0d015e
			public const int edit_category_choose_icon_image_bg = 2131558750;
			
			// aapt resource value: 0x7f0d015c
			public const int edit_category_consider_inbalance_header = 2131558748;
			
			// aapt resource value: 0x7f0d015b
			public const int edit_category_consider_inbalance_row = 2131558747;
			
			// aapt resource value: 0x7f0d0151
			public const int edit_category_header = 2131558737;
			
			// aapt resource value: 0x7f0d015f
			public const int edit_category_icon_text_view = 2131558751;
			
			// aapt resource value: 0x7f0d0156
			public const int edit_category_name_edit_text = 2131558742;
			
			// aapt resource value: 0x7f0d0154
			public const int edit_category_scroll_view = 2131558740;
			
			// aapt resource value: 0x7f0d0152
			public const int edit_category_title_text_view = 2131558738;
			
			// aapt resource value: 0x7f0d0061
			public const int edit_query = 2131558497;
			
			// aapt resource value: 0x7f0d02d3
			public const int edit_recurrency_toolbar = 2131559123;
			
			// aapt resource value: 0x7f0d016c
			public const int edit_tags_coordinatorLayout = 2131558764;
			
			// aapt resource value: 0x7f0d016f
			public const int edit_tags_fab = 2131558767;
			
			// aapt resource value: 0x7f0d0172
			public const int edit_tags_item_indicator = 2131558770;
			
			// aapt resource value: 0x7f0d0171
			public const int edit_tags_item_indicator_container = 2131558769;
			
			// aapt resource value: 0x7f0d0170
			public const int edit_tags_item_name = 2131558768;
			
			// aapt resource value: 0x7f0d016e
			public const int edit_tags_no_tags_text = 2131558766;
			
			// aapt resource value: 0x7f0d016d
			public const int edit_tags_recycler_view = 2131558765;
			
			// aapt resource value: 0x7f0d0407
			public const int eightBtn = 2131559431;
			
			// aapt resource value: 0x7f0d0408
			public const int email = 2131559432;
			
			// aapt resource value: 0x7f0d0409
			public const int emailField = 2131559433;
			
			// aapt resource value: 0x7f0d040a
			public const int empty_statistic_label = 2131559434;
			
			// aapt resource value: 0x7f0d001e
			public const int end = 2131558430;
			
			// aapt resource value: 0x7f0d0213
			public const int end_padder = 2131558931;
			
			// aapt resource value: 0x7f0d040b
			public const int end_period_clickable = 2131559435;
			
			// aapt resource value: 0x7f0d0014
			public const int enterAlways = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int enterAlwaysCollapsed = 2131558421;
			
			// aapt resource value: 0x7f0d017c
			public const int et_choose_dest_btn = 2131558780;
			
			// aapt resource value: 0x7f0d017b
			public const int et_choose_source_btn = 2131558779;
			
			// aapt resource value: 0x7f0d0176
			public const int et_done_otherdate_btn = 2131558774;
			
			// aapt resource value: 0x7f0d0175
			public const int et_done_payoff_btn = 2131558773;
			
			// aapt resource value: 0x7f0d00b1
			public const int et_toolbar = 2131558577;
			
			// aapt resource value: 0x7f0d0016
			public const int exitUntilCollapsed = 2131558422;
			
			// aapt resource value: 0x7f0d0046
			public const int expand_activities_button = 2131558470;
			
			// aapt resource value: 0x7f0d040c
			public const int expandableCheckbox = 2131559436;
			
			// aapt resource value: 0x7f0d0056
			public const int expanded_menu = 2131558486;
			
			// aapt resource value: 0x7f0d00f6
			public const int expense = 2131558646;
			
			// aapt resource value: 0x7f0d00f4
			public const int expenseTitle = 2131558644;
			
			// aapt resource value: 0x7f0d01ff
			public const int expense_layout = 2131558911;
			
			// aapt resource value: 0x7f0d040d
			public const int expenses_tab_lock = 2131559437;
			
			// aapt resource value: 0x7f0d040e
			public const int export_account_layout = 2131559438;
			
			// aapt resource value: 0x7f0d040f
			public const int export_btn_done = 2131559439;
			
			// aapt resource value: 0x7f0d018d
			public const int export_category_name_text_view = 2131558797;
			
			// aapt resource value: 0x7f0d018e
			public const int export_checkbox = 2131558798;
			
			// aapt resource value: 0x7f0d0185
			public const int export_end_period = 2131558789;
			
			// aapt resource value: 0x7f0d0187
			public const int export_end_period_text = 2131558791;
			
			// aapt resource value: 0x7f0d0186
			public const int export_end_period_text_view = 2131558790;
			
			// aapt resource value: 0x7f0d0410
			public const int export_listView = 2131559440;
			
			// aapt resource value: 0x7f0d018c
			public const int export_list_item_layout = 2131558796;
			
			// aapt resource value: 0x7f0d0411
			public const int export_period_end = 2131559441;
			
			// aapt resource value: 0x7f0d0412
			public const int export_period_end_clickable = 2131559442;
			
			// aapt resource value: 0x7f0d0413
			public const int export_period_end_label = 2131559443;
			
			// aapt resource value: 0x7f0d0414
			public const int export_period_layout = 2131559444;
			
			// aapt resource value: 0x7f0d0415
			public const int export_period_start = 2131559445;
			
			// aapt resource value: 0x7f0d0416
			public const int export_period_start_clickable = 2131559446;
			
			// aapt resource value: 0x7f0d0417
			public const int export_period_start_label = 2131559447;
			
			// aapt resource value: 0x7f0d0418
			public const int export_select_all_chb = 2131559448;
			
			// aapt resource value: 0x7f0d0419
			public const int export_select_all_text = 2131559449;
			
			// aapt resource value: 0x7f0d018b
			public const int export_selectall = 2131558795;
			
			// aapt resource value: 0x7f0d018a
			public const int export_selectall_title = 2131558794;
			
			// aapt resource value: 0x7f0d0180
			public const int export_start_period = 2131558784;
			
			// aapt resource value: 0x7f0d0182
			public const int export_start_period_text = 2131558786;
			
			// aapt resource value: 0x7f0d0181
			public const int export_start_period_text_view = 2131558785;
			
			// aapt resource value: 0x7f0d0189
			public const int export_subheader_accounts_text_view = 2131558793;
			
			// aapt resource value: 0x7f0d017f
			public const int export_subheader_period_text_view = 2131558783;
			
			// aapt resource value: 0x7f0d018f
			public const int facebook_service_activity_webview = 2131558799;
			
			// aapt resource value: 0x7f0d041a
			public const int fb_webview = 2131559450;
			
			// aapt resource value: 0x7f0d041b
			public const int feedGuideImg = 2131559451;
			
			// aapt resource value: 0x7f0d041c
			public const int feedGuideLayout = 2131559452;
			
			// aapt resource value: 0x7f0d041d
			public const int feedGuideTxt = 2131559453;
			
			// aapt resource value: 0x7f0d041e
			public const int feedHeaderCardDatePreview = 2131559454;
			
			// aapt resource value: 0x7f0d041f
			public const int feedRecyclerView = 2131559455;
			
			// aapt resource value: 0x7f0d0420
			public const int feedRecyclerViewLoader = 2131559456;
			
			// aapt resource value: 0x7f0d0421
			public const int feedToolbar = 2131559457;
			
			// aapt resource value: 0x7f0d0198
			public const int feed_goal_card_ll = 2131558808;
			
			// aapt resource value: 0x7f0d019a
			public const int feed_goal_close_btn = 2131558810;
			
			// aapt resource value: 0x7f0d019b
			public const int feed_goal_close_btn_green = 2131558811;
			
			// aapt resource value: 0x7f0d0199
			public const int feed_goal_return_btn = 2131558809;
			
			// aapt resource value: 0x7f0d019c
			public const int feed_guide_delete_text = 2131558812;
			
			// aapt resource value: 0x7f0d0194
			public const int feed_guide_image = 2131558804;
			
			// aapt resource value: 0x7f0d0192
			public const int feed_guide_ll = 2131558802;
			
			// aapt resource value: 0x7f0d0193
			public const int feed_guide_text = 2131558803;
			
			// aapt resource value: 0x7f0d0422
			public const int feed_news_card_button_TextView = 2131559458;
			
			// aapt resource value: 0x7f0d0423
			public const int feed_news_card_close_button_ImageView = 2131559459;
			
			// aapt resource value: 0x7f0d0424
			public const int feed_news_card_content_TextView = 2131559460;
			
			// aapt resource value: 0x7f0d0425
			public const int feed_news_card_icon_ImageView = 2131559461;
			
			// aapt resource value: 0x7f0d0426
			public const int feed_news_card_image_ImageView = 2131559462;
			
			// aapt resource value: 0x7f0d0427
			public const int feed_news_card_name_TextView = 2131559463;
			
			// aapt resource value: 0x7f0d0428
			public const int feed_news_card_title_TextView = 2131559464;
			
			// aapt resource value: 0x7f0d019f
			public const int feed_news_snippet_indicator = 2131558815;
			
			// aapt resource value: 0x7f0d01a8
			public const int feed_period_card_first_row = 2131558824;
			
			// aapt resource value: 0x7f0d01a9
			public const int feed_period_card_second_row = 2131558825;
			
			// aapt resource value: 0x7f0d01aa
			public const int feed_period_card_third_row = 2131558826;
			
			// aapt resource value: 0x7f0d01a7
			public const int feed_period_card_title = 2131558823;
			
			// aapt resource value: 0x7f0d0191
			public const int feed_recycler_view = 2131558801;
			
			// aapt resource value: 0x7f0d01b8
			public const int feed_rep_help_text = 2131558840;
			
			// aapt resource value: 0x7f0d0429
			public const int feedperiodpresentationcard_firstamount = 2131559465;
			
			// aapt resource value: 0x7f0d042a
			public const int feedperiodpresentationcard_firstbackground = 2131559466;
			
			// aapt resource value: 0x7f0d042b
			public const int feedperiodpresentationcard_firstcolumn = 2131559467;
			
			// aapt resource value: 0x7f0d042c
			public const int feedperiodpresentationcard_firstlegendcircle = 2131559468;
			
			// aapt resource value: 0x7f0d042d
			public const int feedperiodpresentationcard_firstlegendhint = 2131559469;
			
			// aapt resource value: 0x7f0d042e
			public const int feedperiodpresentationcard_gobtn = 2131559470;
			
			// aapt resource value: 0x7f0d042f
			public const int feedperiodpresentationcard_graphic = 2131559471;
			
			// aapt resource value: 0x7f0d0430
			public const int feedperiodpresentationcard_infobtn = 2131559472;
			
			// aapt resource value: 0x7f0d0431
			public const int feedperiodpresentationcard_secondamount = 2131559473;
			
			// aapt resource value: 0x7f0d0432
			public const int feedperiodpresentationcard_secondlegendcircle = 2131559474;
			
			// aapt resource value: 0x7f0d0433
			public const int feedperiodpresentationcard_secondlegendhint = 2131559475;
			
			// aapt resource value: 0x7f0d0026
			public const int fill = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int fill_horizontal = 2131558439;
			
			// aapt resource value: 0x7f0d001f
			public const int fill_vertical = 2131558431;
			
			// aapt resource value: 0x7f0d01d2
			public const int finance_summary_close_btn = 2131558866;
			
			// aapt resource value: 0x7f0d01ce
			public const int finance_summary_fb = 2131558862;
			
			// aapt resource value: 0x7f0d01d1
			public const int finance_summary_other = 2131558865;
			
			// aapt resource value: 0x7f0d01cd
			public const int finance_summary_text = 2131558861;
			
			// aapt resource value: 0x7f0d01d0
			public const int finance_summary_tw = 2131558864;
			
			// aapt resource value: 0x7f0d01cf
			public const int finance_summary_vk = 2131558863;
			
			// aapt resource value: 0x7f0d01cc
			public const int finance_summary_web_view = 2131558860;
			
			// aapt resource value: 0x7f0d002a
			public const int @fixed = 2131558442;
			
			// aapt resource value: 0x7f0d0434
			public const int first_item_label = 2131559476;
			
			// aapt resource value: 0x7f0d0435
			public const int fiveBtn = 2131559477;
			
			// aapt resource value: 0x7f0d0436
			public const int forbiddenLayout = 2131559478;
			
			// aapt resource value: 0x7f0d0437
			public const int forbiddenLayoutTitle = 2131559479;
			
			// aapt resource value: 0x7f0d0438
			public const int forbiddenProfileLayout = 2131559480;
			
			// aapt resource value: 0x7f0d0439
			public const int forecast = 2131559481;
			
			// aapt resource value: 0x7f0d00fc
			public const int forecastLayout = 2131558652;
			
			// aapt resource value: 0x7f0d043a
			public const int forecastLengthLayout = 2131559482;
			
			// aapt resource value: 0x7f0d043b
			public const int forecastLengthTitle = 2131559483;
			
			// aapt resource value: 0x7f0d043c
			public const int forecastLengthValue = 2131559484;
			
			// aapt resource value: 0x7f0d043d
			public const int forgot_password = 2131559485;
			
			// aapt resource value: 0x7f0d043e
			public const int fourBtn = 2131559486;
			
			// aapt resource value: 0x7f0d043f
			public const int frameDot1 = 2131559487;
			
			// aapt resource value: 0x7f0d0440
			public const int frameDot2 = 2131559488;
			
			// aapt resource value: 0x7f0d0441
			public const int frameDot3 = 2131559489;
			
			// aapt resource value: 0x7f0d0442
			public const int frameDot4 = 2131559490;
			
			// aapt resource value: 0x7f0d0109
			public const int frameStat = 2131558665;
			
			// aapt resource value: 0x7f0d0443
			public const int freeBot = 2131559491;
			
			// aapt resource value: 0x7f0d0444
			public const int freeBotText = 2131559492;
			
			// aapt resource value: 0x7f0d01df
			public const int general_average_expense_txt = 2131558879;
			
			// aapt resource value: 0x7f0d01e0
			public const int general_average_expense_value_txt = 2131558880;
			
			// aapt resource value: 0x7f0d01d9
			public const int general_average_income_txt = 2131558873;
			
			// aapt resource value: 0x7f0d01da
			public const int general_average_income_value_txt = 2131558874;
			
			// aapt resource value: 0x7f0d01e1
			public const int general_max_expense_txt = 2131558881;
			
			// aapt resource value: 0x7f0d01e2
			public const int general_max_expense_value_txt = 2131558882;
			
			// aapt resource value: 0x7f0d01db
			public const int general_max_income_txt = 2131558875;
			
			// aapt resource value: 0x7f0d01dc
			public const int general_max_income_value_txt = 2131558876;
			
			// aapt resource value: 0x7f0d01dd
			public const int general_min_expense_txt = 2131558877;
			
			// aapt resource value: 0x7f0d01de
			public const int general_min_expense_value_txt = 2131558878;
			
			// aapt resource value: 0x7f0d01d7
			public const int general_min_income_txt = 2131558871;
			
			// aapt resource value: 0x7f0d01d8
			public const int general_min_income_value_txt = 2131558872;
			
			// aapt resource value: 0x7f0d00fa
			public const int goal = 2131558650;
			
			// aapt resource value: 0x7f0d00f7
			public const int goalTitle = 2131558647;
			
			// aapt resource value: 0x7f0d0445
			public const int goal_management_close_btn_green = 2131559493;
			
			// aapt resource value: 0x7f0d0446
			public const int guide_text = 2131559494;
			
			// aapt resource value: 0x7f0d0447
			public const int header = 2131559495;
			
			// aapt resource value: 0x7f0d019d
			public const int header_card_date = 2131558813;
			
			// aapt resource value: 0x7f0d01d4
			public const int help_web_view = 2131558868;
			
			// aapt resource value: 0x7f0d0315
			public const int history_action_switch_tags = 2131559189;
			
			// aapt resource value: 0x7f0d01c0
			public const int history_card_root_view = 2131558848;
			
			// aapt resource value: 0x7f0d01ca
			public const int history_card_summary_amount = 2131558858;
			
			// aapt resource value: 0x7f0d01c8
			public const int history_card_summary_balance_amount = 2131558856;
			
			// aapt resource value: 0x7f0d01c9
			public const int history_card_summary_balance_title = 2131558857;
			
			// aapt resource value: 0x7f0d01cb
			public const int history_card_summary_title = 2131558859;
			
			// aapt resource value: 0x7f0d01c4
			public const int history_card_transaction_amount = 2131558852;
			
			// aapt resource value: 0x7f0d01c6
			public const int history_card_transaction_comment = 2131558854;
			
			// aapt resource value: 0x7f0d01c3
			public const int history_card_transaction_destination = 2131558851;
			
			// aapt resource value: 0x7f0d01c7
			public const int history_card_transaction_separator = 2131558855;
			
			// aapt resource value: 0x7f0d01c2
			public const int history_card_transaction_source = 2131558850;
			
			// aapt resource value: 0x7f0d01c5
			public const int history_card_transaction_tag_line = 2131558853;
			
			// aapt resource value: 0x7f0d01c1
			public const int history_card_transaction_text_ll = 2131558849;
			
			// aapt resource value: 0x7f0d01d5
			public const int history_chartview = 2131558869;
			
			// aapt resource value: 0x7f0d02da
			public const int history_ex_lock_layout = 2131559130;
			
			// aapt resource value: 0x7f0d01e7
			public const int history_forecast_baselength_layout = 2131558887;
			
			// aapt resource value: 0x7f0d01e8
			public const int history_forecast_baselength_title = 2131558888;
			
			// aapt resource value: 0x7f0d01e9
			public const int history_forecast_baselength_value = 2131558889;
			
			// aapt resource value: 0x7f0d01e4
			public const int history_forecast_layout = 2131558884;
			
			// aapt resource value: 0x7f0d01ea
			public const int history_forecast_length_layout = 2131558890;
			
			// aapt resource value: 0x7f0d01eb
			public const int history_forecast_length_title = 2131558891;
			
			// aapt resource value: 0x7f0d01ec
			public const int history_forecast_length_value = 2131558892;
			
			// aapt resource value: 0x7f0d01e6
			public const int history_forecast_switch = 2131558886;
			
			// aapt resource value: 0x7f0d01e5
			public const int history_forecast_title = 2131558885;
			
			// aapt resource value: 0x7f0d02d8
			public const int history_in_lock_layout = 2131559128;
			
			// aapt resource value: 0x7f0d01d6
			public const int history_listview = 2131558870;
			
			// aapt resource value: 0x7f0d01ee
			public const int history_listview_checkbox = 2131558894;
			
			// aapt resource value: 0x7f0d01ed
			public const int history_listview_textview = 2131558893;
			
			// aapt resource value: 0x7f0d02db
			public const int history_lock_expenses = 2131559131;
			
			// aapt resource value: 0x7f0d02d9
			public const int history_lock_incomes = 2131559129;
			
			// aapt resource value: 0x7f0d01a5
			public const int history_news_card_btn = 2131558821;
			
			// aapt resource value: 0x7f0d01a6
			public const int history_news_card_close = 2131558822;
			
			// aapt resource value: 0x7f0d01a3
			public const int history_news_card_content = 2131558819;
			
			// aapt resource value: 0x7f0d01a1
			public const int history_news_card_icon = 2131558817;
			
			// aapt resource value: 0x7f0d01a4
			public const int history_news_card_image = 2131558820;
			
			// aapt resource value: 0x7f0d01a0
			public const int history_news_card_name = 2131558816;
			
			// aapt resource value: 0x7f0d01a2
			public const int history_news_card_title = 2131558818;
			
			// aapt resource value: 0x7f0d019e
			public const int history_news_view_pager = 2131558814;
			
			// aapt resource value: 0x7f0d02d7
			public const int history_tabs = 2131559127;
			
			// aapt resource value: 0x7f0d02dc
			public const int history_view_pager = 2131559132;
			
			// aapt resource value: 0x7f0d0006
			public const int home = 2131558406;
			
			// aapt resource value: 0x7f0d002f
			public const int homeAsUp = 2131558447;
			
			// aapt resource value: 0x7f0d004a
			public const int icon = 2131558474;
			
			// aapt resource value: 0x7f0d0448
			public const int iconTextView = 2131559496;
			
			// aapt resource value: 0x7f0d000b
			public const int icon_only = 2131558411;
			
			// aapt resource value: 0x7f0d0449
			public const int iconsList = 2131559497;
			
			// aapt resource value: 0x7f0d003d
			public const int ifRoom = 2131558461;
			
			// aapt resource value: 0x7f0d0047
			public const int image = 2131558471;
			
			// aapt resource value: 0x7f0d00da
			public const int imageArrow = 2131558618;
			
			// aapt resource value: 0x7f0d044a
			public const int imageButtonBackspace = 2131559498;
			
			// aapt resource value: 0x7f0d0113
			public const int imageLegendDot1 = 2131558675;
			
			// aapt resource value: 0x7f0d0116
			public const int imageLegendDot2 = 2131558678;
			
			// aapt resource value: 0x7f0d044b
			public const int imageViewSync = 2131559499;
			
			// aapt resource value: 0x7f0d044c
			public const int imageView_mathSign = 2131559500;
			
			// aapt resource value: 0x7f0d044d
			public const int img_pitch = 2131559501;
			
			// aapt resource value: 0x7f0d044e
			public const int inBudgetPeriodTextView = 2131559502;
			
			// aapt resource value: 0x7f0d00f3
			public const int income = 2131558643;
			
			// aapt resource value: 0x7f0d00f1
			public const int incomeTitle = 2131558641;
			
			// aapt resource value: 0x7f0d044f
			public const int incomes_tab_lock = 2131559503;
			
			// aapt resource value: 0x7f0d0450
			public const int indicator = 2131559504;
			
			// aapt resource value: 0x7f0d0212
			public const int info = 2131558930;
			
			// aapt resource value: 0x7f0d0451
			public const int innerLayout = 2131559505;
			
			// aapt resource value: 0x7f0d00fe
			public const int isForecastCheck = 2131558654;
			
			// aapt resource value: 0x7f0d00fd
			public const int isForecastLabel = 2131558653;
			
			// aapt resource value: 0x7f0d0000
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			// aapt resource value: 0x7f0d0118
			public const int layout = 2131558680;
			
			// aapt resource value: 0x7f0d010c
			public const int layoutColumns = 2131558668;
			
			// aapt resource value: 0x7f0d00e4
			public const int layoutExpense = 2131558628;
			
			// aapt resource value: 0x7f0d00f5
			public const int layoutExpenseFirst = 2131558645;
			
			// aapt resource value: 0x7f0d00f8
			public const int layoutGoal = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int layoutGoalFirst = 2131558649;
			
			// aapt resource value: 0x7f0d00e1
			public const int layoutIncome = 2131558625;
			
			// aapt resource value: 0x7f0d00f2
			public const int layoutIncomeFirst = 2131558642;
			
			// aapt resource value: 0x7f0d0112
			public const int layoutLegendLabel1 = 2131558674;
			
			// aapt resource value: 0x7f0d0115
			public const int layoutLegendLabel2 = 2131558677;
			
			// aapt resource value: 0x7f0d0111
			public const int layoutLegendLabels = 2131558673;
			
			// aapt resource value: 0x7f0d00ed
			public const int layoutNetIncome = 2131558637;
			
			// aapt resource value: 0x7f0d00ef
			public const int layoutNetWorth = 2131558639;
			
			// aapt resource value: 0x7f0d00e0
			public const int layoutSeparator1 = 2131558624;
			
			// aapt resource value: 0x7f0d00e7
			public const int layoutTotal = 2131558631;
			
			// aapt resource value: 0x7f0d00dd
			public const int layoutTransactons = 2131558621;
			
			// aapt resource value: 0x7f0d0020
			public const int left = 2131558432;
			
			// aapt resource value: 0x7f0d0452
			public const int leftBtn = 2131559506;
			
			// aapt resource value: 0x7f0d010d
			public const int legendView = 2131558669;
			
			// aapt resource value: 0x7f0d0010
			public const int light = 2131558416;
			
			// aapt resource value: 0x7f0d0453
			public const int linLayoutDot1 = 2131559507;
			
			// aapt resource value: 0x7f0d0454
			public const int linLayoutDot2 = 2131559508;
			
			// aapt resource value: 0x7f0d0455
			public const int linLayoutDot3 = 2131559509;
			
			// aapt resource value: 0x7f0d0456
			public const int linLayoutDot4 = 2131559510;
			
			// aapt resource value: 0x7f0d0457
			public const int linLayoutHeaderBill = 2131559511;
			
			// aapt resource value: 0x7f0d0458
			public const int linLayoutIncomeExpense = 2131559512;
			
			// aapt resource value: 0x7f0d020d
			public const int line1 = 2131558925;
			
			// aapt resource value: 0x7f0d0211
			public const int line3 = 2131558929;
			
			// aapt resource value: 0x7f0d0459
			public const int linearlayout_tagline = 2131559513;
			
			// aapt resource value: 0x7f0d00df
			public const int listExpenses = 2131558623;
			
			// aapt resource value: 0x7f0d00fb
			public const int listLayout = 2131558651;
			
			// aapt resource value: 0x7f0d002c
			public const int listMode = 2131558444;
			
			// aapt resource value: 0x7f0d017e
			public const int listView = 2131558782;
			
			// aapt resource value: 0x7f0d045a
			public const int listViewBudget = 2131559514;
			
			// aapt resource value: 0x7f0d0049
			public const int list_item = 2131558473;
			
			// aapt resource value: 0x7f0d045b
			public const int loginButton = 2131559515;
			
			// aapt resource value: 0x7f0d045c
			public const int login_bar = 2131559516;
			
			// aapt resource value: 0x7f0d027a
			public const int login_bottom_txt = 2131559034;
			
			// aapt resource value: 0x7f0d0279
			public const int login_button = 2131559033;
			
			// aapt resource value: 0x7f0d0276
			public const int login_email_edittext = 2131559030;
			
			// aapt resource value: 0x7f0d0278
			public const int login_forgot_btn = 2131559032;
			
			// aapt resource value: 0x7f0d0277
			public const int login_pass_edittext = 2131559031;
			
			// aapt resource value: 0x7f0d027b
			public const int login_register_btn = 2131559035;
			
			// aapt resource value: 0x7f0d045d
			public const int login_txt = 2131559517;
			
			// aapt resource value: 0x7f0d045e
			public const int ls_drawer = 2131559518;
			
			// aapt resource value: 0x7f0d045f
			public const int lvSmsInbox = 2131559519;
			
			// aapt resource value: 0x7f0d0460
			public const int lvTransactionsBill = 2131559520;
			
			// aapt resource value: 0x7f0d0206
			public const int main_expand_btn = 2131558918;
			
			// aapt resource value: 0x7f0d01f2
			public const int main_screen_navigation_drawer_rootLayout = 2131558898;
			
			// aapt resource value: 0x7f0d01f1
			public const int main_screen_root_layout = 2131558897;
			
			// aapt resource value: 0x7f0d0461
			public const int main_screen_root_view = 2131559521;
			
			// aapt resource value: 0x7f0d008f
			public const int mathOperationSign = 2131558543;
			
			// aapt resource value: 0x7f0d0462
			public const int max_expenses_title = 2131559522;
			
			// aapt resource value: 0x7f0d0463
			public const int max_expenses_value = 2131559523;
			
			// aapt resource value: 0x7f0d0464
			public const int max_income_title = 2131559524;
			
			// aapt resource value: 0x7f0d0465
			public const int max_income_value = 2131559525;
			
			// aapt resource value: 0x7f0d020b
			public const int media_actions = 2131558923;
			
			// aapt resource value: 0x7f0d0466
			public const int menu_action_wizard_manual = 2131559526;
			
			// aapt resource value: 0x7f0d0467
			public const int message = 2131559527;
			
			// aapt resource value: 0x7f0d0468
			public const int messageText = 2131559528;
			
			// aapt resource value: 0x7f0d003a
			public const int middle = 2131558458;
			
			// aapt resource value: 0x7f0d0469
			public const int min_expenses_title = 2131559529;
			
			// aapt resource value: 0x7f0d046a
			public const int min_expenses_value = 2131559530;
			
			// aapt resource value: 0x7f0d046b
			public const int min_income_title = 2131559531;
			
			// aapt resource value: 0x7f0d046c
			public const int min_income_value = 2131559532;
			
			// aapt resource value: 0x7f0d0028
			public const int mini = 2131558440;
			
			// aapt resource value: 0x7f0d046d
			public const int month_activity_fragment = 2131559533;
			
			// aapt resource value: 0x7f0d02e6
			public const int month_amount = 2131559142;
			
			// aapt resource value: 0x7f0d046e
			public const int month_categories_list = 2131559534;
			
			// aapt resource value: 0x7f0d046f
			public const int month_categories_list_layout = 2131559535;
			
			// aapt resource value: 0x7f0d02dd
			public const int month_expenses_tab = 2131559133;
			
			// aapt resource value: 0x7f0d02df
			public const int month_fragment_container = 2131559135;
			
			// aapt resource value: 0x7f0d02e2
			public const int month_fragment_layout = 2131559138;
			
			// aapt resource value: 0x7f0d0470
			public const int month_fragment_pager = 2131559536;
			
			// aapt resource value: 0x7f0d02de
			public const int month_incomes_tab = 2131559134;
			
			// aapt resource value: 0x7f0d02ec
			public const int month_list_item_amount = 2131559148;
			
			// aapt resource value: 0x7f0d02e9
			public const int month_list_item_name = 2131559145;
			
			// aapt resource value: 0x7f0d02eb
			public const int month_list_item_percent = 2131559147;
			
			// aapt resource value: 0x7f0d02ea
			public const int month_list_item_tag_indicator = 2131559146;
			
			// aapt resource value: 0x7f0d02e7
			public const int month_list_view = 2131559143;
			
			// aapt resource value: 0x7f0d02e8
			public const int month_no_data_text = 2131559144;
			
			// aapt resource value: 0x7f0d0471
			public const int month_pieView = 2131559537;
			
			// aapt resource value: 0x7f0d02e4
			public const int month_pie_view = 2131559140;
			
			// aapt resource value: 0x7f0d02e3
			public const int month_pie_view_layout = 2131559139;
			
			// aapt resource value: 0x7f0d0319
			public const int month_stat_action_filter = 2131559193;
			
			// aapt resource value: 0x7f0d031a
			public const int month_stat_action_switch_tags = 2131559194;
			
			// aapt resource value: 0x7f0d0472
			public const int month_tab_fragment = 2131559538;
			
			// aapt resource value: 0x7f0d02ed
			public const int month_tab_indicator = 2131559149;
			
			// aapt resource value: 0x7f0d02ee
			public const int month_tab_view_pager = 2131559150;
			
			// aapt resource value: 0x7f0d00d2
			public const int month_text_view = 2131558610;
			
			// aapt resource value: 0x7f0d02e5
			public const int month_title = 2131559141;
			
			// aapt resource value: 0x7f0d00c8
			public const int ms_sale_btn = 2131558600;
			
			// aapt resource value: 0x7f0d00a8
			public const int multiCurrencyEditAmountLayout = 2131558568;
			
			// aapt resource value: 0x7f0d0473
			public const int multiplicationBtn = 2131559539;
			
			// aapt resource value: 0x7f0d0034
			public const int multiply = 2131558452;
			
			// aapt resource value: 0x7f0d0474
			public const int nameEditText = 2131559540;
			
			// aapt resource value: 0x7f0d0475
			public const int nameTextView = 2131559541;
			
			// aapt resource value: 0x7f0d0476
			public const int negativeBtn = 2131559542;
			
			// aapt resource value: 0x7f0d0477
			public const int netForecastTitle = 2131559543;
			
			// aapt resource value: 0x7f0d00ee
			public const int netIncome = 2131558638;
			
			// aapt resource value: 0x7f0d00f0
			public const int netWorth = 2131558640;
			
			// aapt resource value: 0x7f0d003e
			public const int never = 2131558462;
			
			// aapt resource value: 0x7f0d0478
			public const int news_block_circle_indicator = 2131559544;
			
			// aapt resource value: 0x7f0d0479
			public const int news_block_view_pager = 2131559545;
			
			// aapt resource value: 0x7f0d047a
			public const int nextButton = 2131559546;
			
			// aapt resource value: 0x7f0d047b
			public const int nineBtn = 2131559547;
			
			// aapt resource value: 0x7f0d047c
			public const int no_profile_txt = 2131559548;
			
			// aapt resource value: 0x7f0d0013
			public const int none = 2131558419;
			
			// aapt resource value: 0x7f0d0029
			public const int normal = 2131558441;
			
			// aapt resource value: 0x7f0d047d
			public const int noteBtn = 2131559549;
			
			// aapt resource value: 0x7f0d021e
			public const int onboarding_bank_coin = 2131558942;
			
			// aapt resource value: 0x7f0d0221
			public const int onboarding_bank_currency = 2131558945;
			
			// aapt resource value: 0x7f0d0220
			public const int onboarding_bank_edit = 2131558944;
			
			// aapt resource value: 0x7f0d021f
			public const int onboarding_bank_txt = 2131558943;
			
			// aapt resource value: 0x7f0d0218
			public const int onboarding_choose_currency_header = 2131558936;
			
			// aapt resource value: 0x7f0d0217
			public const int onboarding_choose_currency_row = 2131558935;
			
			// aapt resource value: 0x7f0d0224
			public const int onboarding_close_btn = 2131558948;
			
			// aapt resource value: 0x7f0d0219
			public const int onboarding_currency_text_view = 2131558937;
			
			// aapt resource value: 0x7f0d0214
			public const int onboarding_header = 2131558932;
			
			// aapt resource value: 0x7f0d01d3
			public const int onboarding_next_btn = 2131558867;
			
			// aapt resource value: 0x7f0d021a
			public const int onboarding_pocket_coin = 2131558938;
			
			// aapt resource value: 0x7f0d021d
			public const int onboarding_pocket_currency = 2131558941;
			
			// aapt resource value: 0x7f0d021c
			public const int onboarding_pocket_edit = 2131558940;
			
			// aapt resource value: 0x7f0d021b
			public const int onboarding_pocket_txt = 2131558939;
			
			// aapt resource value: 0x7f0d0223
			public const int onboarding_subscription_center_image = 2131558947;
			
			// aapt resource value: 0x7f0d0227
			public const int onboarding_subscription_checkmark = 2131558951;
			
			// aapt resource value: 0x7f0d0226
			public const int onboarding_subscription_email = 2131558950;
			
			// aapt resource value: 0x7f0d0222
			public const int onboarding_subscription_header = 2131558946;
			
			// aapt resource value: 0x7f0d0228
			public const int onboarding_subscription_next_btn = 2131558952;
			
			// aapt resource value: 0x7f0d0225
			public const int onboarding_subscription_txt = 2131558949;
			
			// aapt resource value: 0x7f0d0216
			public const int onboarding_welcome_hint = 2131558934;
			
			// aapt resource value: 0x7f0d0215
			public const int onboarding_welcome_txt = 2131558933;
			
			// aapt resource value: 0x7f0d047e
			public const int oneBtn = 2131559550;
			
			// aapt resource value: 0x7f0d047f
			public const int one_month_btn = 2131559551;
			
			// aapt resource value: 0x7f0d0480
			public const int one_year_btn = 2131559552;
			
			// aapt resource value: 0x7f0d00af
			public const int otherDateBtn = 2131558575;
			
			// aapt resource value: 0x7f0d0481
			public const int otherDayBtn = 2131559553;
			
			// aapt resource value: 0x7f0d0482
			public const int pager_indicator = 2131559554;
			
			// aapt resource value: 0x7f0d0018
			public const int parallax = 2131558424;
			
			// aapt resource value: 0x7f0d004c
			public const int parentPanel = 2131558476;
			
			// aapt resource value: 0x7f0d0483
			public const int pass = 2131559555;
			
			// aapt resource value: 0x7f0d0484
			public const int passField = 2131559556;
			
			// aapt resource value: 0x7f0d023a
			public const int passcode_btn_0 = 2131558970;
			
			// aapt resource value: 0x7f0d0233
			public const int passcode_btn_1 = 2131558963;
			
			// aapt resource value: 0x7f0d0237
			public const int passcode_btn_2 = 2131558967;
			
			// aapt resource value: 0x7f0d023b
			public const int passcode_btn_3 = 2131558971;
			
			// aapt resource value: 0x7f0d0234
			public const int passcode_btn_4 = 2131558964;
			
			// aapt resource value: 0x7f0d0238
			public const int passcode_btn_5 = 2131558968;
			
			// aapt resource value: 0x7f0d023c
			public const int passcode_btn_6 = 2131558972;
			
			// aapt resource value: 0x7f0d0235
			public const int passcode_btn_7 = 2131558965;
			
			// aapt resource value: 0x7f0d0239
			public const int passcode_btn_8 = 2131558969;
			
			// aapt resource value: 0x7f0d023d
			public const int passcode_btn_9 = 2131558973;
			
			// aapt resource value: 0x7f0d022a
			public const int passcode_btn_backspace = 2131558954;
			
			// aapt resource value: 0x7f0d0236
			public const int passcode_btn_cancel = 2131558966;
			
			// aapt resource value: 0x7f0d022c
			public const int passcode_img_first_digit = 2131558956;
			
			// aapt resource value: 0x7f0d0232
			public const int passcode_img_forth_digit = 2131558962;
			
			// aapt resource value: 0x7f0d022e
			public const int passcode_img_second_digit = 2131558958;
			
			// aapt resource value: 0x7f0d0230
			public const int passcode_img_third_digit = 2131558960;
			
			// aapt resource value: 0x7f0d022b
			public const int passcode_layout_first_digit = 2131558955;
			
			// aapt resource value: 0x7f0d0231
			public const int passcode_layout_forth_digit = 2131558961;
			
			// aapt resource value: 0x7f0d022d
			public const int passcode_layout_second_digit = 2131558957;
			
			// aapt resource value: 0x7f0d022f
			public const int passcode_layout_third_digit = 2131558959;
			
			// aapt resource value: 0x7f0d0229
			public const int passcode_text_header = 2131558953;
			
			// aapt resource value: 0x7f0d0245
			public const int pay_off_debt_calculator_view = 2131558981;
			
			// aapt resource value: 0x7f0d023f
			public const int pay_off_debt_close_btn = 2131558975;
			
			// aapt resource value: 0x7f0d0241
			public const int pay_off_debt_done_btn = 2131558977;
			
			// aapt resource value: 0x7f0d0244
			public const int pay_off_debt_edit_amount_view = 2131558980;
			
			// aapt resource value: 0x7f0d0242
			public const int pay_off_debt_hint = 2131558978;
			
			// aapt resource value: 0x7f0d0243
			public const int pay_off_debt_select_panel = 2131558979;
			
			// aapt resource value: 0x7f0d0240
			public const int pay_off_debt_title = 2131558976;
			
			// aapt resource value: 0x7f0d023e
			public const int pay_off_root_lt = 2131558974;
			
			// aapt resource value: 0x7f0d0485
			public const int percentBtn = 2131559557;
			
			// aapt resource value: 0x7f0d01b7
			public const int period_card_action_btn = 2131558839;
			
			// aapt resource value: 0x7f0d01ae
			public const int period_card_balance_rl = 2131558830;
			
			// aapt resource value: 0x7f0d01af
			public const int period_card_first_column = 2131558831;
			
			// aapt resource value: 0x7f0d01b2
			public const int period_card_first_legend = 2131558834;
			
			// aapt resource value: 0x7f0d01b3
			public const int period_card_first_legend_hint = 2131558835;
			
			// aapt resource value: 0x7f0d01b0
			public const int period_card_first_value = 2131558832;
			
			// aapt resource value: 0x7f0d01b1
			public const int period_card_go_btn = 2131558833;
			
			// aapt resource value: 0x7f0d01ad
			public const int period_card_graphic = 2131558829;
			
			// aapt resource value: 0x7f0d01ac
			public const int period_card_main_ll = 2131558828;
			
			// aapt resource value: 0x7f0d01b5
			public const int period_card_second_legend = 2131558837;
			
			// aapt resource value: 0x7f0d01b6
			public const int period_card_second_legend_hint = 2131558838;
			
			// aapt resource value: 0x7f0d01b4
			public const int period_card_second_value = 2131558836;
			
			// aapt resource value: 0x7f0d0486
			public const int periodfeedcard_balance = 2131559558;
			
			// aapt resource value: 0x7f0d0487
			public const int periodfeedcard_budget = 2131559559;
			
			// aapt resource value: 0x7f0d0488
			public const int periodfeedcard_expenses = 2131559560;
			
			// aapt resource value: 0x7f0d0489
			public const int periodfeedcard_title = 2131559561;
			
			// aapt resource value: 0x7f0d0145
			public const int picker_count = 2131558725;
			
			// aapt resource value: 0x7f0d0146
			public const int picker_recurrency = 2131558726;
			
			// aapt resource value: 0x7f0d0019
			public const int pin = 2131558425;
			
			// aapt resource value: 0x7f0d048a
			public const int pitch_layout = 2131559562;
			
			// aapt resource value: 0x7f0d0202
			public const int plan_layout = 2131558914;
			
			// aapt resource value: 0x7f0d048b
			public const int plannedExpensesLbl = 2131559563;
			
			// aapt resource value: 0x7f0d048c
			public const int plannedExpensesValue = 2131559564;
			
			// aapt resource value: 0x7f0d048d
			public const int pocket_coin = 2131559565;
			
			// aapt resource value: 0x7f0d048e
			public const int pocket_currency = 2131559566;
			
			// aapt resource value: 0x7f0d048f
			public const int pocket_edit_amount = 2131559567;
			
			// aapt resource value: 0x7f0d0490
			public const int pocket_text = 2131559568;
			
			// aapt resource value: 0x7f0d0491
			public const int positiveBtn = 2131559569;
			
			// aapt resource value: 0x7f0d0492
			public const int premiumButtonOneMonthContainer = 2131559570;
			
			// aapt resource value: 0x7f0d0493
			public const int premiumButtonOneMonthInfo = 2131559571;
			
			// aapt resource value: 0x7f0d0494
			public const int premiumButtonOneMonthPrice = 2131559572;
			
			// aapt resource value: 0x7f0d0495
			public const int premiumButtonOneMonthTitle = 2131559573;
			
			// aapt resource value: 0x7f0d0496
			public const int premiumButtonOneYearContainer = 2131559574;
			
			// aapt resource value: 0x7f0d0497
			public const int premiumButtonOneYearHopImage = 2131559575;
			
			// aapt resource value: 0x7f0d0498
			public const int premiumButtonOneYearInfo = 2131559576;
			
			// aapt resource value: 0x7f0d0499
			public const int premiumButtonOneYearPrice = 2131559577;
			
			// aapt resource value: 0x7f0d049a
			public const int premiumButtonOneYearTitle = 2131559578;
			
			// aapt resource value: 0x7f0d049b
			public const int premiumButtonUnlimitedContainer = 2131559579;
			
			// aapt resource value: 0x7f0d049c
			public const int premiumButtonUnlimitedHotImage = 2131559580;
			
			// aapt resource value: 0x7f0d049d
			public const int premiumButtonUnlimitedInfo = 2131559581;
			
			// aapt resource value: 0x7f0d049e
			public const int premiumButtonUnlimitedPrice = 2131559582;
			
			// aapt resource value: 0x7f0d049f
			public const int premiumButtonUnlimitedTitle = 2131559583;
			
			// aapt resource value: 0x7f0d04a0
			public const int premiumButtonsView = 2131559584;
			
			// aapt resource value: 0x7f0d04a1
			public const int premiumViewPagerLayout = 2131559585;
			
			// aapt resource value: 0x7f0d0264
			public const int premium_btn_one_month_progress = 2131559012;
			
			// aapt resource value: 0x7f0d0262
			public const int premium_btn_one_year_progress = 2131559010;
			
			// aapt resource value: 0x7f0d0265
			public const int premium_btn_unlimited_progress = 2131559013;
			
			// aapt resource value: 0x7f0d0250
			public const int premium_buttons = 2131558992;
			
			// aapt resource value: 0x7f0d0253
			public const int premium_buttons_layout = 2131558995;
			
			// aapt resource value: 0x7f0d0259
			public const int premium_buttons_one_month = 2131559001;
			
			// aapt resource value: 0x7f0d025b
			public const int premium_buttons_one_month_info_txt = 2131559003;
			
			// aapt resource value: 0x7f0d025a
			public const int premium_buttons_one_month_name_txt = 2131559002;
			
			// aapt resource value: 0x7f0d025c
			public const int premium_buttons_one_month_price_txt = 2131559004;
			
			// aapt resource value: 0x7f0d0263
			public const int premium_buttons_one_month_tag = 2131559011;
			
			// aapt resource value: 0x7f0d0254
			public const int premium_buttons_one_year = 2131558996;
			
			// aapt resource value: 0x7f0d0258
			public const int premium_buttons_one_year_image = 2131559000;
			
			// aapt resource value: 0x7f0d0256
			public const int premium_buttons_one_year_info_txt = 2131558998;
			
			// aapt resource value: 0x7f0d0255
			public const int premium_buttons_one_year_name_txt = 2131558997;
			
			// aapt resource value: 0x7f0d0257
			public const int premium_buttons_one_year_price_txt = 2131558999;
			
			// aapt resource value: 0x7f0d0267
			public const int premium_buttons_sale_bg = 2131559015;
			
			// aapt resource value: 0x7f0d0268
			public const int premium_buttons_sale_text = 2131559016;
			
			// aapt resource value: 0x7f0d025d
			public const int premium_buttons_unlimited = 2131559005;
			
			// aapt resource value: 0x7f0d0261
			public const int premium_buttons_unlimited_image = 2131559009;
			
			// aapt resource value: 0x7f0d025f
			public const int premium_buttons_unlimited_info_txt = 2131559007;
			
			// aapt resource value: 0x7f0d025e
			public const int premium_buttons_unlimited_name_txt = 2131559006;
			
			// aapt resource value: 0x7f0d0260
			public const int premium_buttons_unlimited_price_txt = 2131559008;
			
			// aapt resource value: 0x7f0d0266
			public const int premium_buttons_unlimited_tag = 2131559014;
			
			// aapt resource value: 0x7f0d0248
			public const int premium_close_btn = 2131558984;
			
			// aapt resource value: 0x7f0d0251
			public const int premium_free_text = 2131558993;
			
			// aapt resource value: 0x7f0d04a2
			public const int premium_new_btn_one_month = 2131559586;
			
			// aapt resource value: 0x7f0d04a3
			public const int premium_new_btn_one_year = 2131559587;
			
			// aapt resource value: 0x7f0d04a4
			public const int premium_new_btn_unlimited = 2131559588;
			
			// aapt resource value: 0x7f0d04a5
			public const int premium_new_info_one_month = 2131559589;
			
			// aapt resource value: 0x7f0d04a6
			public const int premium_new_info_one_year = 2131559590;
			
			// aapt resource value: 0x7f0d04a7
			public const int premium_new_info_unlimited = 2131559591;
			
			// aapt resource value: 0x7f0d04a8
			public const int premium_new_load_progressbar_one_month_title = 2131559592;
			
			// aapt resource value: 0x7f0d04a9
			public const int premium_new_load_progressbar_one_year_title = 2131559593;
			
			// aapt resource value: 0x7f0d04aa
			public const int premium_new_load_progressbar_unlimited_title = 2131559594;
			
			// aapt resource value: 0x7f0d04ab
			public const int premium_new_tag_one_month = 2131559595;
			
			// aapt resource value: 0x7f0d04ac
			public const int premium_new_tag_unlimited = 2131559596;
			
			// aapt resource value: 0x7f0d026a
			public const int premium_pitch_page_image = 2131559018;
			
			// aapt resource value: 0x7f0d0269
			public const int premium_pitch_page_layout = 2131559017;
			
			// aapt resource value: 0x7f0d026c
			public const int premium_pitch_page_text = 2131559020;
			
			// aapt resource value: 0x7f0d026b
			public const int premium_pitch_sale_badge = 2131559019;
			
			// aapt resource value: 0x7f0d024e
			public const int premium_profile_forbidden_image = 2131558990;
			
			// aapt resource value: 0x7f0d024d
			public const int premium_profile_forbidden_layout = 2131558989;
			
			// aapt resource value: 0x7f0d024f
			public const int premium_profile_forbidden_text = 2131558991;
			
			// aapt resource value: 0x7f0d024b
			public const int premium_scroll_btn_left = 2131558987;
			
			// aapt resource value: 0x7f0d024c
			public const int premium_scrolll_btn_right = 2131558988;
			
			// aapt resource value: 0x7f0d0252
			public const int premium_snippet_indicator = 2131558994;
			
			// aapt resource value: 0x7f0d0246
			public const int premium_toolbar = 2131558982;
			
			// aapt resource value: 0x7f0d0247
			public const int premium_toolbar_title = 2131558983;
			
			// aapt resource value: 0x7f0d04ad
			public const int premium_unlimited_btn = 2131559597;
			
			// aapt resource value: 0x7f0d024a
			public const int premium_view_pager = 2131558986;
			
			// aapt resource value: 0x7f0d0249
			public const int premium_view_pager_layout = 2131558985;
			
			// aapt resource value: 0x7f0d0272
			public const int profile_changeData_lbl = 2131559026;
			
			// aapt resource value: 0x7f0d0275
			public const int profile_change_btn = 2131559029;
			
			// aapt resource value: 0x7f0d0273
			public const int profile_email_edittext = 2131559027;
			
			// aapt resource value: 0x7f0d026d
			public const int profile_email_lbl = 2131559021;
			
			// aapt resource value: 0x7f0d0270
			public const int profile_expire_lbl = 2131559024;
			
			// aapt resource value: 0x7f0d026e
			public const int profile_logout_btn = 2131559022;
			
			// aapt resource value: 0x7f0d0274
			public const int profile_pass_edittext = 2131559028;
			
			// aapt resource value: 0x7f0d0271
			public const int profile_prolongate_button = 2131559025;
			
			// aapt resource value: 0x7f0d026f
			public const int profile_subscription_lbl = 2131559023;
			
			// aapt resource value: 0x7f0d0190
			public const int progressBar = 2131558800;
			
			// aapt resource value: 0x7f0d0007
			public const int progress_circular = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int progress_horizontal = 2131558408;
			
			// aapt resource value: 0x7f0d04ae
			public const int r_pass = 2131559598;
			
			// aapt resource value: 0x7f0d0059
			public const int radio = 2131558489;
			
			// aapt resource value: 0x7f0d013b
			public const int rate_us_star1 = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int rate_us_star2 = 2131558716;
			
			// aapt resource value: 0x7f0d013d
			public const int rate_us_star3 = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int rate_us_star4 = 2131558718;
			
			// aapt resource value: 0x7f0d013f
			public const int rate_us_star5 = 2131558719;
			
			// aapt resource value: 0x7f0d04af
			public const int recurrencyPicker = 2131559599;
			
			// aapt resource value: 0x7f0d0168
			public const int recurrency_due_date = 2131558760;
			
			// aapt resource value: 0x7f0d0169
			public const int recurrency_due_date_header_text = 2131558761;
			
			// aapt resource value: 0x7f0d016a
			public const int recurrency_due_date_value_text = 2131558762;
			
			// aapt resource value: 0x7f0d0165
			public const int recurrency_periodicity = 2131558757;
			
			// aapt resource value: 0x7f0d0166
			public const int recurrency_periodicity_header_text = 2131558758;
			
			// aapt resource value: 0x7f0d0167
			public const int recurrency_periodicity_value_text = 2131558759;
			
			// aapt resource value: 0x7f0d016b
			public const int recurrency_stop_btn = 2131558763;
			
			// aapt resource value: 0x7f0d04b0
			public const int recurringBtn = 2131559600;
			
			// aapt resource value: 0x7f0d00a6
			public const int recurringHeaderText = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int recurringListView = 2131558567;
			
			// aapt resource value: 0x7f0d04b1
			public const int recurringTypes = 2131559601;
			
			// aapt resource value: 0x7f0d0161
			public const int recyclerView = 2131558753;
			
			// aapt resource value: 0x7f0d0107
			public const int relativeHeader = 2131558663;
			
			// aapt resource value: 0x7f0d04b2
			public const int removeBtn = 2131559602;
			
			// aapt resource value: 0x7f0d04b3
			public const int repeatHelpBannerText = 2131559603;
			
			// aapt resource value: 0x7f0d04b4
			public const int resultBtn = 2131559604;
			
			// aapt resource value: 0x7f0d0021
			public const int right = 2131558433;
			
			// aapt resource value: 0x7f0d04b5
			public const int rightBtn = 2131559605;
			
			// aapt resource value: 0x7f0d04b6
			public const int saleBtn = 2131559606;
			
			// aapt resource value: 0x7f0d0035
			public const int screen = 2131558453;
			
			// aapt resource value: 0x7f0d04b7
			public const int scrimInsetsFrameLayout = 2131559607;
			
			// aapt resource value: 0x7f0d0017
			public const int scroll = 2131558423;
			
			// aapt resource value: 0x7f0d010e
			public const int scrollHistoryViewHolder = 2131558670;
			
			// aapt resource value: 0x7f0d0051
			public const int scrollView = 2131558481;
			
			// aapt resource value: 0x7f0d002b
			public const int scrollable = 2131558443;
			
			// aapt resource value: 0x7f0d0063
			public const int search_badge = 2131558499;
			
			// aapt resource value: 0x7f0d0062
			public const int search_bar = 2131558498;
			
			// aapt resource value: 0x7f0d0064
			public const int search_button = 2131558500;
			
			// aapt resource value: 0x7f0d0069
			public const int search_close_btn = 2131558505;
			
			// aapt resource value: 0x7f0d0065
			public const int search_edit_frame = 2131558501;
			
			// aapt resource value: 0x7f0d006b
			public const int search_go_btn = 2131558507;
			
			// aapt resource value: 0x7f0d0066
			public const int search_mag_icon = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int search_plate = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int search_src_text = 2131558504;
			
			// aapt resource value: 0x7f0d006c
			public const int search_voice_btn = 2131558508;
			
			// aapt resource value: 0x7f0d04b8
			public const int selectIconBackgroundImage = 2131559608;
			
			// aapt resource value: 0x7f0d04b9
			public const int selectIconBtn = 2131559609;
			
			// aapt resource value: 0x7f0d04ba
			public const int select_category_panel = 2131559610;
			
			// aapt resource value: 0x7f0d006d
			public const int select_dialog_listview = 2131558509;
			
			// aapt resource value: 0x7f0d0177
			public const int select_icon_content = 2131558775;
			
			// aapt resource value: 0x7f0d0178
			public const int select_icon_img = 2131558776;
			
			// aapt resource value: 0x7f0d0282
			public const int select_sms_list_view = 2131559042;
			
			// aapt resource value: 0x7f0d0283
			public const int select_sms_row_address = 2131559043;
			
			// aapt resource value: 0x7f0d0285
			public const int select_sms_row_date = 2131559045;
			
			// aapt resource value: 0x7f0d0286
			public const int select_sms_row_group_separator = 2131559046;
			
			// aapt resource value: 0x7f0d0284
			public const int select_sms_row_message = 2131559044;
			
			// aapt resource value: 0x7f0d0287
			public const int selectable_coin_name = 2131559047;
			
			// aapt resource value: 0x7f0d0288
			public const int selectable_coin_view = 2131559048;
			
			// aapt resource value: 0x7f0d04bb
			public const int selectedHeaderText = 2131559611;
			
			// aapt resource value: 0x7f0d04bc
			public const int separator = 2131559612;
			
			// aapt resource value: 0x7f0d0183
			public const int separator1 = 2131558787;
			
			// aapt resource value: 0x7f0d0184
			public const int separator2 = 2131558788;
			
			// aapt resource value: 0x7f0d0188
			public const int separator3 = 2131558792;
			
			// aapt resource value: 0x7f0d04bd
			public const int settingsItemText = 2131559613;
			
			// aapt resource value: 0x7f0d0292
			public const int settings_budget_subheader_text_view = 2131559058;
			
			// aapt resource value: 0x7f0d0162
			public const int settings_header_text = 2131558754;
			
			// aapt resource value: 0x7f0d029c
			public const int settings_helpers_subheader_text_view = 2131559068;
			
			// aapt resource value: 0x7f0d028a
			public const int settings_main_subheader_text_view = 2131559050;
			
			// aapt resource value: 0x7f0d0295
			public const int settings_personalization_subheader_text_view = 2131559061;
			
			// aapt resource value: 0x7f0d0291
			public const int settings_row_about = 2131559057;
			
			// aapt resource value: 0x7f0d029b
			public const int settings_row_advertisement = 2131559067;
			
			// aapt resource value: 0x7f0d0297
			public const int settings_row_budget = 2131559063;
			
			// aapt resource value: 0x7f0d0293
			public const int settings_row_budget_period = 2131559059;
			
			// aapt resource value: 0x7f0d0294
			public const int settings_row_budget_start_date = 2131559060;
			
			// aapt resource value: 0x7f0d029f
			public const int settings_row_checkable_layout = 2131559071;
			
			// aapt resource value: 0x7f0d0298
			public const int settings_row_colored_expenses = 2131559064;
			
			// aapt resource value: 0x7f0d028b
			public const int settings_row_currency = 2131559051;
			
			// aapt resource value: 0x7f0d029a
			public const int settings_row_daily_reports = 2131559066;
			
			// aapt resource value: 0x7f0d029e
			public const int settings_row_developer = 2131559070;
			
			// aapt resource value: 0x7f0d0290
			public const int settings_row_export = 2131559056;
			
			// aapt resource value: 0x7f0d02a0
			public const int settings_row_icon = 2131559072;
			
			// aapt resource value: 0x7f0d028c
			public const int settings_row_language = 2131559052;
			
			// aapt resource value: 0x7f0d0164
			public const int settings_row_lock_icon = 2131558756;
			
			// aapt resource value: 0x7f0d028d
			public const int settings_row_notifications = 2131559053;
			
			// aapt resource value: 0x7f0d028e
			public const int settings_row_passcode = 2131559054;
			
			// aapt resource value: 0x7f0d028f
			public const int settings_row_passcode_delay = 2131559055;
			
			// aapt resource value: 0x7f0d029d
			public const int settings_row_recalculation = 2131559069;
			
			// aapt resource value: 0x7f0d02a2
			public const int settings_row_separator = 2131559074;
			
			// aapt resource value: 0x7f0d0296
			public const int settings_row_sms = 2131559062;
			
			// aapt resource value: 0x7f0d0299
			public const int settings_row_sound = 2131559065;
			
			// aapt resource value: 0x7f0d0289
			public const int settings_scroll_view = 2131559049;
			
			// aapt resource value: 0x7f0d02a1
			public const int settings_switch = 2131559073;
			
			// aapt resource value: 0x7f0d02a3
			public const int settings_value_row = 2131559075;
			
			// aapt resource value: 0x7f0d0163
			public const int settings_value_text = 2131558755;
			
			// aapt resource value: 0x7f0d04be
			public const int sevenBtn = 2131559614;
			
			// aapt resource value: 0x7f0d0195
			public const int shadow_view = 2131558805;
			
			// aapt resource value: 0x7f0d0058
			public const int shortcut = 2131558488;
			
			// aapt resource value: 0x7f0d0030
			public const int showCustom = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int showHome = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int showTitle = 2131558450;
			
			// aapt resource value: 0x7f0d04bf
			public const int signupTxt = 2131559615;
			
			// aapt resource value: 0x7f0d04c0
			public const int signup_bar = 2131559616;
			
			// aapt resource value: 0x7f0d0280
			public const int signup_bottom_txt = 2131559040;
			
			// aapt resource value: 0x7f0d027c
			public const int signup_email_edittext = 2131559036;
			
			// aapt resource value: 0x7f0d027f
			public const int signup_next_btn = 2131559039;
			
			// aapt resource value: 0x7f0d027d
			public const int signup_pass_edittext = 2131559037;
			
			// aapt resource value: 0x7f0d027e
			public const int signup_pass_retry_edittext = 2131559038;
			
			// aapt resource value: 0x7f0d0281
			public const int signup_register_btn = 2131559041;
			
			// aapt resource value: 0x7f0d02ef
			public const int single_month_fragment_layout = 2131559151;
			
			// aapt resource value: 0x7f0d04c1
			public const int sixBtn = 2131559617;
			
			// aapt resource value: 0x7f0d04c2
			public const int skipBtn = 2131559618;
			
			// aapt resource value: 0x7f0d02a8
			public const int sms_bank_delete_btn = 2131559080;
			
			// aapt resource value: 0x7f0d02a5
			public const int sms_bank_header = 2131559077;
			
			// aapt resource value: 0x7f0d02a4
			public const int sms_bank_row = 2131559076;
			
			// aapt resource value: 0x7f0d02a7
			public const int sms_bank_value = 2131559079;
			
			// aapt resource value: 0x7f0d02a6
			public const int sms_bank_value_layout = 2131559078;
			
			// aapt resource value: 0x7f0d02aa
			public const int sms_card_header = 2131559082;
			
			// aapt resource value: 0x7f0d02a9
			public const int sms_card_row = 2131559081;
			
			// aapt resource value: 0x7f0d02ab
			public const int sms_card_value = 2131559083;
			
			// aapt resource value: 0x7f0d02ae
			public const int sms_coin_delete_btn = 2131559086;
			
			// aapt resource value: 0x7f0d02ac
			public const int sms_coin_source_name = 2131559084;
			
			// aapt resource value: 0x7f0d02ad
			public const int sms_coin_view = 2131559085;
			
			// aapt resource value: 0x7f0d04c3
			public const int sms_listview = 2131559619;
			
			// aapt resource value: 0x7f0d0041
			public const int sms_settings_activity_tutorial_text = 2131558465;
			
			// aapt resource value: 0x7f0d04c4
			public const int sms_settings_add_smsbank = 2131559620;
			
			// aapt resource value: 0x7f0d02b5
			public const int sms_settings_card_account_header = 2131559093;
			
			// aapt resource value: 0x7f0d02b3
			public const int sms_settings_card_account_img = 2131559091;
			
			// aapt resource value: 0x7f0d02b2
			public const int sms_settings_card_account_row = 2131559090;
			
			// aapt resource value: 0x7f0d02b4
			public const int sms_settings_card_account_text_ll = 2131559092;
			
			// aapt resource value: 0x7f0d02b6
			public const int sms_settings_card_account_value = 2131559094;
			
			// aapt resource value: 0x7f0d02ba
			public const int sms_settings_card_bank_header = 2131559098;
			
			// aapt resource value: 0x7f0d02b8
			public const int sms_settings_card_bank_img = 2131559096;
			
			// aapt resource value: 0x7f0d02b7
			public const int sms_settings_card_bank_row = 2131559095;
			
			// aapt resource value: 0x7f0d02b9
			public const int sms_settings_card_bank_text_ll = 2131559097;
			
			// aapt resource value: 0x7f0d02bb
			public const int sms_settings_card_bank_value = 2131559099;
			
			// aapt resource value: 0x7f0d02c1
			public const int sms_settings_card_delete_btn = 2131559105;
			
			// aapt resource value: 0x7f0d02bf
			public const int sms_settings_card_number_header = 2131559103;
			
			// aapt resource value: 0x7f0d02bd
			public const int sms_settings_card_number_img = 2131559101;
			
			// aapt resource value: 0x7f0d02bc
			public const int sms_settings_card_number_row = 2131559100;
			
			// aapt resource value: 0x7f0d02be
			public const int sms_settings_card_number_text_ll = 2131559102;
			
			// aapt resource value: 0x7f0d02c0
			public const int sms_settings_card_number_value = 2131559104;
			
			// aapt resource value: 0x7f0d02c2
			public const int sms_settings_edit_fragment_container = 2131559106;
			
			// aapt resource value: 0x7f0d02b1
			public const int sms_settings_fab = 2131559089;
			
			// aapt resource value: 0x7f0d02af
			public const int sms_settings_recycler_view = 2131559087;
			
			// aapt resource value: 0x7f0d02b0
			public const int sms_settings_tutorial_card = 2131559088;
			
			// aapt resource value: 0x7f0d02c5
			public const int sms_settings_wizard_account_select_panel = 2131559109;
			
			// aapt resource value: 0x7f0d04c5
			public const int sms_settings_wizard_saved_list = 2131559621;
			
			// aapt resource value: 0x7f0d02c6
			public const int sms_settings_wizard_select_sms_list_view = 2131559110;
			
			// aapt resource value: 0x7f0d02c8
			public const int sms_settings_wizard_sms_item_card_view = 2131559112;
			
			// aapt resource value: 0x7f0d02ca
			public const int sms_settings_wizard_sms_item_date_text = 2131559114;
			
			// aapt resource value: 0x7f0d02c9
			public const int sms_settings_wizard_sms_item_message_text = 2131559113;
			
			// aapt resource value: 0x7f0d02c4
			public const int sms_settings_wizard_snippet_indicator = 2131559108;
			
			// aapt resource value: 0x7f0d02c3
			public const int sms_settings_wizard_view_pager = 2131559107;
			
			// aapt resource value: 0x7f0d031c
			public const int sms_wizard_action_done = 2131559196;
			
			// aapt resource value: 0x7f0d031b
			public const int sms_wizard_action_help = 2131559195;
			
			// aapt resource value: 0x7f0d031d
			public const int sms_wizard_number_action_edit = 2131559197;
			
			// aapt resource value: 0x7f0d02c7
			public const int sms_wizard_number_sms_listview = 2131559111;
			
			// aapt resource value: 0x7f0d012b
			public const int snackbar_action = 2131558699;
			
			// aapt resource value: 0x7f0d012a
			public const int snackbar_text = 2131558698;
			
			// aapt resource value: 0x7f0d02d0
			public const int snippet_content_layout = 2131559120;
			
			// aapt resource value: 0x7f0d02cf
			public const int snippet_image = 2131559119;
			
			// aapt resource value: 0x7f0d02ce
			public const int snippet_image_layout = 2131559118;
			
			// aapt resource value: 0x7f0d02cc
			public const int snippet_indicator = 2131559116;
			
			// aapt resource value: 0x7f0d02cd
			public const int snippet_skip_btn = 2131559117;
			
			// aapt resource value: 0x7f0d02d2
			public const int snippet_text = 2131559122;
			
			// aapt resource value: 0x7f0d02d1
			public const int snippet_title = 2131559121;
			
			// aapt resource value: 0x7f0d02cb
			public const int snippet_view_pager = 2131559115;
			
			// aapt resource value: 0x7f0d00b3
			public const int sourcePanel = 2131558579;
			
			// aapt resource value: 0x7f0d04c6
			public const int source_textview = 2131559622;
			
			// aapt resource value: 0x7f0d0009
			public const int split_action_bar = 2131558409;
			
			// aapt resource value: 0x7f0d0036
			public const int src_atop = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int src_in = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int src_over = 2131558456;
			
			// aapt resource value: 0x7f0d000c
			public const int standard = 2131558412;
			
			// aapt resource value: 0x7f0d0022
			public const int start = 2131558434;
			
			// aapt resource value: 0x7f0d04c7
			public const int start_period_clickable = 2131559623;
			
			// aapt resource value: 0x7f0d04c8
			public const int stat_button_exp = 2131559624;
			
			// aapt resource value: 0x7f0d04c9
			public const int stat_button_inc = 2131559625;
			
			// aapt resource value: 0x7f0d04ca
			public const int stat_cat_category = 2131559626;
			
			// aapt resource value: 0x7f0d04cb
			public const int stat_cat_navigate_next = 2131559627;
			
			// aapt resource value: 0x7f0d04cc
			public const int stat_cat_percent = 2131559628;
			
			// aapt resource value: 0x7f0d04cd
			public const int stat_color_amount = 2131559629;
			
			// aapt resource value: 0x7f0d04ce
			public const int statisticType = 2131559630;
			
			// aapt resource value: 0x7f0d04cf
			public const int statistic_card_category_tags_picker_dialog_button = 2131559631;
			
			// aapt resource value: 0x7f0d04d0
			public const int statistic_card_chart_type_button = 2131559632;
			
			// aapt resource value: 0x7f0d04d1
			public const int statistic_card_linear_chart = 2131559633;
			
			// aapt resource value: 0x7f0d04d2
			public const int statistic_card_percent_kind_of_calculation_picker_dialog_button = 2131559634;
			
			// aapt resource value: 0x7f0d04d3
			public const int statistic_card_period_picker_dialog_button = 2131559635;
			
			// aapt resource value: 0x7f0d04d4
			public const int statistic_card_type_button = 2131559636;
			
			// aapt resource value: 0x7f0d01ba
			public const int statistic_chart_type = 2131558842;
			
			// aapt resource value: 0x7f0d04d5
			public const int statistic_circle_indicator = 2131559637;
			
			// aapt resource value: 0x7f0d04d6
			public const int statistic_graph_view = 2131559638;
			
			// aapt resource value: 0x7f0d01bf
			public const int statistic_legend_view = 2131558847;
			
			// aapt resource value: 0x7f0d01bb
			public const int statistic_linear_chart_view = 2131558843;
			
			// aapt resource value: 0x7f0d01bc
			public const int statistic_picker_category_tags = 2131558844;
			
			// aapt resource value: 0x7f0d01bd
			public const int statistic_picker_percent = 2131558845;
			
			// aapt resource value: 0x7f0d01be
			public const int statistic_picker_period = 2131558846;
			
			// aapt resource value: 0x7f0d01b9
			public const int statistic_type_btn = 2131558841;
			
			// aapt resource value: 0x7f0d02e1
			public const int statistics_month_filter_done = 2131559137;
			
			// aapt resource value: 0x7f0d02e0
			public const int statistics_month_filter_listView = 2131559136;
			
			// aapt resource value: 0x7f0d04d7
			public const int statistics_reload_time = 2131559639;
			
			// aapt resource value: 0x7f0d04d8
			public const int stats_history_pager = 2131559640;
			
			// aapt resource value: 0x7f0d04d9
			public const int stats_history_tabs = 2131559641;
			
			// aapt resource value: 0x7f0d04da
			public const int stats_list = 2131559642;
			
			// aapt resource value: 0x7f0d04db
			public const int stats_toggle = 2131559643;
			
			// aapt resource value: 0x7f0d020a
			public const int status_bar_latest_event_content = 2131558922;
			
			// aapt resource value: 0x7f0d0150
			public const int stn_export_btn = 2131558736;
			
			// aapt resource value: 0x7f0d0196
			public const int stub_acount_panel = 2131558806;
			
			// aapt resource value: 0x7f0d008a
			public const int stub_debts_info = 2131558538;
			
			// aapt resource value: 0x7f0d00b4
			public const int stub_dest_panel = 2131558580;
			
			// aapt resource value: 0x7f0d00b2
			public const int stub_source_panel = 2131558578;
			
			// aapt resource value: 0x7f0d04dc
			public const int subheader = 2131559644;
			
			// aapt resource value: 0x7f0d006a
			public const int submit_area = 2131558506;
			
			// aapt resource value: 0x7f0d04dd
			public const int substractionBtn = 2131559645;
			
			// aapt resource value: 0x7f0d04de
			public const int syncBtnView = 2131559646;
			
			// aapt resource value: 0x7f0d04df
			public const int sync_indicator = 2131559647;
			
			// aapt resource value: 0x7f0d04e0
			public const int sync_layout = 2131559648;
			
			// aapt resource value: 0x7f0d002d
			public const int tabMode = 2131558445;
			
			// aapt resource value: 0x7f0d04e1
			public const int tagScrollView = 2131559649;
			
			// aapt resource value: 0x7f0d00b7
			public const int tags_scroll_view = 2131558583;
			
			// aapt resource value: 0x7f0d04e2
			public const int target_card_close_button = 2131559650;
			
			// aapt resource value: 0x7f0d02f7
			public const int testId = 2131559159;
			
			// aapt resource value: 0x7f0d0119
			public const int text = 2131558681;
			
			// aapt resource value: 0x7f0d0210
			public const int text2 = 2131558928;
			
			// aapt resource value: 0x7f0d00d6
			public const int textAmount = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int textAmountDown = 2131558615;
			
			// aapt resource value: 0x7f0d00de
			public const int textDate = 2131558622;
			
			// aapt resource value: 0x7f0d0103
			public const int textDateFor = 2131558659;
			
			// aapt resource value: 0x7f0d0105
			public const int textDateForDialog = 2131558661;
			
			// aapt resource value: 0x7f0d0104
			public const int textDateForLabel = 2131558660;
			
			// aapt resource value: 0x7f0d0100
			public const int textDateFrom = 2131558656;
			
			// aapt resource value: 0x7f0d0102
			public const int textDateFromDialog = 2131558658;
			
			// aapt resource value: 0x7f0d0101
			public const int textDateFromLabel = 2131558657;
			
			// aapt resource value: 0x7f0d00e6
			public const int textExpense = 2131558630;
			
			// aapt resource value: 0x7f0d00e5
			public const int textExpenseLabel = 2131558629;
			
			// aapt resource value: 0x7f0d00ec
			public const int textHeader = 2131558636;
			
			// aapt resource value: 0x7f0d00e3
			public const int textIncome = 2131558627;
			
			// aapt resource value: 0x7f0d00e2
			public const int textIncomeLabel = 2131558626;
			
			// aapt resource value: 0x7f0d00ff
			public const int textInfo = 2131558655;
			
			// aapt resource value: 0x7f0d00db
			public const int textLabel = 2131558619;
			
			// aapt resource value: 0x7f0d0114
			public const int textLegendLabel1 = 2131558676;
			
			// aapt resource value: 0x7f0d0117
			public const int textLegendLabel2 = 2131558679;
			
			// aapt resource value: 0x7f0d0080
			public const int textName = 2131558528;
			
			// aapt resource value: 0x7f0d00eb
			public const int textNoTransactons = 2131558635;
			
			// aapt resource value: 0x7f0d04e3
			public const int textSourceName = 2131559651;
			
			// aapt resource value: 0x7f0d0052
			public const int textSpacerNoButtons = 2131558482;
			
			// aapt resource value: 0x7f0d00e9
			public const int textTotal = 2131558633;
			
			// aapt resource value: 0x7f0d00e8
			public const int textTotalLabel = 2131558632;
			
			// aapt resource value: 0x7f0d00dc
			public const int textValue = 2131558620;
			
			// aapt resource value: 0x7f0d04e4
			public const int textViewCategoryNameBillItem = 2131559652;
			
			// aapt resource value: 0x7f0d04e5
			public const int textViewContent = 2131559653;
			
			// aapt resource value: 0x7f0d04e6
			public const int textViewDateBill = 2131559654;
			
			// aapt resource value: 0x7f0d04e7
			public const int textViewExpenseAmount = 2131559655;
			
			// aapt resource value: 0x7f0d04e8
			public const int textViewExpenseBill = 2131559656;
			
			// aapt resource value: 0x7f0d04e9
			public const int textViewHeader = 2131559657;
			
			// aapt resource value: 0x7f0d04ea
			public const int textViewIncomeAmountBill = 2131559658;
			
			// aapt resource value: 0x7f0d04eb
			public const int textViewIncomeBill = 2131559659;
			
			// aapt resource value: 0x7f0d04ec
			public const int textViewNoTransactionsBill = 2131559660;
			
			// aapt resource value: 0x7f0d04ed
			public const int textViewTitle = 2131559661;
			
			// aapt resource value: 0x7f0d04ee
			public const int textViewTotalAmountBill = 2131559662;
			
			// aapt resource value: 0x7f0d04ef
			public const int textViewValueBillItem = 2131559663;
			
			// aapt resource value: 0x7f0d04f0
			public const int textViewVersion = 2131559664;
			
			// aapt resource value: 0x7f0d04f1
			public const int textView_currency = 2131559665;
			
			// aapt resource value: 0x7f0d0108
			public const int textYear = 2131558664;
			
			// aapt resource value: 0x7f0d04f2
			public const int text_sync = 2131559666;
			
			// aapt resource value: 0x7f0d04f3
			public const int threeBtn = 2131559667;
			
			// aapt resource value: 0x7f0d020e
			public const int time = 2131558926;
			
			// aapt resource value: 0x7f0d004b
			public const int title = 2131558475;
			
			// aapt resource value: 0x7f0d04f4
			public const int titleTextView = 2131559668;
			
			// aapt resource value: 0x7f0d004e
			public const int title_template = 2131558478;
			
			// aapt resource value: 0x7f0d04f5
			public const int title_text = 2131559669;
			
			// aapt resource value: 0x7f0d00ae
			public const int todayBtn = 2131558574;
			
			// aapt resource value: 0x7f0d04f6
			public const int toggle = 2131559670;
			
			// aapt resource value: 0x7f0d00b9
			public const int toolBarLayout = 2131558585;
			
			// aapt resource value: 0x7f0d04f7
			public const int tool_bar = 2131559671;
			
			// aapt resource value: 0x7f0d006f
			public const int toolbar = 2131558511;
			
			// aapt resource value: 0x7f0d04f8
			public const int toolbarEditCategoryDoneBtn = 2131559672;
			
			// aapt resource value: 0x7f0d04f9
			public const int toolbarEditCategoryHomeBtn = 2131559673;
			
			// aapt resource value: 0x7f0d04fa
			public const int toolbarSmsTitleView = 2131559674;
			
			// aapt resource value: 0x7f0d04fb
			public const int toolbarTitle = 2131559675;
			
			// aapt resource value: 0x7f0d01f6
			public const int toolbar_edit_finished_btn = 2131558902;
			
			// aapt resource value: 0x7f0d01f5
			public const int toolbar_edit_ms_title = 2131558901;
			
			// aapt resource value: 0x7f0d0207
			public const int toolbar_indicator = 2131558919;
			
			// aapt resource value: 0x7f0d04fc
			public const int toolbar_layout = 2131559676;
			
			// aapt resource value: 0x7f0d01f7
			public const int toolbar_sms_later = 2131558903;
			
			// aapt resource value: 0x7f0d01f8
			public const int toolbar_sms_title = 2131558904;
			
			// aapt resource value: 0x7f0d02d5
			public const int toolbar_title = 2131559125;
			
			// aapt resource value: 0x7f0d0023
			public const int top = 2131558435;
			
			// aapt resource value: 0x7f0d004d
			public const int topPanel = 2131558477;
			
			// aapt resource value: 0x7f0d04fd
			public const int top_messages_button = 2131559677;
			
			// aapt resource value: 0x7f0d04fe
			public const int transaction_card_summary_amount = 2131559678;
			
			// aapt resource value: 0x7f0d04ff
			public const int transaction_card_summary_balance = 2131559679;
			
			// aapt resource value: 0x7f0d0500
			public const int transaction_card_summary_balance_title = 2131559680;
			
			// aapt resource value: 0x7f0d0501
			public const int transaction_card_summary_title = 2131559681;
			
			// aapt resource value: 0x7f0d02f3
			public const int transaction_list_guide_image = 2131559155;
			
			// aapt resource value: 0x7f0d02f2
			public const int transaction_list_guide_text = 2131559154;
			
			// aapt resource value: 0x7f0d02f9
			public const int transactions_list_amount = 2131559161;
			
			// aapt resource value: 0x7f0d02f8
			public const int transactions_list_category_name = 2131559160;
			
			// aapt resource value: 0x7f0d02f5
			public const int transactions_list_date_text_view = 2131559157;
			
			// aapt resource value: 0x7f0d02f1
			public const int transactions_list_guide_view = 2131559153;
			
			// aapt resource value: 0x7f0d02f6
			public const int transactions_list_item_layout = 2131559158;
			
			// aapt resource value: 0x7f0d02fb
			public const int transactions_list_note = 2131559163;
			
			// aapt resource value: 0x7f0d02f4
			public const int transactions_list_shadow = 2131559156;
			
			// aapt resource value: 0x7f0d02fa
			public const int transactions_list_subcategories = 2131559162;
			
			// aapt resource value: 0x7f0d02f0
			public const int transactions_list_view = 2131559152;
			
			// aapt resource value: 0x7f0d0502
			public const int tvTitle = 2131559682;
			
			// aapt resource value: 0x7f0d0503
			public const int tv_cateName = 2131559683;
			
			// aapt resource value: 0x7f0d0504
			public const int tv_coin_text = 2131559684;
			
			// aapt resource value: 0x7f0d0505
			public const int twoBtn = 2131559685;
			
			// aapt resource value: 0x7f0d0506
			public const int txtDebtCreditor = 2131559686;
			
			// aapt resource value: 0x7f0d0507
			public const int txtDebtPayDate = 2131559687;
			
			// aapt resource value: 0x7f0d0508
			public const int txtDestinationCategory = 2131559688;
			
			// aapt resource value: 0x7f0d0509
			public const int txtSourceCategory = 2131559689;
			
			// aapt resource value: 0x7f0d050a
			public const int txt_dialog_content = 2131559690;
			
			// aapt resource value: 0x7f0d050b
			public const int txt_dialog_title = 2131559691;
			
			// aapt resource value: 0x7f0d050c
			public const int txt_pitch_badge = 2131559692;
			
			// aapt resource value: 0x7f0d050d
			public const int txt_pitch_text = 2131559693;
			
			// aapt resource value: 0x7f0d000a
			public const int up = 2131558410;
			
			// aapt resource value: 0x7f0d0033
			public const int useLogo = 2131558451;
			
			// aapt resource value: 0x7f0d050e
			public const int viewPager = 2131559694;
			
			// aapt resource value: 0x7f0d0001
			public const int view_offset_helper = 2131558401;
			
			// aapt resource value: 0x7f0d050f
			public const int view_selectable_coin = 2131559695;
			
			// aapt resource value: 0x7f0d0510
			public const int viewstub_debts_header = 2131559696;
			
			// aapt resource value: 0x7f0d02fc
			public const int vk_login_dlg_progress = 2131559164;
			
			// aapt resource value: 0x7f0d02fd
			public const int vk_login_dlg_webview = 2131559165;
			
			// aapt resource value: 0x7f0d0511
			public const int vk_progressbar = 2131559697;
			
			// aapt resource value: 0x7f0d0512
			public const int vk_webView = 2131559698;
			
			// aapt resource value: 0x7f0d02fe
			public const int wdiget_amount_text = 2131559166;
			
			// aapt resource value: 0x7f0d0513
			public const int webHelp = 2131559699;
			
			// aapt resource value: 0x7f0d000d
			public const int wide = 2131558413;
			
			// aapt resource value: 0x7f0d0514
			public const int widgetLoginLayout = 2131559700;
			
			// aapt resource value: 0x7f0d0515
			public const int widgetNotLoginLayout = 2131559701;
			
			// aapt resource value: 0x7f0d030e
			public const int widget_balance_header = 2131559182;
			
			// aapt resource value: 0x7f0d030f
			public const int widget_balance_value = 2131559183;
			
			// aapt resource value: 0x7f0d0306
			public const int widget_calcBtn0 = 2131559174;
			
			// aapt resource value: 0x7f0d02ff
			public const int widget_calcBtn1 = 2131559167;
			
			// aapt resource value: 0x7f0d0303
			public const int widget_calcBtn2 = 2131559171;
			
			// aapt resource value: 0x7f0d0307
			public const int widget_calcBtn3 = 2131559175;
			
			// aapt resource value: 0x7f0d0300
			public const int widget_calcBtn4 = 2131559168;
			
			// aapt resource value: 0x7f0d0304
			public const int widget_calcBtn5 = 2131559172;
			
			// aapt resource value: 0x7f0d0308
			public const int widget_calcBtn6 = 2131559176;
			
			// aapt resource value: 0x7f0d0301
			public const int widget_calcBtn7 = 2131559169;
			
			// aapt resource value: 0x7f0d0305
			public const int widget_calcBtn8 = 2131559173;
			
			// aapt resource value: 0x7f0d0309
			public const int widget_calcBtn9 = 2131559177;
			
			// aapt resource value: 0x7f0d030a
			public const int widget_calcBtnBackSpace = 2131559178;
			
			// aapt resource value: 0x7f0d0302
			public const int widget_calcBtnComma = 2131559170;
			
			// aapt resource value: 0x7f0d030b
			public const int widget_done_btn = 2131559179;
			
			// aapt resource value: 0x7f0d0310
			public const int widget_expense_header = 2131559184;
			
			// aapt resource value: 0x7f0d0311
			public const int widget_expense_value = 2131559185;
			
			// aapt resource value: 0x7f0d030c
			public const int widget_main_layout = 2131559180;
			
			// aapt resource value: 0x7f0d030d
			public const int widget_open_btn = 2131559181;
			
			// aapt resource value: 0x7f0d0312
			public const int widget_planned_header = 2131559186;
			
			// aapt resource value: 0x7f0d0313
			public const int widget_planned_value = 2131559187;
			
			// aapt resource value: 0x7f0d003f
			public const int withText = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int wrap_content = 2131558464;
			
			// aapt resource value: 0x7f0d0516
			public const int xToolbar = 2131559702;
			
			// aapt resource value: 0x7f0d00ad
			public const int yesterdayBtn = 2131558573;
			
			// aapt resource value: 0x7f0d0517
			public const int zeroBtn = 2131559703;
		}
	}
}
#pragma warning restore 1591
