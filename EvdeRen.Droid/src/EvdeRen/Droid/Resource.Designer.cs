#pragma warning disable 1591

namespace EvdeRen.Droid
{
	
	
	public partial class Resource
	{
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f0b0112
			public const int CircledBorder = 2131427602;
			
			// aapt resource value: 0x7f0b0113
			public const int DrawerMaxWidth = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int FragmentLine = 2131427604;
			
			// aapt resource value: 0x7f0b0115
			public const int ListPopUp_LR_margin = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int PieCategoryTextBaseline = 2131427606;
			
			// aapt resource value: 0x7f0b0117
			public const int PieCategoryTextMargin = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int PieCategoryTextSize = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int _10dp = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int _20dp = 2131427610;
			
			// aapt resource value: 0x7f0b011b
			public const int _30dp = 2131427611;
			
			// aapt resource value: 0x7f0b011c
			public const int _7dp = 2131427612;
			
			// aapt resource value: 0x7f0b002b
			public const int abc_action_bar_content_inset_material = 2131427371;
			
			// aapt resource value: 0x7f0b0021
			public const int abc_action_bar_default_height_material = 2131427361;
			
			// aapt resource value: 0x7f0b002c
			public const int abc_action_bar_default_padding_end_material = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int abc_action_bar_default_padding_start_material = 2131427373;
			
			// aapt resource value: 0x7f0b002f
			public const int abc_action_bar_icon_vertical_padding_material = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int abc_action_bar_overflow_padding_end_material = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int abc_action_bar_overflow_padding_start_material = 2131427377;
			
			// aapt resource value: 0x7f0b0022
			public const int abc_action_bar_progress_bar_size = 2131427362;
			
			// aapt resource value: 0x7f0b0032
			public const int abc_action_bar_stacked_max_height = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int abc_action_bar_stacked_tab_max_width = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int abc_action_bar_subtitle_top_margin_material = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int abc_action_button_min_height_material = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int abc_action_button_min_width_material = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int abc_action_button_min_width_overflow_material = 2131427384;
			
			// aapt resource value: 0x7f0b0020
			public const int abc_alert_dialog_button_bar_height = 2131427360;
			
			// aapt resource value: 0x7f0b0039
			public const int abc_button_inset_horizontal_material = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int abc_button_inset_vertical_material = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int abc_button_padding_horizontal_material = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int abc_button_padding_vertical_material = 2131427388;
			
			// aapt resource value: 0x7f0b0025
			public const int abc_config_prefDialogWidth = 2131427365;
			
			// aapt resource value: 0x7f0b003d
			public const int abc_control_corner_material = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int abc_control_inset_material = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int abc_control_padding_material = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int abc_dialog_list_padding_vertical_material = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int abc_dialog_min_width_major = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int abc_dialog_min_width_minor = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int abc_dialog_padding_material = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int abc_dialog_padding_top_material = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int abc_disabled_alpha_material_dark = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int abc_disabled_alpha_material_light = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int abc_dropdownitem_icon_width = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int abc_dropdownitem_text_padding_left = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int abc_dropdownitem_text_padding_right = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int abc_edit_text_inset_bottom_material = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int abc_edit_text_inset_horizontal_material = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int abc_edit_text_inset_top_material = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int abc_floating_window_z = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int abc_list_item_padding_horizontal_material = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int abc_panel_menu_list_width = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int abc_search_view_preferred_width = 2131427408;
			
			// aapt resource value: 0x7f0b0026
			public const int abc_search_view_text_min_width = 2131427366;
			
			// aapt resource value: 0x7f0b002e
			public const int abc_switch_padding = 2131427374;
			
			// aapt resource value: 0x7f0b0051
			public const int abc_text_size_body_1_material = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int abc_text_size_body_2_material = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int abc_text_size_button_material = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int abc_text_size_caption_material = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int abc_text_size_display_1_material = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int abc_text_size_display_2_material = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int abc_text_size_display_3_material = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int abc_text_size_display_4_material = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int abc_text_size_headline_material = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int abc_text_size_large_material = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int abc_text_size_medium_material = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int abc_text_size_menu_material = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int abc_text_size_small_material = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int abc_text_size_subhead_material = 2131427422;
			
			// aapt resource value: 0x7f0b0023
			public const int abc_text_size_subtitle_material_toolbar = 2131427363;
			
