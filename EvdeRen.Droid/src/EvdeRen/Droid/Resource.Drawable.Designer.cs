#pragma warning disable 1591

namespace EvdeRen.Droid {
	
	
	public partial class Resource {
			
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_dialog_material_background_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_edit_text_material = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_share_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_search_api_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_item_background_holo_dark = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_item_background_holo_light = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_list_divider_mtrl_alpha = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_list_focused_holo = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_list_longpressed_holo = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_list_pressed_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_list_pressed_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_selector_background_transition_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_selector_background_transition_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_selector_disabled_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_selector_disabled_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_selector_holo_dark = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_holo_light = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_popup_background_mtrl_mult = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_ratingbar_full_material = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_spinner_mtrl_am_alpha = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_spinner_textfield_background_material = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_switch_thumb_material = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_switch_track_mtrl_alpha = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_tab_indicator_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_tab_indicator_mtrl_alpha = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_text_cursor_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_textfield_activated_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_textfield_default_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_textfield_search_default_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_textfield_search_material = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int ac_addaccount = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int ac_addaccount_bottom = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int ac_addaccount_top = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int ac_addcat = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int ac_addcat_bottom = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int ac_addcat_top = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int ac_addgoal = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int ac_addgoal_bottom = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int ac_addgoal_top = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int ac_addincome = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int ac_addincome_bottom = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int ac_addincome_top = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int ac_big_coin = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int ac_button_done = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int ac_button_done_pressed = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int ac_button_value = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int ac_button_value_pressed = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int ac_input_field = 2130837582;
			
			// aapt resource value: 0x7f020329
			public const int account_circle_white = 2130838313;
			
			// aapt resource value: 0x7f02004f
			public const int add = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int add_pressed = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int add_selector = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int addtr_bg = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int addtr_bg_subcat_mask = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int addtr_category = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int addtr_category_active = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int addtr_category_selector = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int animation_sync = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int animation_sync_01 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int animation_sync_02 = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int animation_sync_03 = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int animation_sync_04 = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int animation_sync_05 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int animation_sync_06 = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int animation_sync_07 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int animation_sync_08 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int animation_sync_09 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int animation_sync_10 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int animation_sync_11 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int animation_sync_12 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int arrow_disabled = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int arrow_left = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int arrow_left_2 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int arrow_left_2_selector = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int arrow_left_selector = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int arrow_month = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int arrow_right = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int arrow_right_2 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int arrow_right_2_selector = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int arrow_right_selector = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int arrow_unlim = 2130837614;
			
			// aapt resource value: 0x7f02032a
			public const int ArrowRight = 2130838314;
			
			// aapt resource value: 0x7f02006f
			public const int auto_complete_bg_line = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int auto_complete_bg_line_focused = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int auto_complete_edit_text_selector = 2130837617;
			
			// aapt resource value: 0x7f02032b
			public const int background_coin_account = 2130838315;
			
			// aapt resource value: 0x7f02032c
			public const int background_coin_expense = 2130838316;
			
			// aapt resource value: 0x7f02032d
			public const int background_coin_income = 2130838317;
			
			// aapt resource value: 0x7f020072
			public const int backspace = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int balance_portrait = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int Bank_popup = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int bars_portrait = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int bg = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int bg_ac_blue = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int bg_ac_goal = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int bg_ac_green = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int bg_ac_orange = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int bg_bage_pr_black = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int bg_bage_pr_red = 2130837628;
			
			// aapt resource value: 0x7f02032e
			public const int bg_chart_green = 2130838318;
			
			// aapt resource value: 0x7f02032f
			public const int bg_chart_red = 2130838319;
			
			// aapt resource value: 0x7f02007d
			public const int bg_edit_text = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int bg_edit_text_focused = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int bg_indicator = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int bg_info = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int bg_mail = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int bg_sale_badge = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int bg_sync_indicator = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int bg_welcome = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int big_coin = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int bitmap_coin_bg = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int bitmap_coin_bg_account = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int bitmap_coin_bg_expense = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int bitmap_coin_bg_income = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int bitmap_coin_lock = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int bitmap_coin_progress_blue = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int bitmap_coin_progress_green = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int bitmap_coin_progress_orange = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int bitmap_coin_progress_red = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int bitmap_debt_circle_green = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int bitmap_debt_circle_red = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int black_star = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int blackline = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int bottom_bar = 2130837651;
			
			// aapt resource value: 0x7f020330
			public const int bottom_buttons_container_bg = 2130838320;
			
			// aapt resource value: 0x7f020094
			public const int bt_at_add_tag = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int bt_halloween = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int bt_net_left = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int bt_net_right = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int bt_share = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int btn_at_add = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int btn_at_add_lock = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int btn_at_edit = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int btn_at_tag = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int btn_calculator_pressed = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int btn_calculator_selector = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int btn_date_done_color_selector = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int btn_date_done_pressed = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int btn_date_done_selector = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int btn_flat_black_normal = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int btn_flat_black_selector = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int btn_flat_border_normal = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int btn_flat_border_pressed = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int btn_flat_border_selector = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int btn_flat_border_white_normal = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int btn_flat_border_white_pressed = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int btn_flat_border_white_selector = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int btn_flat_gray_normal = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int btn_flat_gray_selector = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int btn_flat_green_normal = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int btn_flat_green_selector = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int btn_flat_normal = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int btn_flat_pressed = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int btn_flat_red_normal = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int btn_flat_selector = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int btn_math_operation_selector = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int btn_ms_delete = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int btn_ms_delete_press = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int btn_ms_delete_selector = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int btn_ms_edit = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int btn_ms_edit_press = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int btn_ms_edit_selector = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int btn_passcode_pressed = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int btn_passcode_selector = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int btn_premium = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int btn_st_tab = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int btn_st_tab_press = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int btn_stat_tab_selector = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int btn_sync_animation = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int btn_toolbar_action_light_normal = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int btn_toolbar_action_light_selector = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int btn_toolbar_action_normal = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int btn_toolbar_action_selector = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int budget = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int button_bonus_email = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int button_buy = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int button_checkbox_selector = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int button_close_selector = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int button_currency_selector = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int button_delete = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int button_delete_pressed = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int button_delete_selector = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int button_done_selector = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int button_down_arrow_selector = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int button_email_bonus = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int button_email_bonus_pressed = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int button_facebook = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int button_facebook_drawable = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int button_facebook_pressed = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int button_filter_selector = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int button_googleCheckout = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int button_left_arrow_selector = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int button_paypal = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int button_premium_selector = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int button_refresh = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int button_reg = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int button_reg_pressed = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int button_reg_selector = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int button_right_arrow_selector = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int button_select_icon_account_selector = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int button_select_icon_expense_selector = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int button_select_icon_goal_selector = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int button_select_icon_income_selector = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int button_settings = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int button_settings_selected = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int button_settings_selector = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int button_statistics_selector = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int button_stats_subc_selector = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int button_twitter = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int button_twitter_drawable = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int button_twitter_pressed = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int button_up_arrow_selector = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int button_upgrade = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int button_upgrade_pressed = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int button_upgrade_selector = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int button_welcome_selector = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int button_welcome_text_color = 2130837743;
			
			// aapt resource value: 0x7f020331
			public const int ButtonOrangeSelector = 2130838321;
			
			// aapt resource value: 0x7f020332
			public const int card_cut = 2130838322;
			
