#pragma warning disable 1591

namespace EvdeRen.Droid
{
	public partial class Resource
	{

		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int no = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int slide_in_right = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int slide_out_left = 2130968578;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Animator
		{
			
			// aapt resource value: 0x7f050000
			public const int scale_with_alpha = 2131034112;
			
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator()
			{
			}
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010000
			public const int actionBarSize = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int ic_expense_for_day = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int ic_help = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int ic_history = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int ic_profile = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int ic_rate_us = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int ic_settings = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int ic_sms_en = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int ic_sms_ru = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int ic_statistic = 2130771977;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f0c0000
			public const int BrightGreenish = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int BrightOrangey = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int BrightPinkish = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int BrightPurplish = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int ImperialPurple = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int WhiteBasic = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int accent = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int all_mystic = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int background_tundora = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int black = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int blue = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int bluecolor = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int bluelightcolor = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int brown_dark_and_bright = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int btn_red = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int caption_disabled = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int cherry_pink = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int cherry_pink_dark = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int ck_dark_green = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int ck_salmon = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int common_text_color = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int complete_recurring_transaction = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int dark_grey = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int day_gradient_end = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int dd_view_color_blue_washed_out = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int delete_material_red = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int divider_line_gray = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int divider_line_red = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int edit_text_hint_color = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int expense_main = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int gray = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int gray_transaction_def = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int green = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int grey = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int grey_2 = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int hallowen_gray_purple = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int hallowen_white_red = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int header_text_material_dark = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int income_main = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int lightGreen = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int lightRed = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int light_blue = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int light_green = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int light_orange = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int light_theme_background_color = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int maintextcolor = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int medium_gray = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int money_green = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int neutral_9B9B9B = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int new_drawer_bg = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int orange = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int orange_FF9900 = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int perano = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int pinkcolor = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int pinklightcolor = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int port_gore = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int port_gore_60 = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int port_gore_80 = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int purplecolor = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int purplelightcolor = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int red = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int regular_sale_pink = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int regular_sale_white = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int return_debt_material_green = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int tapa = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int text_passcode_header = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int text_primary_inverse = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int text_secondary_opposite = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int white = 2131492932;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Id
		{
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			
			// aapt resource value: 0x7f0a0003
			public const int abc_config_activityDefaultDur = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int abc_config_activityShortDur = 2131361796;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_max_action_buttons = 2131361794;
			
			// aapt resource value: 0x7f0a0005
			public const int cancel_button_image_alpha = 2131361797;
			
			// aapt resource value: 0x7f0a0001
			public const int design_snackbar_text_max_lines = 2131361793;
			
			// aapt resource value: 0x7f0a0000
			public const int google_play_services_version = 2131361792;
			
			// aapt resource value: 0x7f0a0006
			public const int status_bar_notification_info_maxnum = 2131361798;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int AAAtest = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_title_item = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_up_container = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_view_list_nav_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_item_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_menu_layout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_bar = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_mode_close_item_material = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_activity_chooser_view_list_item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_content_include = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_simple = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple_overlay_action_mode = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_toolbar = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_dropdown_item_icons_2line = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_view = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_select_dialog_material = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int about_activity = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int about_social_panel = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int AccountPanelShadow = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int AccountsFilterListItem = 2130903068;
			
			// aapt resource value: 0x7f0300c9
			public const int activity_about = 2130903241;
			
			// aapt resource value: 0x7f03001d
			public const int activity_developer = 2130903069;
			
			// aapt resource value: 0x7f0300ca
			public const int activity_month = 2130903242;
			
			// aapt resource value: 0x7f0300cb
			public const int activity_passcode = 2130903243;
			
			// aapt resource value: 0x7f0300cc
			public const int activity_pie_stat = 2130903244;
			
			// aapt resource value: 0x7f0300cd
			public const int activity_repeating = 2130903245;
			
			// aapt resource value: 0x7f0300ce
			public const int activity_stats_history_tab = 2130903246;
			
			// aapt resource value: 0x7f03001e
			public const int add_category_toolbar = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int add_new_item_view = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int add_transaction_activity = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int add_transaction_amount = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int add_transaction_calculator_view = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int add_transaction_checkbox = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int add_transaction_choose_recurring = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int add_transaction_cross_currency_amount = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int add_transaction_debts = 2130903078;
			
			// aapt resource value: 0x7f0300cf
			public const int add_transaction_debts_header = 2130903247;
			
			// aapt resource value: 0x7f030027
			public const int add_transaction_done_buttons = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int add_transaction_sms_activity = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int add_transaction_sms_done_buttons = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int add_transaction_tags = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int add_transaction_toolbar = 2130903083;
			
			// aapt resource value: 0x7f0300d0
			public const int AddNewMenu = 2130903248;
			
			// aapt resource value: 0x7f0300d1
			public const int AddTransactionLayout = 2130903249;
			
			// aapt resource value: 0x7f0300d2
			public const int BlankCardLayout = 2130903250;
			
			// aapt resource value: 0x7f0300d3
			public const int BlankLayout = 2130903251;
			
			// aapt resource value: 0x7f03002c
			public const int block_activity = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int block_activity_category_row = 2130903085;
			
			// aapt resource value: 0x7f0300d4
			public const int BlockCategoryActivity = 2130903252;
			
			// aapt resource value: 0x7f0300d5
			public const int BlockCategoryListViewItem = 2130903253;
			
			// aapt resource value: 0x7f03002e
			public const int btn_green = 2130903086;
			
			// aapt resource value: 0x7f0300d6
			public const int BudgetCategoryDialogLayout = 2130903254;
			
			// aapt resource value: 0x7f0300d7
			public const int calculator_controls = 2130903255;
			
			// aapt resource value: 0x7f03002f
			public const int calendar_date_picker_dialog = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int calendar_date_picker_done_button = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int calendar_date_picker_header_view = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int calendar_date_picker_selected_date = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int calendar_date_picker_view_animator = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int calendar_year_label_text_view = 2130903092;
			
			// aapt resource value: 0x7f0300d8
			public const int category_autocomplete_item = 2130903256;
			
			// aapt resource value: 0x7f030035
			public const int category_item_view = 2130903093;
			
			// aapt resource value: 0x7f0300d9
			public const int category_picker_coin_icon = 2130903257;
			
			// aapt resource value: 0x7f0300da
			public const int CategoryItemLayout = 2130903258;
			
			// aapt resource value: 0x7f030036
			public const int CategorySelector = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int CheckItemView = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int CheckView = 2130903096;
			
			// aapt resource value: 0x7f0300db
			public const int choose_recurring_layout = 2130903259;
			
			// aapt resource value: 0x7f030039
			public const int ColumnStatsFilterDialog = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int ColumnStatsFilterSubDialog = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int ColumnStatsView = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int custom_notification = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int daily_bill_activity = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int daily_bill_fragment_layout = 2130903102;
			
			// aapt resource value: 0x7f0300dc
			public const int daily_bill_list_item = 2130903260;
			
			// aapt resource value: 0x7f03003f
			public const int daily_bill_single_activity = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int daily_bill_transaction_list_item = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int design_layout_snackbar = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int design_layout_snackbar_include = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int design_layout_tab_icon = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int design_layout_tab_text = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int design_navigation_item = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int design_navigation_item_header = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int design_navigation_item_separator = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int design_navigation_item_subheader = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int design_navigation_menu = 2130903113;
			
			// aapt resource value: 0x7f0300dd
			public const int Developer = 2130903261;
			
			// aapt resource value: 0x7f03004a
			public const int developer_activity = 2130903114;
			
			// aapt resource value: 0x7f0300de
			public const int dialog_alert_horizontal = 2130903262;
			
			// aapt resource value: 0x7f03004b
			public const int dialog_alert_layout = 2130903115;
			
			// aapt resource value: 0x7f0300df
			public const int dialog_alert_vertical = 2130903263;
			
			// aapt resource value: 0x7f03004c
			public const int dialog_alert_vertical_layout = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int dialog_edit_text_layout = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int dialog_edit_text_layout_multiline = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int dialog_help_layout = 2130903119;
			
			// aapt resource value: 0x7f0300e0
			public const int dialog_list = 2130903264;
			
			// aapt resource value: 0x7f030050
			public const int dialog_list_item_currency = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int dialog_list_item_single_choice = 2130903121;
			
			// aapt resource value: 0x7f0300e1
			public const int dialog_list_item_single_select_currency = 2130903265;
			
			// aapt resource value: 0x7f030052
			public const int dialog_option_layout = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int dialog_rate_us_layout = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int dialog_recurrency_picker = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int dialog_repeating_day_checkbox = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int dialog_repeating_settings = 2130903126;
			
			// aapt resource value: 0x7f0300e2
			public const int DialogListSingleChoiceItem = 2130903266;
			
			// aapt resource value: 0x7f030057
			public const int drawer_header = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int drawer_list_item_view = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int drawer_sync_btn = 2130903129;
			
			// aapt resource value: 0x7f0300e3
			public const int DrawerHeader = 2130903267;
			
			// aapt resource value: 0x7f03005a
			public const int dump_activity = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int edit_category_activity = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int edit_category_choose_icon_activity = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int edit_category_dropdown_item = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int edit_category_row_value_view = 2130903134;
			
			// aapt resource value: 0x7f0300e4
			public const int edit_category_value_row = 2130903268;
			
			// aapt resource value: 0x7f03005f
			public const int edit_recurrency_activity = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int edit_tags_activity = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int edit_tags_list_item = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int edit_transaction_activity = 2130903138;
			
			// aapt resource value: 0x7f0300e5
			public const int EditAmountView = 2130903269;
			
			// aapt resource value: 0x7f0300e6
			public const int EditAmountView_CrossCurrency = 2130903270;
			
			// aapt resource value: 0x7f0300e7
			public const int EditTextDialog = 2130903271;
			
			// aapt resource value: 0x7f0300e8
			public const int EditTransactionActivity = 2130903272;
			
			// aapt resource value: 0x7f030063
			public const int et_category_icon_view = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int et_done_buttons = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int et_select_category_panel = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int et_select_icon_recycler_item = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int et_toolbar = 2130903143;
			
			// aapt resource value: 0x7f0300e9
			public const int EvdeRenWidget = 2130903273;
			
			// aapt resource value: 0x7f030068
			public const int export_activity = 2130903144;
			
			// aapt resource value: 0x7f0300ea
			public const int export_category_header = 2130903274;
			
			// aapt resource value: 0x7f030069
			public const int export_header = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int export_list_item = 2130903146;
			
			// aapt resource value: 0x7f0300eb
			public const int export_settings = 2130903275;
			
			// aapt resource value: 0x7f03006b
			public const int facebook_service_activity = 2130903147;
			
			// aapt resource value: 0x7f0300ec
			public const int fb_login = 2130903276;
			
			// aapt resource value: 0x7f0300ed
			public const int Feed = 2130903277;
			
			// aapt resource value: 0x7f03006c
			public const int feed_activity = 2130903148;
			
			// aapt resource value: 0x7f0300ee
			public const int feed_add_cat_card = 2130903278;
			
			// aapt resource value: 0x7f03006d
			public const int feed_goal_card = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int feed_guide_delete = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int feed_header_card = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int feed_news_block = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int feed_news_block_card_ll = 2130903153;
			
			// aapt resource value: 0x7f0300ef
			public const int feed_news_card = 2130903279;
			
			// aapt resource value: 0x7f030072
			public const int feed_period_card = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int feed_period_card_row = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int feed_repeating_help_card = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int feed_snippet_goal = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int feed_statistic_card = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int feed_transaction_card = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int feed_transaction_card_summary = 2130903160;
			
			// aapt resource value: 0x7f0300f0
			public const int FeedHeaderCardLayout = 2130903280;
			
			// aapt resource value: 0x7f030079
			public const int finance_year_summary_activity = 2130903161;
			
			// aapt resource value: 0x7f0300f1
			public const int fragment_daily_bill = 2130903281;
			
			// aapt resource value: 0x7f0300f2
			public const int fragment_month = 2130903282;
			
			// aapt resource value: 0x7f0300f3
			public const int fragment_month_tab = 2130903283;
			
			// aapt resource value: 0x7f0300f4
			public const int fragment_statistic_expenses_tab = 2130903284;
			
			// aapt resource value: 0x7f0300f5
			public const int fragment_statistic_income_tab = 2130903285;
			
			// aapt resource value: 0x7f0300f6
			public const int fragment_statistic_tab = 2130903286;
			
			// aapt resource value: 0x7f0300f7
			public const int goal_management_card = 2130903287;
			
			// aapt resource value: 0x7f03007a
			public const int green_btn_layout = 2130903162;
			
			// aapt resource value: 0x7f0300f8
			public const int guide_bot_card = 2130903288;
			
			// aapt resource value: 0x7f0300f9
			public const int HeaderSyncImage = 2130903289;
			
			// aapt resource value: 0x7f03007b
			public const int help_activity = 2130903163;
			
			// aapt resource value: 0x7f0300fa
			public const int help_dialog = 2130903290;
			
			// aapt resource value: 0x7f03007c
			public const int history_expenses_fragment = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int history_general_fragment = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int history_incomes_fragment = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int history_listview_forecast_item = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int history_listview_item = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int IncomePanelShadow = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int IncomePanelTopShadow = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int launcher_activity = 2130903171;
			
			// aapt resource value: 0x7f0300fb
			public const int LauncherLayout = 2130903291;
			
			// aapt resource value: 0x7f0300fc
			public const int layout_daily_bill_single = 2130903292;
			
			// aapt resource value: 0x7f0300fd
			public const int layout_premium_buttons = 2130903293;
			
			// aapt resource value: 0x7f0300fe
			public const int layout_sms_settings = 2130903294;
			
			// aapt resource value: 0x7f0300ff
			public const int layout_sms_settings_list_item = 2130903295;
			
			// aapt resource value: 0x7f030100
			public const int layout_sms_settings_list_item_dummy = 2130903296;
			
			// aapt resource value: 0x7f030101
			public const int list_item_month = 2130903297;
			
			// aapt resource value: 0x7f030102
			public const int login = 2130903298;
			
			// aapt resource value: 0x7f030084
			public const int main_screen_activity = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int main_screen_drawer_view = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int main_screen_edit_mode_toolbar = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int main_screen_sms_toolbar = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int main_screen_toolbar_view = 2130903176;
			
			// aapt resource value: 0x7f030103
			public const int MainScreenActivity = 2130903299;
			
			// aapt resource value: 0x7f030104
			public const int MainScreenSaleLayout = 2130903300;
			
			// aapt resource value: 0x7f030105
			public const int MainScreenSmsToolBarLayout = 2130903301;
			
			// aapt resource value: 0x7f030106
			public const int MainScreenToolBar = 2130903302;
			
			// aapt resource value: 0x7f030107
			public const int MaterialAddTrans = 2130903303;
			
			// aapt resource value: 0x7f030108
			public const int net_forecast = 2130903304;
			
			// aapt resource value: 0x7f030109
			public const int news_block_layout = 2130903305;
			
			// aapt resource value: 0x7f030089
			public const int notification_media_action = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int notification_media_cancel_action = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int notification_template_big_media = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int notification_template_big_media_narrow = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int notification_template_lines = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int notification_template_media = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int notification_template_part_chronometer = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int notification_template_part_time = 2130903184;
			
			// aapt resource value: 0x7f030091
			public const int onboarding_amount_activity = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int onboarding_subscription_activity = 2130903186;
			
			// aapt resource value: 0x7f03010a
			public const int OnboardingAmounts = 2130903306;
			
			// aapt resource value: 0x7f03010b
			public const int OnboardingSubscriptionView = 2130903307;
			
			// aapt resource value: 0x7f030093
			public const int passcode_activity = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int passcode_numbers = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int pay_off_debt_activity = 2130903189;
			
			// aapt resource value: 0x7f03010c
			public const int PayOffDebtTransactionView = 2130903308;
			
			// aapt resource value: 0x7f03010d
			public const int periodcategorycard = 2130903309;
			
			// aapt resource value: 0x7f03010e
			public const int periodfeedcard = 2130903310;
			
			// aapt resource value: 0x7f030096
			public const int premium_activity = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int premium_activity_new = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int premium_buttons_view = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int premium_buttons_view_new = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int premium_buttons_view_new_halloween = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int premium_buttons_view_new_regular_sale = 2130903195;
			
			// aapt resource value: 0x7f03009c
			public const int premium_buttons_view_old = 2130903196;
			
			// aapt resource value: 0x7f03010f
			public const int premium_new_pitch_page = 2130903311;
			
			// aapt resource value: 0x7f030110
			public const int premium_new_pitch_page_halloween_sale = 2130903312;
			
			// aapt resource value: 0x7f030111
			public const int premium_new_pitch_page_sale = 2130903313;
			
			// aapt resource value: 0x7f03009d
			public const int premium_pitch_page = 2130903197;
			
			// aapt resource value: 0x7f030112
			public const int PremiumButtonsLayout = 2130903314;
			
			// aapt resource value: 0x7f030113
			public const int PremiumPitchScreen = 2130903315;
			
			// aapt resource value: 0x7f030114
			public const int Profile = 2130903316;
			
			// aapt resource value: 0x7f03009e
			public const int profile_activity = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int profile_login_activity = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int profile_registration_activity = 2130903200;
			
			// aapt resource value: 0x7f030115
			public const int rate_us_dialog = 2130903317;
			
			// aapt resource value: 0x7f030116
			public const int repeating_help_banner = 2130903318;
			
			// aapt resource value: 0x7f030117
			public const int select_category_panel_view = 2130903319;
			
			// aapt resource value: 0x7f0300a1
			public const int select_dialog_item_material = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int select_dialog_multichoice_material = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int select_dialog_singlechoice_material = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int select_sms_from_bank_activity = 2130903204;
			
			// aapt resource value: 0x7f0300a5
			public const int select_sms_inbox_row = 2130903205;
			
			// aapt resource value: 0x7f0300a6
			public const int selectable_coin_item_view = 2130903206;
			
			// aapt resource value: 0x7f030118
			public const int SelectableCoinItemLayout = 2130903320;
			
			// aapt resource value: 0x7f030119
			public const int SelectBankFromSms = 2130903321;
			
			// aapt resource value: 0x7f03011a
			public const int SelectIconScreen = 2130903322;
			
			// aapt resource value: 0x7f0300a7
			public const int settings_activity = 2130903207;
			
			// aapt resource value: 0x7f03011b
			public const int settings_item = 2130903323;
			
			// aapt resource value: 0x7f0300a8
			public const int settings_row_toggle_view = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int settings_row_value_view = 2130903209;
			
			// aapt resource value: 0x7f03011c
			public const int SettingsScreen = 2130903324;
			
			// aapt resource value: 0x7f03011d
			public const int SettingsToggleRow = 2130903325;
			
			// aapt resource value: 0x7f03011e
			public const int SettingsValueRow = 2130903326;
			
			// aapt resource value: 0x7f03011f
			public const int signup = 2130903327;
			
			// aapt resource value: 0x7f0300aa
			public const int sms_bank_setup = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int sms_coin_item_view = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int sms_settings_activity = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int sms_settings_card_dummy = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int sms_settings_card_view = 2130903214;
			
			// aapt resource value: 0x7f0300af
			public const int sms_settings_edit_activity = 2130903215;
			
			// aapt resource value: 0x7f0300b0
			public const int sms_settings_wizard = 2130903216;
			
			// aapt resource value: 0x7f0300b1
			public const int sms_settings_wizard_account_fragment = 2130903217;
			
			// aapt resource value: 0x7f0300b2
			public const int sms_settings_wizard_bank_fragment = 2130903218;
			
			// aapt resource value: 0x7f030120
			public const int sms_settings_wizard_number = 2130903328;
			
			// aapt resource value: 0x7f0300b3
			public const int sms_settings_wizard_number_fragment = 2130903219;
			
			// aapt resource value: 0x7f0300b4
			public const int sms_wizard_sms_item = 2130903220;
			
			// aapt resource value: 0x7f030121
			public const int SmsCoin = 2130903329;
			
			// aapt resource value: 0x7f030122
			public const int smscontactlist = 2130903330;
			
			// aapt resource value: 0x7f030123
			public const int SmsSettingsEditActivity = 2130903331;
			
			// aapt resource value: 0x7f030124
			public const int SmsSettingsWizardAccountFragment = 2130903332;
			
			// aapt resource value: 0x7f030125
			public const int SmsSettingsWizardActivity = 2130903333;
			
			// aapt resource value: 0x7f030126
			public const int SmsSettingsWizardBankFragment = 2130903334;
			
			// aapt resource value: 0x7f030127
			public const int SmsSettingsWizardMessagesFragmentListItem = 2130903335;
			
			// aapt resource value: 0x7f0300b5
			public const int snippet_activity = 2130903221;
			
			// aapt resource value: 0x7f0300b6
			public const int snippet_layout = 2130903222;
			
			// aapt resource value: 0x7f030128
			public const int snippet_view = 2130903336;
			
			// aapt resource value: 0x7f030129
			public const int snippetPage = 2130903337;
			
			// aapt resource value: 0x7f0300b7
			public const int standard_toolbar = 2130903223;
			
			// aapt resource value: 0x7f03012a
			public const int statistic_card = 2130903338;
			
			// aapt resource value: 0x7f03012b
			public const int statistic_filter = 2130903339;
			
			// aapt resource value: 0x7f0300b8
			public const int statistics_history_activity = 2130903224;
			
			// aapt resource value: 0x7f0300b9
			public const int statistics_month_activity = 2130903225;
			
			// aapt resource value: 0x7f0300ba
			public const int statistics_month_filter_activity = 2130903226;
			
			// aapt resource value: 0x7f0300bb
			public const int statistics_month_fragment = 2130903227;
			
			// aapt resource value: 0x7f0300bc
			public const int statistics_month_list_view_item = 2130903228;
			
			// aapt resource value: 0x7f0300bd
			public const int statistics_month_tab = 2130903229;
			
			// aapt resource value: 0x7f0300be
			public const int statistics_single_month_activity = 2130903230;
			
			// aapt resource value: 0x7f0300bf
			public const int support_simple_spinner_dropdown_item = 2130903231;
			
			// aapt resource value: 0x7f03012c
			public const int tag_checkbox = 2130903340;
			
			// aapt resource value: 0x7f03012d
			public const int tags_scroll_view = 2130903341;
			
			// aapt resource value: 0x7f03012e
			public const int tbl_AllCategory = 2130903342;
			
			// aapt resource value: 0x7f03012f
			public const int toolbar_custom_with_text_title = 2130903343;
			
			// aapt resource value: 0x7f030130
			public const int toolbar_edit_category = 2130903344;
			
			// aapt resource value: 0x7f030131
			public const int toolbar_main_screen_edit_mode_tool_bar_view = 2130903345;
			
			// aapt resource value: 0x7f030132
			public const int transaction_history_card = 2130903346;
			
			// aapt resource value: 0x7f030133
			public const int transaction_summary_layout = 2130903347;
			
			// aapt resource value: 0x7f0300c0
			public const int transactions_list_activity = 2130903232;
			
			// aapt resource value: 0x7f0300c1
			public const int transactions_list_activityNewRecycler = 2130903233;
			
			// aapt resource value: 0x7f0300c2
			public const int transactions_list_header_view = 2130903234;
			
			// aapt resource value: 0x7f0300c3
			public const int transactions_list_header_viewNewRecycler = 2130903235;
			
			// aapt resource value: 0x7f0300c4
			public const int transactions_list_item_view = 2130903236;
			
			// aapt resource value: 0x7f0300c5
			public const int transactions_list_item_viewNewRecycler = 2130903237;
			
			// aapt resource value: 0x7f030134
			public const int view_day_of_week = 2130903348;
			
			// aapt resource value: 0x7f030135
			public const int view_page_pitch = 2130903349;
			
			// aapt resource value: 0x7f030136
			public const int view_repeating_select_settings = 2130903350;
			
			// aapt resource value: 0x7f030137
			public const int vk_login = 2130903351;
			
			// aapt resource value: 0x7f0300c6
			public const int vk_login_dialog = 2130903238;
			
			// aapt resource value: 0x7f030138
			public const int WebHelpLayout = 2130903352;
			
			// aapt resource value: 0x7f0300c7
			public const int widget_add_transaction = 2130903239;
			
			// aapt resource value: 0x7f0300c8
			public const int widget_layout = 2130903240;
			
			// aapt resource value: 0x7f030139
			public const int windowTitleCategoryNames = 2130903353;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f110007
			public const int actionmode_done = 2131820551;
			
			// aapt resource value: 0x7f110000
			public const int edit_tags_menu = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int history_activity_menu = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int main_screen_actions = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int menu_main = 2131820547;
			
			// aapt resource value: 0x7f110008
			public const int menu_statistics = 2131820552;
			
			// aapt resource value: 0x7f110009
			public const int menu_stats = 2131820553;
			
			// aapt resource value: 0x7f110004
			public const int month_stat_menu = 2131820548;
			
			// aapt resource value: 0x7f110005
			public const int sms_wizard_menu = 2131820549;
			
			// aapt resource value: 0x7f110006
			public const int sms_wizard_number_menu = 2131820550;
			
			// aapt resource value: 0x7f11000a
			public const int wizard_manual = 2131820554;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Plurals
		{
			
			// aapt resource value: 0x7f100000
			public const int daily = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int endByCount = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int recurrence_end_count = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int recurrence_interval_daily = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int recurrence_interval_monthly = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int recurrence_interval_weekly = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int recurrence_interval_yearly = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int weekly = 2131755015;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f070000
			public const int coin_drop = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int gtm_analytics = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int transaction = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int transaction_save_sound = 2131165187;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f090074
			public const int BuildVersion = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int QualifierExpression = 2131296373;
			
			// aapt resource value: 0x7f090076
			public const int ResourceFolder = 2131296374;
			
			// aapt resource value: 0x7f090020
			public const int abc_action_bar_home_description = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int abc_action_bar_home_description_format = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int abc_action_bar_home_subtitle_description_format = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int abc_action_bar_up_description = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int abc_action_menu_overflow_description = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int abc_action_mode_done = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int abc_activity_chooser_view_see_all = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int abc_activitychooserview_choose_application = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int abc_search_hint = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int abc_searchview_description_clear = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int abc_searchview_description_query = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int abc_searchview_description_search = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int abc_searchview_description_submit = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int abc_searchview_description_voice = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int abc_shareactionprovider_share_with = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int abc_shareactionprovider_share_with_application = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int abc_toolbar_collapse_description = 2131296304;
			
			// aapt resource value: 0x7f090034
			public const int acessibility_recurrence_choose_end_date_description = 2131296308;
			
			// aapt resource value: 0x7f090032
			public const int app_name = 2131296306;
			
			// aapt resource value: 0x7f09001f
			public const int appbar_scrolling_view_behavior = 2131296287;
			
			// aapt resource value: 0x7f09001d
			public const int auth_google_play_services_client_facebook_display_name = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public const int auth_google_play_services_client_google_display_name = 2131296284;
			
			// aapt resource value: 0x7f090077
			public const int close_drawer = 2131296375;
			
			// aapt resource value: 0x7f090015
			public const int common_google_play_services_api_unavailable_text = 2131296277;
			
			// aapt resource value: 0x7f090007
			public const int common_google_play_services_enable_button = 2131296263;
			
			// aapt resource value: 0x7f090006
			public const int common_google_play_services_enable_text = 2131296262;
			
			// aapt resource value: 0x7f090005
			public const int common_google_play_services_enable_title = 2131296261;
			
			// aapt resource value: 0x7f090004
			public const int common_google_play_services_install_button = 2131296260;
			
			// aapt resource value: 0x7f090002
			public const int common_google_play_services_install_text_phone = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int common_google_play_services_install_text_tablet = 2131296259;
			
			// aapt resource value: 0x7f090001
			public const int common_google_play_services_install_title = 2131296257;
			
			// aapt resource value: 0x7f090010
			public const int common_google_play_services_invalid_account_text = 2131296272;
			
			// aapt resource value: 0x7f09000f
			public const int common_google_play_services_invalid_account_title = 2131296271;
			
			// aapt resource value: 0x7f09000e
			public const int common_google_play_services_network_error_text = 2131296270;
			
			// aapt resource value: 0x7f09000d
			public const int common_google_play_services_network_error_title = 2131296269;
			
			// aapt resource value: 0x7f090000
			public const int common_google_play_services_notification_ticker = 2131296256;
			
			// aapt resource value: 0x7f090019
			public const int common_google_play_services_restricted_profile_text = 2131296281;
			
			// aapt resource value: 0x7f090018
			public const int common_google_play_services_restricted_profile_title = 2131296280;
			
			// aapt resource value: 0x7f090017
			public const int common_google_play_services_sign_in_failed_text = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int common_google_play_services_sign_in_failed_title = 2131296278;
			
			// aapt resource value: 0x7f09001e
			public const int common_google_play_services_unknown_issue = 2131296286;
			
			// aapt resource value: 0x7f090012
			public const int common_google_play_services_unsupported_text = 2131296274;
			
			// aapt resource value: 0x7f090011
			public const int common_google_play_services_unsupported_title = 2131296273;
			
			// aapt resource value: 0x7f090013
			public const int common_google_play_services_update_button = 2131296275;
			
			// aapt resource value: 0x7f090009
			public const int common_google_play_services_update_text = 2131296265;
			
			// aapt resource value: 0x7f090008
			public const int common_google_play_services_update_title = 2131296264;
			
			// aapt resource value: 0x7f09000c
			public const int common_google_play_services_updating_text = 2131296268;
			
			// aapt resource value: 0x7f09000b
			public const int common_google_play_services_updating_title = 2131296267;
			
			// aapt resource value: 0x7f09000a
			public const int common_google_play_services_wear_update_text = 2131296266;
			
			// aapt resource value: 0x7f090014
			public const int common_open_on_phone = 2131296276;
			
			// aapt resource value: 0x7f09001a
			public const int common_signin_button_text = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int common_signin_button_text_long = 2131296283;
			
			// aapt resource value: 0x7f090035
			public const int day_c = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int day_of_week_label_typeface = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int day_picker_description = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int deleted_key = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int done_label = 2131296313;
			
			// aapt resource value: 0x7f090072
			public const int drawer_close = 2131296370;
			
			// aapt resource value: 0x7f090071
			public const int drawer_open = 2131296369;
			
			// aapt resource value: 0x7f09003a
			public const int endByDate = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int every_weekday = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int expiration_picker_seperator = 2131296316;
			
			// aapt resource value: 0x7f090070
			public const int hello = 2131296368;
			
			// aapt resource value: 0x7f09003d
			public const int hint_time_zone_search = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int hms_picker_hours_label = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int hms_picker_minutes_label = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int hms_picker_seconds_label = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int hour_picker_description = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int hours_label = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int hours_label_description = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int item_is_selected = 2131296324;
			
			// aapt resource value: 0x7f090033
			public const int library_name = 2131296307;
			
			// aapt resource value: 0x7f090045
			public const int max_error = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int min_error = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int min_max_error = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int minute_picker_description = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int minutes_label = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int minutes_label_description = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int month_c = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int monthly = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int no_results_found = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int number_delete = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int number_picker_minus_label = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int number_picker_plus_minus = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int number_picker_seperator = 2131296337;
			
			// aapt resource value: 0x7f090078
			public const int open_drawer = 2131296376;
			
			// aapt resource value: 0x7f090052
			public const int palestine_display_name = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int picker_cancel = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int picker_set = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int radial_numbers_typeface = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int recurrence_end_continously = 2131296342;
			
			// aapt resource value: 0x7f090057
			public const int recurrence_end_count_label = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int recurrence_end_date = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int recurrence_end_date_label = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int recurrence_month_pattern_by_day = 2131296346;
			
			// aapt resource value: 0x7f090073
			public const int resources_folder = 2131296371;
			
			// aapt resource value: 0x7f09005b
			public const int sans_serif = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int save_label = 2131296348;
			
			// aapt resource value: 0x7f090079
			public const int screenType = 2131296377;
			
			// aapt resource value: 0x7f09005d
			public const int searchview_description_clear = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int seconds_label = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int seconds_label_description = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int select_day = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int select_hours = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int select_minutes = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int select_year = 2131296355;
			
			// aapt resource value: 0x7f090031
			public const int status_bar_notification_info_overflow = 2131296305;
			
			// aapt resource value: 0x7f09006e
			public const int switch_off = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int switch_on = 2131296367;
			
			// aapt resource value: 0x7f090064
			public const int time_picker_00_label = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int time_picker_30_label = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int time_picker_ampm_label = 2131296358;
			
			// aapt resource value: 0x7f090067
			public const int time_picker_time_seperator = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int time_placeholder = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int time_separator = 2131296361;
			
			// aapt resource value: 0x7f09006a
			public const int timer_delete = 2131296362;
			
			// aapt resource value: 0x7f09006b
			public const int year_c = 2131296363;
			
			// aapt resource value: 0x7f09006c
			public const int year_picker_description = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int yearly_plain = 2131296365;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f0e0000
			public const int ChartViewValueLabelTextStyle = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int Custom_LauncherBackground = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int GreenThemeAddTrans = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int ThemeLight = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int value_text_appearance_white = 2131623940;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f060000
			public const int widget_info = 2131099648;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