			// aapt resource value: 0x7f0b005f
			public const int abc_text_size_title_material = 2131427423;
			
			// aapt resource value: 0x7f0b0024
			public const int abc_text_size_title_material_toolbar = 2131427364;
			
			/// <summary>
			///  Standard horizontal margin.
			///  aapt resource value: 0x7f0b0080
			/// </summary>
			public const int activity_horizontal_margin = 2131427456;
			
			/// <summary>
			///  Standard vertical margin.
			///  aapt resource value: 0x7f0b00b1
			/// </summary>
			public const int activity_vertical_margin = 2131427505;
			
			// aapt resource value: 0x7f0b00da
			public const int add_transaction_support_row_height = 2131427546;
			
			// aapt resource value: 0x7f0b0081
			public const int ampm_label_size = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int ampm_left_padding = 2131427458;
			
			// aapt resource value: 0x7f0b00bc
			public const int appbar_title_left_margin = 2131427516;
			
			// aapt resource value: 0x7f0b00a8
			public const int at_calc_height = 2131427496;
			
			// aapt resource value: 0x7f0b00a5
			public const int at_done_btn_height = 2131427493;
			
			// aapt resource value: 0x7f0b0083
			public const int body_font_padding = 2131427459;
			
			// aapt resource value: 0x7f0b00a6
			public const int btn_calc_height = 2131427494;
			
			// aapt resource value: 0x7f0b00d8
			public const int btn_calc_marginSide = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int btn_calc_marginTop = 2131427545;
			
			// aapt resource value: 0x7f0b00a9
			public const int btn_calc_math_operation = 2131427497;
			
			// aapt resource value: 0x7f0b00a7
			public const int btn_calc_text_size = 2131427495;
			
			// aapt resource value: 0x7f0b00d3
			public const int btn_flat_border_padding = 2131427539;
			
			// aapt resource value: 0x7f0b00ce
			public const int btn_flat_corner_radius = 2131427534;
			
			// aapt resource value: 0x7f0b00d2
			public const int btn_flat_margin = 2131427538;
			
			// aapt resource value: 0x7f0b00d0
			public const int btn_flat_min_height = 2131427536;
			
			// aapt resource value: 0x7f0b00cf
			public const int btn_flat_min_width = 2131427535;
			
			// aapt resource value: 0x7f0b00d1
			public const int btn_flat_padding = 2131427537;
			
			// aapt resource value: 0x7f0b011d
			public const int card_feed_margin = 2131427613;
			
			// aapt resource value: 0x7f0b011e
			public const int card_view_vertical_margin = 2131427614;
			
			// aapt resource value: 0x7f0b0000
			public const int cardview_compat_inset_shadow = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int cardview_default_elevation = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int cardview_default_radius = 2131427330;
			
			// aapt resource value: 0x7f0b011f
			public const int cardview_margin_list = 2131427615;
			
			// aapt resource value: 0x7f0b00db
			public const int chart_height = 2131427547;
			
			// aapt resource value: 0x7f0b00e7
			public const int chart_listview_child_left_padding = 2131427559;
			
			// aapt resource value: 0x7f0b00e6
			public const int chart_listview_item_height = 2131427558;
			
			// aapt resource value: 0x7f0b00e2
			public const int chart_month_panel_height = 2131427554;
			
			// aapt resource value: 0x7f0b00e1
			public const int chart_point_radius = 2131427553;
			
			// aapt resource value: 0x7f0b00e4
			public const int chart_side_padding = 2131427556;
			
			// aapt resource value: 0x7f0b00dc
			public const int chart_tag_height = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int chart_tag_padding = 2131427549;
			
			// aapt resource value: 0x7f0b00df
			public const int chart_tag_shift = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int chart_tag_text_size = 2131427552;
			
			// aapt resource value: 0x7f0b00de
			public const int chart_tag_top_padding = 2131427550;
			
			// aapt resource value: 0x7f0b00e5
			public const int chart_title_top_padding = 2131427557;
			
			// aapt resource value: 0x7f0b00e3
			public const int chart_value_lbl_padding = 2131427555;
			
			// aapt resource value: 0x7f0b00b2
			public const int checkable_row_height = 2131427506;
			
			// aapt resource value: 0x7f0b00e8
			public const int daily_bill_side_padding = 2131427560;
			