			// aapt resource value: 0x7f0200f0
			public const int check = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int check_item_arrow = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int check_textured = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int check_textured2 = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int checkbox = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int checkbox_checked = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int checkbox_selector = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int checkmark = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int circle_indicator = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int circle_indicator_gray = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int close = 2130837754;
			
			// aapt resource value: 0x7f020333
			public const int close_button = 2130838323;
			
			// aapt resource value: 0x7f0200fb
			public const int close_light = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int close_pressed = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int close_selector = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int close_trans = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int close_trans_pressed = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int cloud = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int coin_bg = 2130837761;
			
			// aapt resource value: 0x7f020334
			public const int Coin_border = 2130838324;
			
			// aapt resource value: 0x7f020335
			public const int Coin_border_goal = 2130838325;
			
			// aapt resource value: 0x7f020102
			public const int coin_green_bg = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int coin_green_top = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int coin_halloween = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int coin_halloween_blue = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int coin_progress = 2130837766;
			
			// aapt resource value: 0x7f020336
			public const int Coin_Small_Grey = 2130838326;
			
			// aapt resource value: 0x7f020337
			public const int Coin_Stack = 2130838327;
			
			// aapt resource value: 0x7f020107
			public const int coin_top = 2130837767;
			
			// aapt resource value: 0x7f020338
			public const int coinbc = 2130838328;
			
			// aapt resource value: 0x7f020339
			public const int CoinDebtKeeperDirectional = 2130838329;
			
			// aapt resource value: 0x7f02033a
			public const int CoinExpenseDirectional = 2130838330;
			
			// aapt resource value: 0x7f02033b
			public const int CoinExpenseUncheckedDirectional = 2130838331;
			
			// aapt resource value: 0x7f02033c
			public const int CoinGoalDirectional = 2130838332;
			
			// aapt resource value: 0x7f02033d
			public const int CoinIncomeDirectional = 2130838333;
			
			// aapt resource value: 0x7f020108
			public const int common_full_open_on_phone = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int common_google_signin_btn_icon_dark = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int common_google_signin_btn_icon_dark_disabled = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int common_google_signin_btn_icon_dark_focused = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int common_google_signin_btn_icon_dark_normal = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int common_google_signin_btn_icon_dark_pressed = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int common_google_signin_btn_icon_light = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int common_google_signin_btn_icon_light_disabled = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int common_google_signin_btn_icon_light_focused = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int common_google_signin_btn_icon_light_normal = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int common_google_signin_btn_icon_light_pressed = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int common_google_signin_btn_text_dark = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int common_google_signin_btn_text_dark_disabled = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int common_google_signin_btn_text_dark_focused = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int common_google_signin_btn_text_dark_normal = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int common_google_signin_btn_text_dark_pressed = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int common_google_signin_btn_text_light = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int common_google_signin_btn_text_light_disabled = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int common_google_signin_btn_text_light_focused = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int common_google_signin_btn_text_light_normal = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int common_google_signin_btn_text_light_pressed = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int common_ic_googleplayservices = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int common_plus_signin_btn_icon_dark = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int common_plus_signin_btn_icon_dark_focused = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int common_plus_signin_btn_icon_dark_normal = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int common_plus_signin_btn_icon_light = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int common_plus_signin_btn_icon_light_disabled = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int common_plus_signin_btn_icon_light_focused = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int common_plus_signin_btn_icon_light_normal = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int common_plus_signin_btn_icon_light_pressed = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int common_plus_signin_btn_text_dark = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int common_plus_signin_btn_text_dark_disabled = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int common_plus_signin_btn_text_dark_focused = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int common_plus_signin_btn_text_dark_normal = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int common_plus_signin_btn_text_dark_pressed = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int common_plus_signin_btn_text_light = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int common_plus_signin_btn_text_light_disabled = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int common_plus_signin_btn_text_light_focused = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int common_plus_signin_btn_text_light_normal = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int common_plus_signin_btn_text_light_pressed = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int contur_copy_3 = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int currency_bg = 2130837811;
			
			// aapt resource value: 0x7f02033e
			public const int debt_details_minus = 2130838334;
			
			// aapt resource value: 0x7f02033f
			public const int debt_details_plus = 2130838335;
			
			// aapt resource value: 0x7f020134
			public const int delete = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int delete_pressed = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int delete_selector = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int design_fab_background = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int design_snackbar_background = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int dialog_action_button = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int dialog_button_normal = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int dialog_button_pressed = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int dialog_list_item_background_selector = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int dialog_list_item_normal = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int dialog_list_item_pressed = 2130837822;
			
			// aapt resource value: 0x7f020340
			public const int disclosure_pro_badge = 2130838336;
			
			// aapt resource value: 0x7f020341
			public const int disclosure_pro_badge_pumpkin = 2130838337;
			
			// aapt resource value: 0x7f02013f
			public const int done_btn_bg = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int dot_green_orange = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int drawer_btn_sync1 = 2130837825;
			
			// aapt resource value: 0x7f020325
			public const int drawer_buy_green = 2130838309;
			
			// aapt resource value: 0x7f020326
			public const int drawer_buy_lightgreen = 2130838310;
			
			// aapt resource value: 0x7f020142
			public const int drawer_buy_selector = 2130837826;
			
			// aapt resource value: 0x7f020327
			public const int drawer_login_grey = 2130838311;
			
			// aapt resource value: 0x7f020328
			public const int drawer_login_lightgrey = 2130838312;
			
			// aapt resource value: 0x7f020143
			public const int drawer_login_selector = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int drawer_shadow = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int edit_amount = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int edit_amount_focused = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int edit_amount_selector = 2130837831;
			
			// aapt resource value: 0x7f020342
			public const int edit_tags_btn_new = 2130838338;
			
			// aapt resource value: 0x7f020148
			public const int edit_text_cursor = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int empty_coin_bottom = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int empty_coin_top = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int equal = 2130837835;
			
			// aapt resource value: 0x7f020343
			public const int expand_icon = 2130838339;
			
			// aapt resource value: 0x7f020344
			public const int expense_circle_white = 2130838340;
			
			// aapt resource value: 0x7f02014c
			public const int expenses_portrait = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int fb = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int feed_q3 = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int feed_transaction_bg_bottom = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int feed_transaction_bg_card_itself = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int feed_transaction_bg_mid = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int feed_transaction_bg_top = 2130837842;
			
			// aapt resource value: 0x7f020345
			public const int feedperiodcategorycard_gobtn = 2130838341;
			
			// aapt resource value: 0x7f020153
			public const int frame_passcode_digit = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int frame_passcode_digit_selected = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int frame_passcode_digit_selector = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int frame_subscription = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int friday_success = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int fromto_row = 2130837848;
			
			// aapt resource value: 0x7f020346
			public const int go_to_button_large_black = 2130838342;
			
			// aapt resource value: 0x7f020347
			public const int go_to_button_small_white = 2130838343;
			
			// aapt resource value: 0x7f020348
			public const int goal_circle_white = 2130838344;
			
			// aapt resource value: 0x7f020159
			public const int graph_mask = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int green = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int green_arrow = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int green_btn_selector = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int guide_delete = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int guide_expense = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int guide_income = 2130837855;
			
			// aapt resource value: 0x7f020349
			public const int halloween_sale_pointer_7 = 2130838345;
			
			// aapt resource value: 0x7f020160
			public const int help_bar = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int help_button = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int help_button_pressed = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int help_screen_button = 2130837859;
			
			// aapt resource value: 0x7f02034a
			public const int hide_icon = 2130838346;
			