			// aapt resource value: 0x7f0b0068
			public const int date_picker_component_width = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int date_picker_header_height = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int date_picker_header_text_size = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int date_picker_view_animator_height = 2131427435;
			
			// aapt resource value: 0x7f0b0079
			public const int date_viewpager_height = 2131427449;
			
			// aapt resource value: 0x7f0b006c
			public const int day_number_select_circle_radius = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int day_number_size = 2131427437;
			
			// aapt resource value: 0x7f0b000e
			public const int design_appbar_elevation = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int design_fab_border_width = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int design_fab_content_size = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int design_fab_elevation = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int design_fab_size_mini = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int design_fab_size_normal = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int design_fab_translation_z_pressed = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int design_navigation_elevation = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int design_navigation_icon_padding = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int design_navigation_icon_size = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int design_navigation_max_width = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int design_navigation_padding_bottom = 2131427353;
			
			// aapt resource value: 0x7f0b000d
			public const int design_navigation_padding_top_default = 2131427341;
			
			// aapt resource value: 0x7f0b001a
			public const int design_navigation_separator_vertical_padding = 2131427354;
			
			// aapt resource value: 0x7f0b0006
			public const int design_snackbar_action_inline_max_width = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int design_snackbar_background_corner_radius = 2131427335;
			
			// aapt resource value: 0x7f0b001b
			public const int design_snackbar_elevation = 2131427355;
			
			// aapt resource value: 0x7f0b0008
			public const int design_snackbar_extra_spacing_horizontal = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int design_snackbar_max_width = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int design_snackbar_min_width = 2131427338;
			
			// aapt resource value: 0x7f0b001c
			public const int design_snackbar_padding_horizontal = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int design_snackbar_padding_vertical = 2131427357;
			
			// aapt resource value: 0x7f0b000b
			public const int design_snackbar_padding_vertical_2lines = 2131427339;
			
			// aapt resource value: 0x7f0b001e
			public const int design_snackbar_text_size = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int design_tab_max_width = 2131427359;
			
			// aapt resource value: 0x7f0b000c
			public const int design_tab_min_width = 2131427340;
			
			// aapt resource value: 0x7f0b00cc
			public const int dialog_action_btn_external_margin = 2131427532;
			
			// aapt resource value: 0x7f0b00ca
			public const int dialog_action_btn_height = 2131427530;
			
			// aapt resource value: 0x7f0b00cd
			public const int dialog_action_btn_internal_padding = 2131427533;
			
			// aapt resource value: 0x7f0b00cb
			public const int dialog_action_btn_min_width = 2131427531;
			
			// aapt resource value: 0x7f0b00c1
			public const int dialog_action_layout_bottom_padding = 2131427521;
			
			// aapt resource value: 0x7f0b00bf
			public const int dialog_action_layout_height = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int dialog_action_layout_side_padding = 2131427520;
			
			// aapt resource value: 0x7f0b00c3
			public const int dialog_content_bot_padding = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int dialog_content_max_height = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int dialog_content_min_height = 2131427525;
			
			// aapt resource value: 0x7f0b00c2
			public const int dialog_content_side_padding = 2131427522;
			
			// aapt resource value: 0x7f0b00c9
			public const int dialog_content_text_size = 2131427529;
			
			// aapt resource value: 0x7f0b0027
			public const int dialog_fixed_height_major = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int dialog_fixed_height_minor = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int dialog_fixed_width_major = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int dialog_fixed_width_minor = 2131427370;
			
			// aapt resource value: 0x7f0b007a
			public const int dialog_height = 2131427450;
			
			// aapt resource value: 0x7f0b00aa
			public const int dialog_input_multiline_min_height = 2131427498;
			
			// aapt resource value: 0x7f0b0120
			public const int dialog_list_height = 2131427616;
			
			// aapt resource value: 0x7f0b00c6
			public const int dialog_list_item_min_height = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int dialog_title_padding = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int dialog_title_text_size = 2131427528;
			
			// aapt resource value: 0x7f0b007b
			public const int dialpad_font_size = 2131427451;
			
			// aapt resource value: 0x7f0b0060
			public const int disabled_alpha_material_dark = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int disabled_alpha_material_light = 2131427425;
			
			// aapt resource value: 0x7f0b007f
			public const int done_button_height = 2131427455;
			
			// aapt resource value: 0x7f0b006e
			public const int done_label_size = 2131427438;
			