			// aapt resource value: 0x7f020164
			public const int history_green = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int history_red = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int history_row = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int hole = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int ic_ab_back = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int ic_ac_check = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int ic_ac_close = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int ic_ac_coin_blue = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int ic_ac_coin_blue_press = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int ic_ac_coin_green = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int ic_ac_coin_green_press = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int ic_ac_coin_yellow = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int ic_ac_coin_yellow_press = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int ic_ac_delete = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int ic_ac_goal = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int ic_action_accept = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int ic_action_cancel = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int ic_action_collapse = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int ic_action_expand = 2130837878;
			
			// aapt resource value: 0x7f02034b
			public const int ic_action_filter = 2130838347;
			
			// aapt resource value: 0x7f02034c
			public const int ic_action_filter_applied = 2130838348;
			
			// aapt resource value: 0x7f02034d
			public const int ic_action_filter_disabled = 2130838349;
			
			// aapt resource value: 0x7f020177
			public const int ic_action_new = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int ic_action_next_item = 2130837880;
			
			// aapt resource value: 0x7f02034e
			public const int ic_action_stat_mode = 2130838350;
			
			// aapt resource value: 0x7f02034f
			public const int ic_action_stat_mode_off = 2130838351;
			
			// aapt resource value: 0x7f020179
			public const int ic_add = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int ic_add_press = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int ic_add_selector = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int ic_at_arrow_left = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int ic_at_arrow_right = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int ic_at_backspace = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int ic_at_calendar = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int ic_at_check = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int ic_at_close = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int ic_at_close_white = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int ic_at_comma = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int ic_at_comment = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int ic_at_comment_active = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int ic_at_div = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int ic_at_div_text_row = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int ic_at_equally = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int ic_at_minus = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int ic_at_minus_text_row = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int ic_at_mult = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int ic_at_mult_text_row = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int ic_at_percent_text_row = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int ic_at_period = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int ic_at_period_active = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int ic_at_persent = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int ic_at_plus = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int ic_at_plus_text_row = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int ic_at_search = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int ic_at_trash = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int ic_big_coin_account = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int ic_big_coin_income = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int ic_cached = 2130837911;
			
			// aapt resource value: 0x7f020350
			public const int ic_coin_50 = 2130838352;
			
			// aapt resource value: 0x7f020198
			public const int ic_coin_account = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int ic_coin_goal = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int ic_coin_income = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int ic_delete = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int ic_done_green = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int ic_drawer = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int ic_edit = 2130837918;
			
			// aapt resource value: 0x7f020351
			public const int ic_empty_state_account = 2130838353;
			
			// aapt resource value: 0x7f020352
			public const int ic_empty_state_income_expenses = 2130838354;
			
			// aapt resource value: 0x7f02019f
			public const int ic_et_trash = 2130837919;
			
			// aapt resource value: 0x7f020353
			public const int ic_evderen_small = 2130838355;
			
			// aapt resource value: 0x7f0201a0
			public const int ic_fail_red = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int ic_fe_edit = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int ic_feed_edit = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int ic_feed_info = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int ic_feed_repeat = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int ic_feed_right = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int ic_fm_check = 2130837926;
			
			// aapt resource value: 0x7f020354
			public const int Ic_gray_trash = 2130838356;
			
			// aapt resource value: 0x7f020355
			public const int Ic_gray_v = 2130838357;
			
			// aapt resource value: 0x7f020356
			public const int Ic_green_repeat = 2130838358;
			
			// aapt resource value: 0x7f0201a7
			public const int ic_info = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int ic_launcher = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int ic_lock_check = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int ic_main_clock = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int ic_main_percent = 2130837931;
			
			// aapt resource value: 0x7f020357
			public const int ic_math_cross = 2130838359;
			
			// aapt resource value: 0x7f020358
			public const int ic_math_division = 2130838360;
			
			// aapt resource value: 0x7f020359
			public const int ic_math_minus = 2130838361;
			
			// aapt resource value: 0x7f02035a
			public const int ic_math_percent = 2130838362;
			
			// aapt resource value: 0x7f02035b
			public const int ic_math_plus = 2130838363;
			
			// aapt resource value: 0x7f0201ac
			public const int ic_menu = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int ic_menu_help = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int ic_menu_press = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int ic_menu_selector = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int ic_ms_airplane = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int ic_ms_alarmclock = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int ic_ms_arrow_bottom = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int ic_ms_arrow_top = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int ic_ms_at = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int ic_ms_bandaid = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int ic_ms_bank = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int ic_ms_barchart = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int ic_ms_bars = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int ic_ms_bath = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int ic_ms_beauty = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int ic_ms_beerglass = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int ic_ms_bicycle = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int ic_ms_bithdaycake = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int ic_ms_bonus = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int ic_ms_book = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int ic_ms_books = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int ic_ms_boxingglove = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int ic_ms_browser = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int ic_ms_business = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int ic_ms_camera = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int ic_ms_car = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int ic_ms_card = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int ic_ms_cards = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int ic_ms_cash = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int ic_ms_chart = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int ic_ms_chikenleg = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int ic_ms_city = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int ic_ms_coffee = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int ic_ms_controller = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int ic_ms_costume = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int ic_ms_credit = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int ic_ms_database = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int ic_ms_debt = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int ic_ms_diamond = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int ic_ms_dice = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int ic_ms_display = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int ic_ms_documents = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int ic_ms_dramamasks = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int ic_ms_dumbells = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int ic_ms_eating = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int ic_ms_ekg = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int ic_ms_emoney = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int ic_ms_entertainment = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int ic_ms_envelope = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int ic_ms_eye = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int ic_ms_fishhook = 2130837982;
			
			// aapt resource value: 0x7f0201df
			public const int ic_ms_flower = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int ic_ms_forkandknife = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int ic_ms_fuel = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int ic_ms_gift = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int ic_ms_gifts = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int ic_ms_globe = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int ic_ms_gradhat = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int ic_ms_grapes = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int ic_ms_groceries = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int ic_ms_guitar = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int ic_ms_hammer = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int ic_ms_handtruck = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int ic_ms_heart = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int ic_ms_hitech = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int ic_ms_hobbies = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int ic_ms_house = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int ic_ms_household = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int ic_ms_icecreamcone = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int ic_ms_inboxfiles = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int ic_ms_insurance = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int ic_ms_internet = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int ic_ms_investments = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int ic_ms_iphone = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int ic_ms_ipod = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int ic_ms_key = 2130838007;
			
			// aapt resource value: 0x7f0201f8
			public const int ic_ms_kids = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int ic_ms_lamp = 2130838009;
			
			// aapt resource value: 0x7f0201fa
			public const int ic_ms_lifepreserver = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int ic_ms_linechart = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int ic_ms_location = 2130838012;
			
			// aapt resource value: 0x7f0201fd
			public const int ic_ms_lock = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int ic_ms_man = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int ic_ms_medical = 2130838015;
			
			// aapt resource value: 0x7f020200
			public const int ic_ms_miscellaneous = 2130838016;
			
			// aapt resource value: 0x7f020201
			public const int ic_ms_money = 2130838017;
			
			// aapt resource value: 0x7f020202
			public const int ic_ms_moon = 2130838018;
			
			// aapt resource value: 0x7f020203
			public const int ic_ms_mountains = 2130838019;
			
			// aapt resource value: 0x7f020204
			public const int ic_ms_newspaper = 2130838020;
			
			// aapt resource value: 0x7f020205
			public const int ic_ms_note = 2130838021;
			
			// aapt resource value: 0x7f020206
			public const int ic_ms_notepad = 2130838022;
			
			// aapt resource value: 0x7f020207
			public const int ic_ms_paintbrush = 2130838023;
			
			// aapt resource value: 0x7f020208
			public const int ic_ms_paintroller = 2130838024;
			
			// aapt resource value: 0x7f020209
			public const int ic_ms_palette = 2130838025;
			
			// aapt resource value: 0x7f02020a
			public const int ic_ms_parcel = 2130838026;
			
			// aapt resource value: 0x7f02020b
			public const int ic_ms_pencil = 2130838027;
			
			// aapt resource value: 0x7f02020c
			public const int ic_ms_pets = 2130838028;
			
			// aapt resource value: 0x7f02020d
			public const int ic_ms_phone = 2130838029;
			
			// aapt resource value: 0x7f02020e
			public const int ic_ms_piano = 2130838030;
			
			// aapt resource value: 0x7f02020f
			public const int ic_ms_pictureframe = 2130838031;
			
			// aapt resource value: 0x7f020210
			public const int ic_ms_piechart = 2130838032;
			
			// aapt resource value: 0x7f020211
			public const int ic_ms_pill = 2130838033;
			
			// aapt resource value: 0x7f020212
			public const int ic_ms_pingpong = 2130838034;
			
			// aapt resource value: 0x7f020213
			public const int ic_ms_pizza = 2130838035;
			
			// aapt resource value: 0x7f020214
			public const int ic_ms_plant = 2130838036;
			
			// aapt resource value: 0x7f020215
			public const int ic_ms_podium = 2130838037;
			
			// aapt resource value: 0x7f020216
			public const int ic_ms_poison = 2130838038;
			
			// aapt resource value: 0x7f020217
			public const int ic_ms_pricetag = 2130838039;
			
			// aapt resource value: 0x7f020218
			public const int ic_ms_printer = 2130838040;
			
			// aapt resource value: 0x7f020219
			public const int ic_ms_property = 2130838041;
			
			// aapt resource value: 0x7f02021a
			public const int ic_ms_puzzle = 2130838042;
			
			// aapt resource value: 0x7f02021b
			public const int ic_ms_ramen = 2130838043;
			
			// aapt resource value: 0x7f02021c
			public const int ic_ms_recordplayer = 2130838044;
			
			// aapt resource value: 0x7f02021d
			public const int ic_ms_recycle = 2130838045;
			
			// aapt resource value: 0x7f02021e
			public const int ic_ms_reminder = 2130838046;
			
			// aapt resource value: 0x7f02021f
			public const int ic_ms_roadsign = 2130838047;
			
			// aapt resource value: 0x7f020220
			public const int ic_ms_rocket = 2130838048;
			
			// aapt resource value: 0x7f020221
			public const int ic_ms_sailboat = 2130838049;
			
			// aapt resource value: 0x7f020222
			public const int ic_ms_salary = 2130838050;
			
			// aapt resource value: 0x7f020223
			public const int ic_ms_savings = 2130838051;
			
			// aapt resource value: 0x7f020224
			public const int ic_ms_scissors = 2130838052;
			
			// aapt resource value: 0x7f020225
			public const int ic_ms_shield = 2130838053;
			
			// aapt resource value: 0x7f020226
			public const int ic_ms_shipswheel = 2130838054;
			
			// aapt resource value: 0x7f020227
			public const int ic_ms_shoppingbag = 2130838055;
			
			// aapt resource value: 0x7f020228
			public const int ic_ms_shoppingcart = 2130838056;
			
			// aapt resource value: 0x7f020229
			public const int ic_ms_soccer = 2130838057;
			
			// aapt resource value: 0x7f02022a
			public const int ic_ms_sock = 2130838058;
			
			// aapt resource value: 0x7f02022b
			public const int ic_ms_spiderweb = 2130838059;
			
			// aapt resource value: 0x7f02022c
			public const int ic_ms_sport = 2130838060;
			
			// aapt resource value: 0x7f02022d
			public const int ic_ms_stopwatch = 2130838061;
			
			// aapt resource value: 0x7f02022e
			public const int ic_ms_store = 2130838062;
			
			// aapt resource value: 0x7f02022f
			public const int ic_ms_suitcase = 2130838063;
			
			// aapt resource value: 0x7f020230
			public const int ic_ms_sun = 2130838064;
			
			// aapt resource value: 0x7f020231
			public const int ic_ms_swords = 2130838065;
			
			// aapt resource value: 0x7f020232
			public const int ic_ms_tablet = 2130838066;
			
			// aapt resource value: 0x7f020233
			public const int ic_ms_target = 2130838067;
			
			// aapt resource value: 0x7f020234
			public const int ic_ms_ticket = 2130838068;
			
			// aapt resource value: 0x7f020235
			public const int ic_ms_train = 2130838069;
			
			// aapt resource value: 0x7f020236
			public const int ic_ms_transport = 2130838070;
			
			// aapt resource value: 0x7f020237
			public const int ic_ms_trash = 2130838071;
			
			// aapt resource value: 0x7f020238
			public const int ic_ms_travelling = 2130838072;
			
			// aapt resource value: 0x7f020239
			public const int ic_ms_trumpet = 2130838073;
			
			// aapt resource value: 0x7f02023a
			public const int ic_ms_tshirt = 2130838074;
			
			// aapt resource value: 0x7f02023b
			public const int ic_ms_tv = 2130838075;
			
			// aapt resource value: 0x7f02023c
			public const int ic_ms_ufo = 2130838076;
			
			// aapt resource value: 0x7f02023d
			public const int ic_ms_videocamera = 2130838077;
			
			// aapt resource value: 0x7f02023e
			public const int ic_ms_wardrobe = 2130838078;
			
			// aapt resource value: 0x7f02023f
			public const int ic_ms_washingmachine = 2130838079;
			
			// aapt resource value: 0x7f020240
			public const int ic_ms_wifi = 2130838080;
			
			// aapt resource value: 0x7f020241
			public const int ic_ms_wineglass = 2130838081;
			
			// aapt resource value: 0x7f020242
			public const int ic_ms_woman = 2130838082;
			
			// aapt resource value: 0x7f020243
			public const int ic_ms_wrench = 2130838083;
			
			// aapt resource value: 0x7f020244
			public const int ic_pc_backspace = 2130838084;
			
			// aapt resource value: 0x7f020245
			public const int ic_pr_arrow_left = 2130838085;
			
			// aapt resource value: 0x7f020246
			public const int ic_pr_arrow_right = 2130838086;
			
			// aapt resource value: 0x7f020247
			public const int ic_pr_curl = 2130838087;
			
			// aapt resource value: 0x7f020248
			public const int ic_pr_diamond = 2130838088;
			
			// aapt resource value: 0x7f020249
			public const int ic_premium_coffe = 2130838089;
			
			// aapt resource value: 0x7f02024a
			public const int ic_premium_mokka = 2130838090;
			
			// aapt resource value: 0x7f02024b
			public const int ic_premium_restaurant = 2130838091;
			
			// aapt resource value: 0x7f02035c
			public const int ic_repeating_transaction = 2130838364;
			
			// aapt resource value: 0x7f02024c
			public const int ic_sb_arrow_left = 2130838092;
			
			// aapt resource value: 0x7f02024d
			public const int ic_sb_day_bill = 2130838093;
			
			// aapt resource value: 0x7f02024e
			public const int ic_sb_help = 2130838094;
			