			// aapt resource value: 0x7f0b00f6
			public const int drawer_header_blank_view = 2131427574;
			
			// aapt resource value: 0x7f0b00b9
			public const int drawer_list_item_height = 2131427513;
			
			// aapt resource value: 0x7f0b00bb
			public const int drawer_max_width = 2131427515;
			
			// aapt resource value: 0x7f0b00ba
			public const int drawer_right_margin = 2131427514;
			
			// aapt resource value: 0x7f0b0121
			public const int drawer_row_content_height = 2131427617;
			
			// aapt resource value: 0x7f0b00d7
			public const int edit_amount_multi_currency_text = 2131427543;
			
			// aapt resource value: 0x7f0b00d6
			public const int edit_amount_normal_text = 2131427542;
			
			// aapt resource value: 0x7f0b00b3
			public const int edit_category_checkable_row_height = 2131427507;
			
			// aapt resource value: 0x7f0b00ae
			public const int edit_category_title_text_size = 2131427502;
			
			// aapt resource value: 0x7f0b00d4
			public const int edit_text_margin = 2131427540;
			
			// aapt resource value: 0x7f0b00d5
			public const int edit_text_margin2 = 2131427541;
			
			// aapt resource value: 0x7f0b0084
			public const int extra_time_label_margin = 2131427460;
			
			// aapt resource value: 0x7f0b0103
			public const int feed_balance_amount_text = 2131427587;
			
			// aapt resource value: 0x7f0b0122
			public const int feed_card_card_margin_bottom = 2131427618;
			
			// aapt resource value: 0x7f0b0123
			public const int feed_card_card_margin_sides = 2131427619;
			
			// aapt resource value: 0x7f0b0124
			public const int feed_card_card_margin_top = 2131427620;
			
			// aapt resource value: 0x7f0b0125
			public const int feed_card_corner_radius = 2131427621;
			
			// aapt resource value: 0x7f0b0126
			public const int feed_card_returned_debt_font = 2131427622;
			
			// aapt resource value: 0x7f0b0102
			public const int feed_comments_text = 2131427586;
			
			// aapt resource value: 0x7f0b00ff
			public const int feed_destination_text = 2131427583;
			
			// aapt resource value: 0x7f0b00fc
			public const int feed_header_padding = 2131427580;
			
			// aapt resource value: 0x7f0b00fd
			public const int feed_header_text = 2131427581;
			
			// aapt resource value: 0x7f0b0107
			public const int feed_news_btn_text = 2131427591;
			
			// aapt resource value: 0x7f0b0106
			public const int feed_news_content_text = 2131427590;
			
			// aapt resource value: 0x7f0b0104
			public const int feed_news_name_text = 2131427588;
			
			// aapt resource value: 0x7f0b0108
			public const int feed_news_title_margin = 2131427592;
			
			// aapt resource value: 0x7f0b0105
			public const int feed_news_title_text = 2131427589;
			
			// aapt resource value: 0x7f0b010a
			public const int feed_shadow_bottom_padding = 2131427594;
			
			// aapt resource value: 0x7f0b0109
			public const int feed_shadow_padding = 2131427593;
			
			// aapt resource value: 0x7f0b00f7
			public const int feed_side_content_padding = 2131427575;
			
			// aapt resource value: 0x7f0b00fb
			public const int feed_side_content_padding_bot = 2131427579;
			
			// aapt resource value: 0x7f0b00fa
			public const int feed_side_content_padding_cardview = 2131427578;
			
			// aapt resource value: 0x7f0b00f8
			public const int feed_side_padding = 2131427576;
			
			// aapt resource value: 0x7f0b00f9
			public const int feed_side_padding2 = 2131427577;
			
			// aapt resource value: 0x7f0b00fe
			public const int feed_source_text = 2131427582;
			
			// aapt resource value: 0x7f0b0100
			public const int feed_transaction_amount_text = 2131427584;
			
			// aapt resource value: 0x7f0b0101
			public const int feed_transaction_right_margin = 2131427585;
			
			// aapt resource value: 0x7f0b010d
			public const int feed_transaction_swipe_debt_return_text = 2131427597;
			
			// aapt resource value: 0x7f0b010b
			public const int feed_transaction_swipe_padding = 2131427595;
			
			// aapt resource value: 0x7f0b010c
			public const int feed_transaction_swipe_rounded_radius = 2131427596;
			