			// aapt resource value: 0x7f02024f
			public const int ic_sb_history = 2130838095;
			
			// aapt resource value: 0x7f020250
			public const int ic_sb_male = 2130838096;
			
			// aapt resource value: 0x7f020251
			public const int ic_sb_pie_chart = 2130838097;
			
			// aapt resource value: 0x7f020252
			public const int ic_sb_repeat_active = 2130838098;
			
			// aapt resource value: 0x7f020253
			public const int ic_sb_repeat_noactive = 2130838099;
			
			// aapt resource value: 0x7f020254
			public const int ic_sb_setting = 2130838100;
			
			// aapt resource value: 0x7f020255
			public const int ic_sb_sms = 2130838101;
			
			// aapt resource value: 0x7f020256
			public const int ic_sb_sms_ru = 2130838102;
			
			// aapt resource value: 0x7f020257
			public const int ic_sb_star = 2130838103;
			
			// aapt resource value: 0x7f020258
			public const int ic_sms_account = 2130838104;
			
			// aapt resource value: 0x7f020259
			public const int ic_sms_card = 2130838105;
			
			// aapt resource value: 0x7f02025a
			public const int ic_sms_letter = 2130838106;
			
			// aapt resource value: 0x7f02025b
			public const int ic_splash_bill = 2130838107;
			
			// aapt resource value: 0x7f02025c
			public const int ic_splash_circle = 2130838108;
			
			// aapt resource value: 0x7f02025d
			public const int ic_splash_coin = 2130838109;
			
			// aapt resource value: 0x7f02025e
			public const int ic_splash_notepad = 2130838110;
			
			// aapt resource value: 0x7f02025f
			public const int ic_st_adv = 2130838111;
			
			// aapt resource value: 0x7f020260
			public const int ic_st_arrow_right = 2130838112;
			
			// aapt resource value: 0x7f020261
			public const int ic_st_buget = 2130838113;
			
			// aapt resource value: 0x7f020262
			public const int ic_st_category = 2130838114;
			
			// aapt resource value: 0x7f020263
			public const int ic_st_colors = 2130838115;
			
			// aapt resource value: 0x7f020264
			public const int ic_st_currency = 2130838116;
			
			// aapt resource value: 0x7f020265
			public const int ic_st_daily = 2130838117;
			
			// aapt resource value: 0x7f020266
			public const int ic_st_export = 2130838118;
			
			// aapt resource value: 0x7f020267
			public const int ic_st_filter = 2130838119;
			
			// aapt resource value: 0x7f020268
			public const int ic_st_filter_active = 2130838120;
			
			// aapt resource value: 0x7f020269
			public const int ic_st_filter_lock = 2130838121;
			
			// aapt resource value: 0x7f02026a
			public const int ic_st_language = 2130838122;
			
			// aapt resource value: 0x7f02026b
			public const int ic_st_lock = 2130838123;
			
			// aapt resource value: 0x7f02026c
			public const int ic_st_notifications = 2130838124;
			
			// aapt resource value: 0x7f02026d
			public const int ic_st_password = 2130838125;
			
			// aapt resource value: 0x7f02026e
			public const int ic_st_pause = 2130838126;
			
			// aapt resource value: 0x7f02026f
			public const int ic_st_period = 2130838127;
			
			// aapt resource value: 0x7f020270
			public const int ic_st_sms = 2130838128;
			
			// aapt resource value: 0x7f020271
			public const int ic_st_sounds = 2130838129;
			
			// aapt resource value: 0x7f020272
			public const int ic_st_start = 2130838130;
			
			// aapt resource value: 0x7f020273
			public const int ic_st_sync = 2130838131;
			
			// aapt resource value: 0x7f020274
			public const int ic_st_tag = 2130838132;
			
			// aapt resource value: 0x7f020275
			public const int ic_stat_arrow_dropdown = 2130838133;
			
			// aapt resource value: 0x7f020276
			public const int ic_stat_calendar = 2130838134;
			
			// aapt resource value: 0x7f020277
			public const int ic_stat_delete_tag = 2130838135;
			
			// aapt resource value: 0x7f020278
			public const int ic_stat_filter = 2130838136;
			
			// aapt resource value: 0x7f020279
			public const int ic_stat_ic_evderen_white = 2130838137;
			
			// aapt resource value: 0x7f02027a
			public const int ic_stat_legend_bottom = 2130838138;
			
			// aapt resource value: 0x7f02027b
			public const int ic_stat_legend_top = 2130838139;
			
			// aapt resource value: 0x7f02027c
			public const int ic_stat_linechart = 2130838140;
			
			// aapt resource value: 0x7f02027d
			public const int ic_stat_list = 2130838141;
			
			// aapt resource value: 0x7f02027e
			public const int ic_stat_minus = 2130838142;
			
			// aapt resource value: 0x7f02027f
			public const int ic_stat_piechart = 2130838143;
			
			// aapt resource value: 0x7f020280
			public const int ic_stat_plus = 2130838144;
			
			// aapt resource value: 0x7f02035d
			public const int ic_toggle_d_p = 2130838365;
			
			// aapt resource value: 0x7f02035e
			public const int ic_toggle_p_d = 2130838366;
			
			// aapt resource value: 0x7f020281
			public const int Icon = 2130838145;
			
			// aapt resource value: 0x7f02035f
			public const int icon = 2130838367;
			
			// aapt resource value: 0x7f020282
			public const int icon_beta = 2130838146;
			
			// aapt resource value: 0x7f020283
			public const int icon_bonus_email = 2130838147;
			
			// aapt resource value: 0x7f020284
			public const int icon_lock_dark = 2130838148;
			
			// aapt resource value: 0x7f020285
			public const int icon_lock_light = 2130838149;
			
			// aapt resource value: 0x7f020286
			public const int icon_no_internet = 2130838150;
			
			// aapt resource value: 0x7f020287
			public const int icon_premium_1 = 2130838151;
			
			// aapt resource value: 0x7f020288
			public const int icon_premium_cloudcopy = 2130838152;
			
			// aapt resource value: 0x7f020289
			public const int icon_premium_export = 2130838153;
			
			// aapt resource value: 0x7f02028a
			public const int icon_premium_familyaccount = 2130838154;
			
			// aapt resource value: 0x7f02028b
			public const int icon_premium_period = 2130838155;
			
			// aapt resource value: 0x7f02028c
			public const int icon_premium_sources = 2130838156;
			
			// aapt resource value: 0x7f02028d
			public const int icon_premium_statistic = 2130838157;
			
			// aapt resource value: 0x7f02028e
			public const int icon_premium_subcategory = 2130838158;
			
			// aapt resource value: 0x7f02028f
			public const int icon_premium_synchronization = 2130838159;
			
			// aapt resource value: 0x7f020290
			public const int icon_premium_webversion = 2130838160;
			
			// aapt resource value: 0x7f020360
			public const int icon_recalculation = 2130838368;
			
			// aapt resource value: 0x7f020361
			public const int icon_shadow = 2130838369;
			
			// aapt resource value: 0x7f020291
			public const int icon_sms_chat = 2130838161;
			
			// aapt resource value: 0x7f020362
			public const int icon_statistics = 2130838370;
			
			// aapt resource value: 0x7f020292
			public const int icon_thanks = 2130838162;
			
			// aapt resource value: 0x7f020293
			public const int IconOld = 2130838163;
			
			// aapt resource value: 0x7f020363
			public const int income_circle_white = 2130838371;
			
			// aapt resource value: 0x7f020294
			public const int income_portrait = 2130838164;
			
			// aapt resource value: 0x7f020364
			public const int item_circle_disabled = 2130838372;
			
			// aapt resource value: 0x7f020365
			public const int item_circle_enabled = 2130838373;
			
			// aapt resource value: 0x7f020366
			public const int item_note_disabled = 2130838374;
			
			// aapt resource value: 0x7f020367
			public const int item_note_enabled = 2130838375;
			
			// aapt resource value: 0x7f020368
			public const int LargeCoinXxh = 2130838376;
			
			// aapt resource value: 0x7f020369
			public const int last_simple_card = 2130838377;
			
			// aapt resource value: 0x7f020295
			public const int line_premium = 2130838165;
			
			// aapt resource value: 0x7f020296
			public const int lock_stat_filter = 2130838166;
			
			// aapt resource value: 0x7f020297
			public const int lock_stat_subc = 2130838167;
			
			// aapt resource value: 0x7f02036a
			public const int Lock_White_Background = 2130838378;
			
			// aapt resource value: 0x7f020298
			public const int logo_evderen = 2130838168;
			
			// aapt resource value: 0x7f02036b
			public const int Main_Plus = 2130838379;
			
			// aapt resource value: 0x7f020299
			public const int minus = 2130838169;
			
			// aapt resource value: 0x7f02036c
			public const int mod_statistic_filter_linear_chart_icon = 2130838380;
			
			// aapt resource value: 0x7f02036d
			public const int mod_statistic_filter_linear_chart_icon_active = 2130838381;
			
			// aapt resource value: 0x7f02029a
			public const int multiply = 2130838170;
			
			// aapt resource value: 0x7f02036e
			public const int navigation_back = 2130838382;
			
			// aapt resource value: 0x7f02029b
			public const int net_1 = 2130838171;
			
			// aapt resource value: 0x7f02029c
			public const int net_2 = 2130838172;
			
			// aapt resource value: 0x7f02029d
			public const int net_3 = 2130838173;
			
			// aapt resource value: 0x7f02036f
			public const int new_badge = 2130838383;
			
			// aapt resource value: 0x7f020370
			public const int nomoon = 2130838384;
			
			// aapt resource value: 0x7f020371
			public const int nomoon_coin_bottom = 2130838385;
			
			// aapt resource value: 0x7f020372
			public const int nomoon_coin_top = 2130838386;
			
			// aapt resource value: 0x7f02029e
			public const int note = 2130838174;
			
			// aapt resource value: 0x7f02029f
			public const int note_icon = 2130838175;
			
			// aapt resource value: 0x7f0202a0
			public const int note_icon_pressed = 2130838176;
			
			// aapt resource value: 0x7f0202a1
			public const int note_ok = 2130838177;
			
			// aapt resource value: 0x7f0202a2
			public const int note_selector = 2130838178;
			
			// aapt resource value: 0x7f020373
			public const int notif_icon = 2130838387;

            // aapt resource value: 0x7f020324
            public const int notification_template_icon_bg = 2130838308;

            // aapt resource value: 0x7f0202a3
            public const int number_button = 2130838179;
			
			// aapt resource value: 0x7f0202a4
			public const int number_button_pressed = 2130838180;
			
			// aapt resource value: 0x7f0202a5
			public const int number_button_selector = 2130838181;
			
			// aapt resource value: 0x7f0202a6
			public const int passcode_star = 2130838182;
			
			// aapt resource value: 0x7f0202a7
			public const int pc_abacus = 2130838183;
			
			// aapt resource value: 0x7f0202a8
			public const int pc_dot_green = 2130838184;
			
			// aapt resource value: 0x7f0202a9
			public const int pc_dot_grey = 2130838185;
			
			// aapt resource value: 0x7f0202aa
			public const int pc_halloween = 2130838186;
			
			// aapt resource value: 0x7f0202ab
			public const int pc_hand = 2130838187;
			
			// aapt resource value: 0x7f0202ac
			public const int pc_star = 2130838188;
			
			// aapt resource value: 0x7f0202ad
			public const int percent = 2130838189;
			
			// aapt resource value: 0x7f020374
			public const int plus_icon_big_inactive_picaso = 2130838388;
			
			// aapt resource value: 0x7f0202ae
			public const int plus_yellow = 2130838190;
			
			// aapt resource value: 0x7f0202af
			public const int popup_bg = 2130838191;
			
			// aapt resource value: 0x7f0202b0
			public const int pr_koshelek = 2130838192;
			
			// aapt resource value: 0x7f0202b1
			public const int pr_koshelek_new = 2130838193;
			
			// aapt resource value: 0x7f0202b2
			public const int premium_1 = 2130838194;
			
			// aapt resource value: 0x7f0202b3
			public const int premium_1_en = 2130838195;
			
			// aapt resource value: 0x7f0202b4
			public const int premium_1_ru = 2130838196;
			
			// aapt resource value: 0x7f0202b5
			public const int premium_2 = 2130838197;
			
			// aapt resource value: 0x7f0202b6
			public const int premium_2_en = 2130838198;
			
			// aapt resource value: 0x7f0202b7
			public const int premium_2_ru = 2130838199;
			
			// aapt resource value: 0x7f0202b8
			public const int premium_3 = 2130838200;
			
			// aapt resource value: 0x7f0202b9
			public const int premium_3_en = 2130838201;
			
			// aapt resource value: 0x7f0202ba
			public const int premium_3_ru = 2130838202;
			
			// aapt resource value: 0x7f0202bb
			public const int premium_4 = 2130838203;
			
			// aapt resource value: 0x7f0202bc
			public const int premium_4_en = 2130838204;
			
			// aapt resource value: 0x7f0202bd
			public const int premium_4_ru = 2130838205;
			
			// aapt resource value: 0x7f0202be
			public const int premium_5 = 2130838206;
			
			// aapt resource value: 0x7f0202bf
			public const int premium_5_en = 2130838207;
			
			// aapt resource value: 0x7f0202c0
			public const int premium_5_ru = 2130838208;
			
			// aapt resource value: 0x7f0202c1
			public const int premium_6 = 2130838209;
			
			// aapt resource value: 0x7f020375
			public const int premium_btn_one_year = 2130838389;
			
			// aapt resource value: 0x7f020376
			public const int premium_btn_one_year_wallet = 2130838390;
			
			// aapt resource value: 0x7f020377
			public const int premium_btn_unlimited = 2130838391;
			
			// aapt resource value: 0x7f020378
			public const int premium_net_by_ck = 2130838392;
			
			// aapt resource value: 0x7f020379
			public const int premium_pitch_1_en = 2130838393;
			
			// aapt resource value: 0x7f02037a
			public const int premium_pitch_1_ru = 2130838394;
			
			// aapt resource value: 0x7f02037b
			public const int premium_pitch_2_en = 2130838395;
			
			// aapt resource value: 0x7f02037c
			public const int premium_pitch_2_ru = 2130838396;
			
			// aapt resource value: 0x7f02037d
			public const int premium_pitch_3_en = 2130838397;
			
			// aapt resource value: 0x7f02037e
			public const int premium_pitch_3_ru = 2130838398;
			
			// aapt resource value: 0x7f02037f
			public const int premium_pitch_4_en = 2130838399;
			
			// aapt resource value: 0x7f020380
			public const int premium_pitch_4_ru = 2130838400;
			
			// aapt resource value: 0x7f020381
			public const int premium_pitch_5_en = 2130838401;
			