			// aapt resource value: 0x7f0b00b0
			public const int finance_summary_text_size = 2131427504;
			
			// aapt resource value: 0x7f0b0085
			public const int footer_height = 2131427461;
			
			// aapt resource value: 0x7f0b0086
			public const int header_height = 2131427462;
			
			// aapt resource value: 0x7f0b0062
			public const int highlight_alpha_material_colored = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int highlight_alpha_material_dark = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int highlight_alpha_material_light = 2131427428;
			
			// aapt resource value: 0x7f0b00f5
			public const int indicator_text_size = 2131427573;
			
			// aapt resource value: 0x7f0b0003
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int item_touch_helper_swipe_escape_max_velocity = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int item_touch_helper_swipe_escape_velocity = 2131427333;
			
			// aapt resource value: 0x7f0b0087
			public const int label_font_size = 2131427463;
			
			// aapt resource value: 0x7f0b007c
			public const int left_side_width = 2131427452;
			
			// aapt resource value: 0x7f0b0127
			public const int line_points_radius = 2131427623;
			
			// aapt resource value: 0x7f0b00b8
			public const int list_view_side_padding = 2131427512;
			
			// aapt resource value: 0x7f0b0128
			public const int magnify_val_item_height = 2131427624;
			
			// aapt resource value: 0x7f0b0129
			public const int margin_15dp = 2131427625;
			
			// aapt resource value: 0x7f0b0088
			public const int medium_date_font_size = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int medium_font_padding = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int medium_font_size = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int medium_font_size_hms = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int minimum_margin_sides = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int minimum_margin_top_bottom = 2131427469;
			
			// aapt resource value: 0x7f0b006f
			public const int month_day_label_text_size = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int month_label_size = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int month_list_item_header_height = 2131427441;
			
			// aapt resource value: 0x7f0b008e
			public const int month_list_item_padding = 2131427470;
			
			// aapt resource value: 0x7f0b008f
			public const int month_list_item_size = 2131427471;
			
			// aapt resource value: 0x7f0b0072
			public const int month_select_circle_radius = 2131427442;
			
			// aapt resource value: 0x7f0b0065
			public const int notification_large_icon_height = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int notification_large_icon_width = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int notification_subtext_size = 2131427431;
			
			// aapt resource value: 0x7f0b00ac
			public const int onboarding_log_expense_text = 2131427500;
			
			// aapt resource value: 0x7f0b012a
			public const int one_full_padding = 2131427626;
			
			// aapt resource value: 0x7f0b00f1
			public const int paging_height = 2131427569;
			
			// aapt resource value: 0x7f0b0090
			public const int picker_dimen = 2131427472;
			
			// aapt resource value: 0x7f0b00ed
			public const int pieview_hint_length = 2131427565;
			
			// aapt resource value: 0x7f0b00ef
			public const int pieview_hint_line_stroke_width = 2131427567;
			
			// aapt resource value: 0x7f0b00ee
			public const int pieview_hint_padding = 2131427566;
			
			// aapt resource value: 0x7f0b00ec
			public const int pieview_hint_radius = 2131427564;
			
			// aapt resource value: 0x7f0b0096
			public const int pieview_hint_text_height = 2131427478;
			
			// aapt resource value: 0x7f0b0097
			public const int pieview_hint_text_size = 2131427479;
			
			// aapt resource value: 0x7f0b00ea
			public const int pieview_padding_top = 2131427562;
			
			// aapt resource value: 0x7f0b00eb
			public const int pieview_paint_stroke = 2131427563;
			
			// aapt resource value: 0x7f0b0099
			public const int pieview_summary_month_amount = 2131427481;
			
			// aapt resource value: 0x7f0b0098
			public const int pieview_summary_month_title = 2131427480;
			
			// aapt resource value: 0x7f0b012b
			public const int pitch_text_size = 2131427627;
			
			// aapt resource value: 0x7f0b012c
			public const int pitch_text_size_big = 2131427628;
			
			// aapt resource value: 0x7f0b009c
			public const int premium_btn_height = 2131427484;
			
			// aapt resource value: 0x7f0b009d
			public const int premium_btn_height_new = 2131427485;
			
			// aapt resource value: 0x7f0b009b
			public const int premium_btn_info_text_size = 2131427483;
			