			// aapt resource value: 0x7f020382
			public const int premium_pitch_5_ru = 2130838402;
			
			// aapt resource value: 0x7f020383
			public const int premium_pitch_pointer_1 = 2130838403;
			
			// aapt resource value: 0x7f020384
			public const int premium_pitch_pointer_2 = 2130838404;
			
			// aapt resource value: 0x7f020385
			public const int premium_pitch_pointer_3 = 2130838405;
			
			// aapt resource value: 0x7f020386
			public const int premium_pitch_pointer_4 = 2130838406;
			
			// aapt resource value: 0x7f020387
			public const int premium_pitch_pointer_5 = 2130838407;
			
			// aapt resource value: 0x7f020388
			public const int premium_pitch_pointer_6 = 2130838408;
			
			// aapt resource value: 0x7f020389
			public const int premium_pitch_wallet_balance = 2130838409;
			
			// aapt resource value: 0x7f02038a
			public const int premium_pitch_wallet_balance_1 = 2130838410;
			
			// aapt resource value: 0x7f0202c2
			public const int premium_sync = 2130838210;
			
			// aapt resource value: 0x7f0202c3
			public const int progress_bar = 2130838211;
			
			// aapt resource value: 0x7f02038b
			public const int progress_exp = 2130838411;
			
			// aapt resource value: 0x7f02038c
			public const int progress_exp_red = 2130838412;
			
			// aapt resource value: 0x7f02038d
			public const int progress_exp_yellow = 2130838413;
			
			// aapt resource value: 0x7f0202c4
			public const int progress_green = 2130838212;
			
			// aapt resource value: 0x7f0202c5
			public const int progress_lines = 2130838213;
			
			// aapt resource value: 0x7f0202c6
			public const int progress_orange = 2130838214;
			
			// aapt resource value: 0x7f02038e
			public const int progress_red = 2130838414;
			
			// aapt resource value: 0x7f02038f
			public const int ps_indicator_grey = 2130838415;
			
			// aapt resource value: 0x7f020390
			public const int ps_indicator_white = 2130838416;
			
			// aapt resource value: 0x7f0202c7
			public const int question_black = 2130838215;
			
			// aapt resource value: 0x7f0202c8
			public const int question_green = 2130838216;
			
			// aapt resource value: 0x7f0202c9
			public const int question_red = 2130838217;
			
			// aapt resource value: 0x7f0202ca
			public const int question_yellow = 2130838218;
			
			// aapt resource value: 0x7f0202cb
			public const int rate_us_star = 2130838219;
			
			// aapt resource value: 0x7f0202cc
			public const int rate_us_star_checked = 2130838220;
			
			// aapt resource value: 0x7f020391
			public const int rateUsEmptyStar = 2130838417;
			
			// aapt resource value: 0x7f020392
			public const int rateUsFillStar = 2130838418;
			
			// aapt resource value: 0x7f0202cd
			public const int red = 2130838221;
			
			// aapt resource value: 0x7f0202ce
			public const int red_arrow = 2130838222;
			
			// aapt resource value: 0x7f0202cf
			public const int rest_portrait = 2130838223;
			
			// aapt resource value: 0x7f0202d0
			public const int row = 2130838224;
			
			// aapt resource value: 0x7f0202d1
			public const int row_checkable_normal = 2130838225;
			
			// aapt resource value: 0x7f0202d2
			public const int row_checkable_pressed = 2130838226;
			
			// aapt resource value: 0x7f0202d3
			public const int row_checkable_selector = 2130838227;
			
			// aapt resource value: 0x7f0202d4
			public const int sale = 2130838228;
			
			// aapt resource value: 0x7f0202d5
			public const int sale_premium = 2130838229;
			
			// aapt resource value: 0x7f0202d6
			public const int select_icon_bg = 2130838230;
			
			// aapt resource value: 0x7f0202d7
			public const int select_icon_bg_pressed = 2130838231;
			
			// aapt resource value: 0x7f0202d8
			public const int select_icon_bg_selector = 2130838232;
			
			// aapt resource value: 0x7f0202d9
			public const int settings_field_bg = 2130838233;
			
			// aapt resource value: 0x7f0202da
			public const int settings_field_bg_lock = 2130838234;
			
			// aapt resource value: 0x7f0202db
			public const int settings_row = 2130838235;
			
			// aapt resource value: 0x7f0202dc
			public const int settings_spinner_bg = 2130838236;
			
			// aapt resource value: 0x7f020393
			public const int SettingsIconBankOffers = 2130838419;
			
			// aapt resource value: 0x7f020394
			public const int SettingsIconBudget = 2130838420;
			
			// aapt resource value: 0x7f020395
			public const int SettingsIconBudgetPeriod = 2130838421;
			
			// aapt resource value: 0x7f020396
			public const int SettingsIconBudgetStart = 2130838422;
			
			// aapt resource value: 0x7f020397
			public const int SettingsIconCalendar = 2130838423;
			
			// aapt resource value: 0x7f020398
			public const int SettingsIconColoredExpense = 2130838424;
			
			// aapt resource value: 0x7f020399
			public const int SettingsIconCurrency = 2130838425;
			
			// aapt resource value: 0x7f02039a
			public const int SettingsIconDailyReports = 2130838426;
			
			// aapt resource value: 0x7f02039b
			public const int SettingsIconExport = 2130838427;
			
			// aapt resource value: 0x7f02039c
			public const int SettingsIconLanguage = 2130838428;
			
			// aapt resource value: 0x7f02039d
			public const int SettingsIconNotifications = 2130838429;
			
			// aapt resource value: 0x7f02039e
			public const int SettingsIconPassword = 2130838430;
			
			// aapt resource value: 0x7f02039f
			public const int SettingsIconPasswordDelay = 2130838431;
			
			// aapt resource value: 0x7f0203a0
			public const int SettingsIconSounds = 2130838432;
			
			// aapt resource value: 0x7f0202dd
			public const int sh_at = 2130838237;
			
			// aapt resource value: 0x7f0202de
			public const int sh_bottom = 2130838238;
			
			// aapt resource value: 0x7f0202df
			public const int sh_incomes = 2130838239;
			
			// aapt resource value: 0x7f0202e0
			public const int sh_lock = 2130838240;
			
			// aapt resource value: 0x7f0202e1
			public const int sh_mid = 2130838241;
			
			// aapt resource value: 0x7f0202e2
			public const int sh_sms = 2130838242;
			
			// aapt resource value: 0x7f0202e3
			public const int sh_toolbar = 2130838243;
			
			// aapt resource value: 0x7f0202e4
			public const int sh_top = 2130838244;
			
			// aapt resource value: 0x7f0202e5
			public const int sh_white_bottom = 2130838245;
			
			// aapt resource value: 0x7f0202e6
			public const int sh_white_card = 2130838246;
			
			// aapt resource value: 0x7f0202e7
			public const int shadow_bg = 2130838247;
			
			// aapt resource value: 0x7f0202e8
			public const int shadow_st_end = 2130838248;
			
			// aapt resource value: 0x7f0202e9
			public const int shadow_st_mid = 2130838249;
			
			// aapt resource value: 0x7f0202ea
			public const int silver_phone = 2130838250;
			
			// aapt resource value: 0x7f0203a1
			public const int simple_card = 2130838433;
			
			// aapt resource value: 0x7f0203a2
			public const int simple_card_bottom_corners_rounded = 2130838434;
			