			// aapt resource value: 0x7f0b00f4
			public const int premium_btn_section_side_margin = 2131427572;
			
			// aapt resource value: 0x7f0b00f3
			public const int premium_btn_side_margin = 2131427571;
			
			// aapt resource value: 0x7f0b009a
			public const int premium_btn_text_size = 2131427482;
			
			// aapt resource value: 0x7f0b00f2
			public const int premium_pager_height = 2131427570;
			
			// aapt resource value: 0x7f0b00a1
			public const int premium_screen_bot_text_padding = 2131427489;
			
			// aapt resource value: 0x7f0b009e
			public const int premium_screen_premium_message = 2131427486;
			
			// aapt resource value: 0x7f0b00a0
			public const int premium_screen_premium_message_bot_padding = 2131427488;
			
			// aapt resource value: 0x7f0b009f
			public const int premium_screen_premium_message_new = 2131427487;
			
			// aapt resource value: 0x7f0b012d
			public const int profile_screen_margin = 2131427629;
			
			// aapt resource value: 0x7f0b007d
			public const int recurrence_picker_height = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int recurrence_picker_width = 2131427454;
			
			// aapt resource value: 0x7f0b0111
			public const int recurring_picker_content_margin = 2131427601;
			
			// aapt resource value: 0x7f0b0110
			public const int recurring_picker_side_margin = 2131427600;
			
			// aapt resource value: 0x7f0b00ab
			public const int select_category_panel_height = 2131427499;
			
			// aapt resource value: 0x7f0b0073
			public const int selected_calendar_layout_height = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int selected_date_day_size = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int selected_date_month_size = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int selected_date_year_size = 2131427446;
			
			// aapt resource value: 0x7f0b0091
			public const int separator_padding = 2131427473;
			
			// aapt resource value: 0x7f0b00b6
			public const int settings_header_text_padding = 2131427510;
			
			// aapt resource value: 0x7f0b00bd
			public const int settings_header_text_size = 2131427517;
			
			// aapt resource value: 0x7f0b00b5
			public const int settings_row_icon_padding_left = 2131427509;
			
			// aapt resource value: 0x7f0b00b4
			public const int settings_row_padding_left = 2131427508;
			
			// aapt resource value: 0x7f0b00b7
			public const int settings_subheader_height = 2131427511;
			
			// aapt resource value: 0x7f0b00be
			public const int settings_value_text_size = 2131427518;
			
			// aapt resource value: 0x7f0b012e
			public const int snippet_6_button_bigger_topmargin = 2131427630;
			
			// aapt resource value: 0x7f0b012f
			public const int snippet_6_button_smaller_topmargin = 2131427631;
			
			// aapt resource value: 0x7f0b00a2
			public const int snippet_btn_margin = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int snippet_btn_margin_top = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int snippet_free_btn_margin_top = 2131427492;
			
			// aapt resource value: 0x7f0b00af
			public const int snippet_indicator_padding_bot = 2131427503;
			
			// aapt resource value: 0x7f0b00ad
			public const int snippet_title_text_size = 2131427501;
			
			// aapt resource value: 0x7f0b0094
			public const int stat_history_summary_header_size = 2131427476;
			
			// aapt resource value: 0x7f0b0095
			public const int stat_history_summary_value_size = 2131427477;
			
			// aapt resource value: 0x7f0b0130
			public const int stripSize = 2131427632;
			
			// aapt resource value: 0x7f0b0131
			public const int tag_margin = 2131427633;
			
			// aapt resource value: 0x7f0b0132
			public const int text_extra_tiny = 2131427634;
			
			// aapt resource value: 0x7f0b0093
			public const int time_label_right_padding = 2131427475;
			
			// aapt resource value: 0x7f0b0092
			public const int time_label_size = 2131427474;
			
			// aapt resource value: 0x7f0b00f0
			public const int touchhelper_icon_side_margin = 2131427568;
			
			// aapt resource value: 0x7f0b00e9
			public const int transactions_list_header_height = 2131427561;
			
			// aapt resource value: 0x7f0b010e
			public const int widget_side_margin = 2131427598;
			
			// aapt resource value: 0x7f0b010f
			public const int widget_top_margin = 2131427599;
			
			// aapt resource value: 0x7f0b0077
			public const int year_label_height = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int year_label_text_size = 2131427448;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}

#pragma warning restore 1591