			// aapt resource value: 0x7f0202eb
			public const int sms_card_number_help = 2130838251;
			
			// aapt resource value: 0x7f0202ec
			public const int sms_down_arrow = 2130838252;
			
			// aapt resource value: 0x7f0202ed
			public const int sms_down_arrow_pressed = 2130838253;
			
			// aapt resource value: 0x7f0202ee
			public const int sms_icon = 2130838254;
			
			// aapt resource value: 0x7f0202ef
			public const int sms_left_arrow = 2130838255;
			
			// aapt resource value: 0x7f0202f0
			public const int sms_left_arrow_pressed = 2130838256;
			
			// aapt resource value: 0x7f0203a3
			public const int sms_logo = 2130838435;
			
			// aapt resource value: 0x7f0202f1
			public const int sms_right_arrow = 2130838257;
			
			// aapt resource value: 0x7f0202f2
			public const int sms_right_arrow_pressed = 2130838258;
			
			// aapt resource value: 0x7f0203a4
			public const int sms_settings_screenshot = 2130838436;
			
			// aapt resource value: 0x7f0202f3
			public const int sms_up_arrow = 2130838259;
			
			// aapt resource value: 0x7f0202f4
			public const int sms_up_arrow_pressed = 2130838260;
			
			// aapt resource value: 0x7f0202f5
			public const int snippet_1 = 2130838261;
			
			// aapt resource value: 0x7f0202f6
			public const int snippet_2 = 2130838262;
			
			// aapt resource value: 0x7f0202f7
			public const int snippet_3 = 2130838263;
			
			// aapt resource value: 0x7f0202f8
			public const int snippet_4 = 2130838264;
			
			// aapt resource value: 0x7f0202f9
			public const int snippet_5 = 2130838265;
			
			// aapt resource value: 0x7f0202fa
			public const int snippet_6 = 2130838266;
			
			// aapt resource value: 0x7f0203a5
			public const int snippet_btn = 2130838437;
			
			// aapt resource value: 0x7f0203a6
			public const int snippet_btn_no_account = 2130838438;
			
			// aapt resource value: 0x7f0203a7
			public const int snippet_btn_signup = 2130838439;
			
			// aapt resource value: 0x7f0203a8
			public const int snippet_icon0 = 2130838440;
			
			// aapt resource value: 0x7f0203a9
			public const int snippet_icon1 = 2130838441;
			
			// aapt resource value: 0x7f0203aa
			public const int snippet_icon2 = 2130838442;
			
			// aapt resource value: 0x7f0203ab
			public const int snippet_icon3 = 2130838443;
			
			// aapt resource value: 0x7f0203ac
			public const int snippet_icon4 = 2130838444;
			
			// aapt resource value: 0x7f0203ad
			public const int snippet_icon5 = 2130838445;
			
			// aapt resource value: 0x7f0202fb
			public const int spendings_portrait = 2130838267;
			
			// aapt resource value: 0x7f0202fc
			public const int splash = 2130838268;
			
			// aapt resource value: 0x7f0202fd
			public const int splash480x854 = 2130838269;
			
			// aapt resource value: 0x7f0202fe
			public const int splash_screen = 2130838270;
			
			// aapt resource value: 0x7f0202ff
			public const int splashold = 2130838271;
			
			// aapt resource value: 0x7f020300
			public const int stat_filter = 2130838272;
			
			// aapt resource value: 0x7f020301
			public const int stat_filter_pressed = 2130838273;
			
			// aapt resource value: 0x7f020302
			public const int stat_icon = 2130838274;

            // aapt resource value: 0x7f020303
            public const int stat_icon_green = 2130838275;
			
			// aapt resource value: 0x7f020304
			public const int stat_subc = 2130838276;
			
			// aapt resource value: 0x7f020305
			public const int stat_subc_mask = 2130838277;
			
			// aapt resource value: 0x7f020306
			public const int stat_subc_pressed = 2130838278;
			
			// aapt resource value: 0x7f020307
			public const int stat_subc_row = 2130838279;
			
			// aapt resource value: 0x7f020308
			public const int subcat_rdbtn = 2130838280;
			
			// aapt resource value: 0x7f020309
			public const int subcat_rdbtn_checked = 2130838281;
			
			// aapt resource value: 0x7f02030a
			public const int subcat_rdbtn_selector = 2130838282;
			
			// aapt resource value: 0x7f02030b
			public const int swipe_line = 2130838283;
			
			// aapt resource value: 0x7f02030c
			public const int symb_button = 2130838284;
			
			// aapt resource value: 0x7f02030d
			public const int symb_button_pressed = 2130838285;
			
			// aapt resource value: 0x7f02030e
			public const int symb_button_selector = 2130838286;
			
			// aapt resource value: 0x7f0203ae
			public const int sync_button = 2130838446;
			
			// aapt resource value: 0x7f0203af
			public const int sync_button_gray = 2130838447;
			
			// aapt resource value: 0x7f02030f
			public const int tab_center = 2130838287;
			
			// aapt resource value: 0x7f020310
			public const int tab_center_active = 2130838288;
			
			// aapt resource value: 0x7f020311
			public const int tab_center_selector = 2130838289;
			
			// aapt resource value: 0x7f020312
			public const int tab_left = 2130838290;
			
			// aapt resource value: 0x7f020313
			public const int tab_left_active = 2130838291;
			
			// aapt resource value: 0x7f020314
			public const int tab_left_selector = 2130838292;
			
			// aapt resource value: 0x7f020315
			public const int tab_right = 2130838293;
			
			// aapt resource value: 0x7f020316
			public const int tab_right_active = 2130838294;
			
			// aapt resource value: 0x7f020317
			public const int tab_right_selector = 2130838295;
			
			// aapt resource value: 0x7f020318
			public const int tag_st_green_9png = 2130838296;
			
			// aapt resource value: 0x7f020319
			public const int tag_st_red_9png = 2130838297;
			
			// aapt resource value: 0x7f02031a
			public const int title_bar = 2130838298;
			
			// aapt resource value: 0x7f0203b0
			public const int toolbar_debt = 2130838448;
			
			// aapt resource value: 0x7f0203b1
			public const int toolbar_expense = 2130838449;
			
			// aapt resource value: 0x7f0203b2
			public const int toolbar_goal = 2130838450;
			
			// aapt resource value: 0x7f0203b3
			public const int toolbar_income = 2130838451;
			
			// aapt resource value: 0x7f02031b
			public const int trans_bg = 2130838299;
			
			// aapt resource value: 0x7f02031c
			public const int triangle_bottom = 2130838300;
			
			// aapt resource value: 0x7f02031d
			public const int triangle_bottom_active = 2130838301;
			
			// aapt resource value: 0x7f02031e
			public const int triangle_right = 2130838302;
			
			// aapt resource value: 0x7f02031f
			public const int tw = 2130838303;
			
			// aapt resource value: 0x7f0203b4
			public const int update_done = 2130838452;
			
			// aapt resource value: 0x7f0203b5
			public const int update_failed = 2130838453;
			
			// aapt resource value: 0x7f020320
			public const int value = 2130838304;
			
			// aapt resource value: 0x7f020321
			public const int vk = 2130838305;
			
			// aapt resource value: 0x7f020322
			public const int whiteline = 2130838306;
			
			// aapt resource value: 0x7f020323
			public const int widget_preview = 2130838307;
			
			// aapt resource value: 0x7f0203b6
			public const int yellow_plus_tags_btn = 2130838454;
        }
	}
}
#pragma warning restore 1591
