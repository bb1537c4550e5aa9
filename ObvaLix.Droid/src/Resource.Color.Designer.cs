#pragma warning disable 1591

namespace ObvaLix.Droid {
	
	
	/// <summary>
	///  Class containing all the different kinds of constants.
	/// </summary>
	public partial class Resource {

		public partial class Color {
			public const int abc_background_cache_hint_selector_material_dark = 2131493447;
			
			public const int abc_background_cache_hint_selector_material_light = 2131493448;
			
			public const int abc_btn_colored_borderless_text_material = 2131493449;
			
			public const int abc_btn_colored_text_material = 2131493450;
			
			public const int abc_color_highlight_material = 2131493451;
			
			public const int abc_hint_foreground_material_dark = 2131493452;
			
			public const int abc_hint_foreground_material_light = 2131493453;
			
			public const int abc_input_method_navigation_guard = 2131492911;
			
			public const int abc_primary_text_disable_only_material_dark = 2131493454;
			
			public const int abc_primary_text_disable_only_material_light = 2131493455;
			
			public const int abc_primary_text_material_dark = 2131493456;
			
			public const int abc_primary_text_material_light = 2131493457;
			
			public const int abc_search_url_text = 2131493458;
			
			public const int abc_search_url_text_normal = 2131492912;
			
			public const int abc_search_url_text_pressed = 2131492913;
			
			public const int abc_search_url_text_selected = 2131492914;
			
			public const int abc_secondary_text_material_dark = 2131493459;
			
			public const int abc_secondary_text_material_light = 2131493460;
			
			public const int abc_tint_btn_checkable = 2131493461;
			
			public const int abc_tint_default = 2131493462;
			
			public const int abc_tint_edittext = 2131493463;
			
			public const int abc_tint_seek_thumb = 2131493464;
			
			public const int abc_tint_spinner = 2131493465;
			
			public const int abc_tint_switch_track = 2131493466;
			
			public const int accent_material_dark = 2131492915;
			
			public const int accent_material_light = 2131492916;
			
			public const int background_floating_material_dark = 2131492917;
			
			public const int background_floating_material_light = 2131492918;
			
			public const int background_material_dark = 2131492919;
			
			public const int background_material_light = 2131492920;
			
			public const int barcolor = 2131493065;
			
			public const int bg_callout_gray = 2131493066;
			
			public const int bg_create_route_menu = 2131493067;
			
			public const int bg_walk_through = 2131493068;
			
			public const int border_walk_through_pager = 2131493069;
			
			public const int bright_foreground_disabled_material_dark = 2131492921;
			
			public const int bright_foreground_disabled_material_light = 2131492922;
			
			public const int bright_foreground_inverse_material_dark = 2131492923;
			
			public const int bright_foreground_inverse_material_light = 2131492924;
			
			public const int bright_foreground_material_dark = 2131492925;
			
			public const int bright_foreground_material_light = 2131492926;
			
			public const int browser_actions_bg_grey = 2131492864;
			
			public const int browser_actions_divider_color = 2131492865;
			
			public const int browser_actions_text_color = 2131492866;
			
			public const int browser_actions_title_color = 2131492867;
			
			public const int button_material_dark = 2131492927;
			
			public const int button_material_light = 2131492928;
			
			public const int callout_background_color = 2131493070;
			
			public const int cardview_dark_background = 2131492967;
			
			public const int cardview_light_background = 2131492968;
			
			public const int cardview_shadow_end_color = 2131492969;
			
			public const int cardview_shadow_start_color = 2131492970;
			
			public const int checkeditem = 2131493071;
			
			public const int colorAccent = 2131493072;
			
			public const int colorPrimaryDark = 2131493073;
			
			public const int colorPrimaryGray = 2131493074;
			
			public const int color_blue = 2131493075;
			
			public const int common_google_signin_btn_text_dark = 2131493467;
			
			public const int common_google_signin_btn_text_dark_default = 2131493024;
			
			public const int common_google_signin_btn_text_dark_disabled = 2131493025;
			
			public const int common_google_signin_btn_text_dark_focused = 2131493026;
			
			public const int common_google_signin_btn_text_dark_pressed = 2131493027;
			
			public const int common_google_signin_btn_text_light = 2131493468;
			
			public const int common_google_signin_btn_text_light_default = 2131493028;
			
			public const int common_google_signin_btn_text_light_disabled = 2131493029;
			
			public const int common_google_signin_btn_text_light_focused = 2131493030;
			
			public const int common_google_signin_btn_text_light_pressed = 2131493031;
			
			public const int common_google_signin_btn_tint = 2131493469;
			
			public const int contentsbackground = 2131493076;
			
			public const int create_route_status = 2131493077;
			
			public const int create_route_status_active = 2131493078;
			
			public const int design_bottom_navigation_shadow_color = 2131492892;
			
			public const int design_default_color_primary = 2131492893;
			
			public const int design_default_color_primary_dark = 2131492894;
			
			public const int design_error = 2131493470;
			
			public const int design_fab_shadow_end_color = 2131492895;
			
			public const int design_fab_shadow_mid_color = 2131492896;
			
			public const int design_fab_shadow_start_color = 2131492897;
			
			public const int design_fab_stroke_end_inner_color = 2131492898;
			
			public const int design_fab_stroke_end_outer_color = 2131492899;
			
			public const int design_fab_stroke_top_inner_color = 2131492900;
			
			public const int design_fab_stroke_top_outer_color = 2131492901;
			
			public const int design_snackbar_background_color = 2131492902;
			
			public const int design_tint_password_toggle = 2131493471;
			
			public const int dim_foreground_disabled_material_dark = 2131492929;
			
			public const int dim_foreground_disabled_material_light = 2131492930;
			
			public const int dim_foreground_material_dark = 2131492931;
			
			public const int dim_foreground_material_light = 2131492932;
			
			public const int dropshadow = 2131493079;
			
			public const int dropshadow_edit_location_layer1 = 2131493080;
			
			public const int dropshadow_edit_location_layer2 = 2131493081;
			
			public const int dropshadow_edit_location_layer3 = 2131493082;
			
			public const int dropshadow_edit_location_layer4 = 2131493083;
			
			public const int dropshadow_edit_location_layer5 = 2131493084;
			
			public const int dropshadow_edit_location_layer6 = 2131493085;
			
			public const int edittextinputcolor = 2131493086;
			
			public const int error_color_material_dark = 2131492933;
			
			public const int error_color_material_light = 2131492934;
			
			public const int fm_walk_through_bg_color = 2131493087;
			
			public const int fm_walk_through_text_color = 2131493088;
			
			public const int fmw_gray_7f = 2131493089;
			
			public const int fontBlack = 2131493090;
			
			public const int font_callout_gray = 2131493091;
			
			public const int font_color_black = 2131493092;
			
			public const int font_color_blue = 2131493093;
			
			public const int foreground_material_dark = 2131492935;
			
			public const int foreground_material_light = 2131492936;
			
			public const int gst_4dwhite = 2131493094;
			
			public const int gst_80white = 2131493095;
			
			public const int gst_black_202020 = 2131493096;
			
			public const int gst_black_80202020 = 2131493097;
			
			public const int gst_gray_44 = 2131493098;
			
			public const int gst_gray_73999999 = 2131493099;
			
			public const int gst_gray_74 = 2131493100;
			
			public const int gst_gray_8044 = 2131493101;
			
			public const int gst_gray_aa = 2131493102;
			
			public const int gst_gray_cb = 2131493103;
			
			public const int gst_reminder_tab_text_color = 2131493472;
			
			public const int gst_white = 2131493104;
			
			public const int gvw_black = 2131493105;
			
			public const int gvw_black_a50 = 2131493106;
			
			public const int gvw_black_a90 = 2131493107;
			
			public const int gvw_black_gray_1a = 2131493108;
			
			public const int gvw_black_gray_1a_a45 = 2131493109;
			
			public const int gvw_dialog_background = 2131493110;
			
			public const int gvw_gray_1a = 2131493059;
			
			public const int gvw_gray_1a_a45 = 2131493111;
			
			public const int gvw_gray_1a_a50 = 2131493112;
			
			public const int gvw_gray_1a_a70 = 2131493113;
			
			public const int gvw_gray_5c6366 = 2131493114;
			
			public const int gvw_gray_77 = 2131493060;
			
			public const int gvw_gray_a1a4a8 = 2131493061;
			
			public const int gvw_gray_b9 = 2131493115;
			
			public const int gvw_gray_ba = 2131493116;
			
			public const int gvw_gray_bb = 2131493117;
			
			public const int gvw_gray_c1 = 2131493118;
			
			public const int gvw_gray_cc = 2131493119;
			
			public const int gvw_gray_dc = 2131493120;
			
			public const int gvw_gray_de = 2131493121;
			
			public const int gvw_gray_df = 2131493122;
			
			public const int gvw_gray_e4 = 2131493123;
			
			public const int gvw_gray_ed = 2131493124;
			
			public const int gvw_gray_ef = 2131493062;
			
			public const int gvw_red_e30b20 = 2131493125;
			
			public const int gvw_red_ed2a1d = 2131493126;
			
			public const int gvw_title_under_line_color = 2131493127;
			
			public const int gvw_white_a45 = 2131493128;
			
			public const int gvw_white_a70 = 2131493129;
			
			public const int highlighted_text_material_dark = 2131492937;
			
			public const int highlighted_text_material_light = 2131492938;
			
			public const int hintwhite = 2131493130;
			
			public const int input_data_text_active = 2131493131;
			
			public const int input_data_text_inactive = 2131493132;
			
			public const int lb_action_text_color = 2131492971;
			
			public const int lb_background_protection = 2131492972;
			
			public const int lb_basic_card_bg_color = 2131492973;
			
			public const int lb_basic_card_content_text_color = 2131492974;
			
			public const int lb_basic_card_info_bg_color = 2131492975;
			
			public const int lb_basic_card_title_text_color = 2131492976;
			
			public const int lb_browse_header_color = 2131492977;
			
			public const int lb_browse_header_description_color = 2131492978;
			
			public const int lb_browse_title_color = 2131492979;
			
			public const int lb_control_button_color = 2131492980;
			
			public const int lb_control_button_text = 2131492981;
			
			public const int lb_default_brand_color = 2131492982;
			
			public const int lb_default_brand_color_dark = 2131492983;
			
			public const int lb_default_search_color = 2131492984;
			
			public const int lb_default_search_icon_color = 2131492985;
			
			public const int lb_details_description_body_color = 2131492986;
			
			public const int lb_details_description_color = 2131492987;
			
			public const int lb_details_overview_bg_color = 2131492988;
			
			public const int lb_error_background_color_opaque = 2131492989;
			
			public const int lb_error_background_color_translucent = 2131492990;
			
			public const int lb_error_message = 2131492991;
			
			public const int lb_grey = 2131492992;
			
			public const int lb_guidedactions_background = 2131492993;
			
			public const int lb_guidedactions_background_dark = 2131492994;
			
			public const int lb_guidedactions_item_unselected_text_color = 2131492995;
			
			public const int lb_list_item_unselected_text_color = 2131492996;
			
			public const int lb_media_background_color = 2131492997;
			
			public const int lb_page_indicator_arrow_background = 2131492998;
			
			public const int lb_page_indicator_arrow_shadow = 2131492999;
			
			public const int lb_page_indicator_dot = 2131493000;
			
			public const int lb_playback_background_progress_color = 2131493001;
			
			public const int lb_playback_controls_background_dark = 2131493002;
			
			public const int lb_playback_controls_background_light = 2131493003;
			
			public const int lb_playback_controls_time_text_color = 2131493004;
			
			public const int lb_playback_icon_highlight_no_theme = 2131493005;
			
			public const int lb_playback_media_row_highlight_color = 2131493006;
			
			public const int lb_playback_media_row_separator_highlight_color = 2131493007;
			
			public const int lb_playback_now_playing_bar_color = 2131493008;
			
			public const int lb_playback_progress_color_no_theme = 2131493009;
			
			public const int lb_playback_progress_secondary_color_no_theme = 2131493010;
			
			public const int lb_playback_secondary_progress_color = 2131493011;
			
			public const int lb_preference_item_category_text_color = 2131493012;
			
			public const int lb_search_bar_hint = 2131493013;
			
			public const int lb_search_bar_hint_speech_mode = 2131493014;
			
			public const int lb_search_bar_text = 2131493015;
			
			public const int lb_search_bar_text_speech_mode = 2131493016;
			
			public const int lb_search_plate_hint_text_color = 2131493017;
			
			public const int lb_speech_orb_not_recording = 2131493018;
			
			public const int lb_speech_orb_not_recording_icon = 2131493019;
			
			public const int lb_speech_orb_not_recording_pulsed = 2131493020;
			
			public const int lb_speech_orb_recording = 2131493021;
			
			public const int lb_tv_white = 2131493022;
			
			public const int lb_view_dim_mask_color = 2131493023;
			
			public const int lightgray = 2131493133;
			
			public const int lineBlack = 2131493134;
			
			public const int lineRed = 2131493135;
			
			public const int lineRed_inactive = 2131493136;
			
			public const int lineYellow = 2131493137;
			
			public const int main_background_color = 2131493138;
			
			public const int material_blue_grey_800 = 2131492939;
			
			public const int material_blue_grey_900 = 2131492940;
			
			public const int material_blue_grey_950 = 2131492941;
			
			public const int material_deep_teal_200 = 2131492942;
			
			public const int material_deep_teal_500 = 2131492943;
			
			public const int material_grey_100 = 2131492944;
			
			public const int material_grey_300 = 2131492945;
			
			public const int material_grey_50 = 2131492946;
			
			public const int material_grey_600 = 2131492947;
			
			public const int material_grey_800 = 2131492948;
			
			public const int material_grey_850 = 2131492949;
			
			public const int material_grey_900 = 2131492950;
			
			public const int mdw_activity_detail_background_color = 2131493139;
			
			public const int mdw_activity_detail_common_chart_background = 2131493140;
			
			public const int mdw_activity_detail_common_chart_day_time_text_color = 2131493141;
			
			public const int mdw_activity_detail_common_chart_step_text_color = 2131493142;
			
			public const int mdw_activity_detail_common_title_text_color = 2131493143;
			
			public const int mdw_activity_detail_divider_color = 2131493144;
			
			public const int mdw_activity_detail_rows_background_color = 2131493145;
			
			public const int mdw_activity_detail_sub_title_text_color = 2131493146;
			
			public const int mdw_activity_detail_text_color = 2131493147;
			
			public const int mdw_activitylog_detail_graph_bg_color = 2131493148;
			
			public const int mdw_activitylog_detail_now_logging_bg_color = 2131493149;
			
			public const int mdw_activitylog_detail_title_text_bg_color = 2131493150;
			
			public const int mdw_activitylog_detail_top_bg_color = 2131493151;
			
			public const int mdw_activitylog_gps_message_text_color = 2131493152;
			
			public const int mdw_activitylog_gpx_btn_bg_color = 2131493153;
			
			public const int mdw_activitylog_no_points_text_color = 2131493154;
			
			public const int mdw_activitylog_tab_bg_color = 2131493155;
			
			public const int mdw_birthday_select_picker_background_color = 2131493156;
			
			public const int mdw_birthday_select_picker_divider_color = 2131493157;
			
			public const int mdw_birthday_select_picker_text_color = 2131493158;
			
			public const int mdw_bottom_button_background = 2131493159;
			
			public const int mdw_bottom_button_send_text_color = 2131493160;
			
			public const int mdw_bottom_button_text_color = 2131493161;
			
			public const int mdw_button_send_watch_background = 2131493162;
			
			public const int mdw_button_send_watch_background_disable = 2131493163;
			
			public const int mdw_calendar_day_background = 2131493164;
			
			public const int mdw_calendar_day_graph_background = 2131493165;
			
			public const int mdw_calendar_day_graph_over = 2131493166;
			
			public const int mdw_calendar_day_graph_target = 2131493167;
			
			public const int mdw_calendar_day_stroke_color_selected = 2131493168;
			
			public const int mdw_calendar_day_text_color = 2131493169;
			
			public const int mdw_calendar_day_text_color_disable = 2131493170;
			
			public const int mdw_calendar_detail_background_color = 2131493171;
			
			public const int mdw_calendar_detail_text_color = 2131493172;
			
			public const int mdw_calendar_divider_color = 2131493173;
			
			public const int mdw_calendar_today_background = 2131493174;
			
			public const int mdw_calendar_week_background_color = 2131493175;
			
			public const int mdw_calendar_week_text_color = 2131493176;
			
			public const int mdw_calendar_year_month_text_color = 2131493177;
			
			public const int mdw_connect_guide_dialog_bg_color = 2131493178;
			
			public const int mdw_description_text_color = 2131493179;
			
			public const int mdw_font_black = 2131493180;
			
			public const int mdw_guide_dialog_frame_bg_color = 2131493181;
			
			public const int mdw_guide_dialog_frame_description_bg_color = 2131493182;
			
			public const int mdw_guide_dialog_frame_description_line_color = 2131493183;
			
			public const int mdw_guide_dialog_frame_line_color = 2131493184;
			
			public const int mdw_guide_dialog_label_text_color = 2131493185;
			
			public const int mdw_guide_dialog_text_color = 2131493186;
			
			public const int mdw_location_indicator_bg_color = 2131493187;
			
			public const int mdw_location_indicator_description_text_color = 2131493188;
			
			public const int mdw_location_indicator_frame_bg_color = 2131493189;
			
			public const int mdw_location_indicator_frame_line_color = 2131493190;
			
			public const int mdw_location_indicator_guide_btn_bg_color = 2131493191;
			
			public const int mdw_location_indicator_guide_btn_text_color = 2131493192;
			
			public const int mdw_location_indicator_title_text_color = 2131493193;
			
			public const int mdw_location_point_clear_btn_bg = 2131493194;
			
			public const int mdw_location_point_clear_btn_text_color = 2131493195;
			
			public const int mdw_location_point_item_output_text_color = 2131493196;
			
			public const int mdw_location_point_item_separate_line_color = 2131493197;
			
			public const int mdw_location_point_item_title_text_color = 2131493198;
			
			public const int mdw_location_point_output_area_color = 2131493199;
			
			public const int mdw_map_expand_cancel_btn_bg_color = 2131493200;
			
			public const int mdw_map_expand_cancel_btn_text_color = 2131493201;
			
			public const int mdw_point_list_delete_btn_bg_color = 2131493202;
			
			public const int mdw_point_list_item_altitude_text_color = 2131493203;
			
			public const int mdw_point_list_item_bg_color = 2131493204;
			
			public const int mdw_point_list_item_date_text_color = 2131493205;
			
			public const int mdw_point_list_item_title_text_color = 2131493206;
			
			public const int mdw_profile_setting_bg_color = 2131493207;
			
			public const int mdw_select_date_spinner_item_text_color = 2131493208;
			
			public const int mdw_setting_item_text_color = 2131493209;
			
			public const int mdw_setting_subtitle_color = 2131493210;
			
			public const int mdw_settings_item_background_color = 2131493211;
			
			public const int mdw_settings_item_divider_color = 2131493212;
			
			public const int mdw_settings_item_text_color_selected = 2131493213;
			
			public const int mdw_settings_item_text_color_unselected = 2131493214;
			
			public const int mdw_settings_item_unit_text_color = 2131493215;
			
			public const int mdw_settings_selected_background_color = 2131493216;
			
			public const int mdw_step_tracker_calendar_bg_color = 2131493217;
			
			public const int mdw_step_tracker_detail_bg_color = 2131493218;
			
			public const int mdw_title_font_color = 2131493219;
			
			public const int mdw_transfer_bg_color = 2131493220;
			
			public const int mdw_transfer_message_text_color = 2131493221;
			
			public const int mdw_transparent = 2131493222;
			
			public const int mdw_under_title_divider_color = 2131493223;
			
			public const int mdw_unit_setting_bg_color = 2131493224;
			
			public const int mdw_vertical_row_five_page_background_color = 2131493225;
			
			public const int mdw_vertical_row_five_page_gradient_first_in = 2131493226;
			
			public const int mdw_vertical_row_five_page_gradient_first_out = 2131493227;
			
			public const int mdw_vertical_row_five_page_gradient_second_in = 2131493228;
			
			public const int mdw_vertical_row_five_page_gradient_second_out = 2131493229;
			
			public const int mdw_walk_through_bg_color = 2131493230;
			
			public const int mdw_walk_through_text_color = 2131493231;
			
			public const int mr_cast_meta_black_scrim = 2131492868;
			
			public const int mr_cast_meta_default_background = 2131492869;
			
			public const int mr_cast_meta_default_text_color = 2131492870;
			
			public const int mr_cast_progressbar_background_dark = 2131492871;
			
			public const int mr_cast_progressbar_background_light = 2131492872;
			
			public const int mr_cast_progressbar_progress_and_thumb_dark = 2131492873;
			
			public const int mr_cast_progressbar_progress_and_thumb_light = 2131492874;
			
			public const int mr_cast_route_divider_dark = 2131492875;
			
			public const int mr_cast_route_divider_light = 2131492876;
			
			public const int mr_dynamic_dialog_background_dark = 2131492877;
			
			public const int mr_dynamic_dialog_background_light = 2131492878;
			
			public const int mr_dynamic_dialog_header_text_color_dark = 2131492879;
			
			public const int mr_dynamic_dialog_header_text_color_light = 2131492880;
			
			public const int mr_dynamic_dialog_icon_dark = 2131492881;
			
			public const int mr_dynamic_dialog_icon_light = 2131492882;
			
			public const int mr_dynamic_dialog_route_text_color_dark = 2131492883;
			
			public const int mr_dynamic_dialog_route_text_color_light = 2131492884;
			
			public const int mtrl_bottom_nav_colored_item_tint = 2131493473;
			
			public const int mtrl_bottom_nav_item_tint = 2131493474;
			
			public const int mtrl_btn_bg_color_disabled = 2131492903;
			
			public const int mtrl_btn_bg_color_selector = 2131493475;
			
			public const int mtrl_btn_ripple_color = 2131493476;
			
			public const int mtrl_btn_stroke_color_selector = 2131493477;
			
			public const int mtrl_btn_text_btn_ripple_color = 2131493478;
			
			public const int mtrl_btn_text_color_disabled = 2131492904;
			
			public const int mtrl_btn_text_color_selector = 2131493479;
			
			public const int mtrl_btn_transparent_bg_color = 2131492905;
			
			public const int mtrl_chip_background_color = 2131493480;
			
			public const int mtrl_chip_close_icon_tint = 2131493481;
			
			public const int mtrl_chip_ripple_color = 2131493482;
			
			public const int mtrl_chip_text_color = 2131493483;
			
			public const int mtrl_fab_ripple_color = 2131493484;
			
			public const int mtrl_scrim_color = 2131492906;
			
			public const int mtrl_tabs_colored_ripple_color = 2131493485;
			
			public const int mtrl_tabs_icon_color_selector = 2131493486;
			
			public const int mtrl_tabs_icon_color_selector_colored = 2131493487;
			
			public const int mtrl_tabs_legacy_text_color_selector = 2131493488;
			
			public const int mtrl_tabs_ripple_color = 2131493489;
			
			public const int mtrl_text_btn_text_color_selector = 2131493490;
			
			public const int mtrl_textinput_default_box_stroke_color = 2131492907;
			
			public const int mtrl_textinput_disabled_color = 2131492908;
			
			public const int mtrl_textinput_filled_box_default_background_color = 2131492909;
			
			public const int mtrl_textinput_hovered_box_stroke_color = 2131492910;
			
			public const int notification_action_color_filter = 2131492888;
			
			public const int notification_icon_bg_color = 2131492889;
			
			public const int notification_material_background_media_default_color = 2131492885;
			
			public const int primary_dark_material_dark = 2131492951;
			
			public const int primary_dark_material_light = 2131492952;
			
			public const int pager_font_background_color = 2131493232;
			
			public const int pager_font_foreground_color = 2131493233;
			
			public const int primary_material_dark = 2131492953;
			
			public const int primary_material_light = 2131492954;
			
			public const int primary_text_default_material_dark = 2131492886;
			
			public const int primary_text_default_material_light = 2131492955;
			
			public const int primary_text_disabled_material_dark = 2131492956;
			
			public const int primary_text_disabled_material_light = 2131492957;
			
			public const int punctuationline = 2131493234;
			
			public const int ripple_material_dark = 2131492958;
			
			public const int ripple_material_light = 2131492890;
			
			public const int rm_alpha_red = 2131493235;
			
			public const int rm_button_red = 2131493236;
			
			public const int rmw_black = 2131493237;
			
			public const int rmw_black_a80 = 2131493238;
			
			public const int rmw_gray_20 = 2131493239;
			
			public const int rmw_gray_33 = 2131493240;
			
			public const int rmw_gray_36 = 2131493241;
			
			public const int rmw_gray_44 = 2131493242;
			
			public const int rmw_gray_66 = 2131493243;
			
			public const int rmw_gray_77 = 2131493244;
			
			public const int rmw_gray_7f = 2131493245;
			
			public const int searchbarshadow = 2131493246;
			
			public const int searchgray = 2131493247;
			
			public const int secondary_text_default_material_dark = 2131492887;
			
			public const int secondary_text_default_material_light = 2131492891;
			
			public const int secondary_text_disabled_material_dark = 2131492959;
			
			public const int secondary_text_disabled_material_light = 2131492960;
			
			public const int sns_posting_fbcolor = 2131493248;
			
			public const int sns_posting_logoutcolor = 2131493249;
			
			public const int sns_posting_tagcolor = 2131493250;
			
			public const int sns_posting_textcolor = 2131493251;
			
			public const int sns_posting_twcolor = 2131493252;
			
			public const int sns_posting_twcount = 2131493253;
			
			public const int stw_activity_detail_background_color = 2131493254;
			
			public const int stw_activity_detail_common_button_share_stroke_color = 2131493255;
			
			public const int stw_activity_detail_common_chart_background = 2131493256;
			
			public const int stw_activity_detail_common_chart_day_time_text_color = 2131493257;
			
			public const int stw_activity_detail_common_chart_step_text_color = 2131493258;
			
			public const int stw_activity_detail_common_title_text_color = 2131493259;
			
			public const int stw_activity_detail_divider_color = 2131493260;
			
			public const int stw_activity_detail_map_data_text_color = 2131493261;
			
			public const int stw_activity_detail_map_unit_text_color = 2131493262;
			
			public const int stw_activity_detail_sub_title_text_color = 2131493263;
			
			public const int stw_activity_detail_text_color = 2131493264;
			
			public const int stw_birthday_select_picker_background_color = 2131493265;
			
			public const int stw_birthday_select_picker_divider_color = 2131493266;
			
			public const int stw_birthday_select_picker_text_color = 2131493267;
			
			public const int stw_bottom_button_background = 2131493268;
			
			public const int stw_bottom_button_send_text_color = 2131493269;
			
			public const int stw_bottom_button_text_color = 2131493270;
			
			public const int stw_button_send_watch_background = 2131493271;
			
			public const int stw_button_send_watch_background_disable = 2131493272;
			
			public const int stw_button_share_text_color = 2131493273;
			
			public const int stw_calendar_day_background = 2131493274;
			
			public const int stw_calendar_day_graph_background = 2131493275;
			
			public const int stw_calendar_day_graph_over = 2131493276;
			
			public const int stw_calendar_day_graph_target = 2131493277;
			
			public const int stw_calendar_day_stroke_color_selected = 2131493278;
			
			public const int stw_calendar_day_text_color = 2131493279;
			
			public const int stw_calendar_day_text_color_disable = 2131493280;
			
			public const int stw_calendar_detail_background_color = 2131493281;
			
			public const int stw_calendar_detail_text_color = 2131493282;
			
			public const int stw_calendar_divider_color = 2131493283;
			
			public const int stw_calendar_today_background = 2131493284;
			
			public const int stw_calendar_week_background_color = 2131493285;
			
			public const int stw_calendar_week_text_color = 2131493286;
			
			public const int stw_calendar_year_month_text_color = 2131493287;
			
			public const int stw_deploy_map_button_background = 2131493288;
			
			public const int stw_deploy_map_button_text_color = 2131493289;
			
			public const int stw_description_text_color = 2131493290;
			
			public const int stw_dialog_background = 2131493291;
			
			public const int stw_edit_interval_detail_countdown_label_text_color = 2131493292;
			
			public const int stw_edit_interval_detail_label_text_color = 2131493293;
			
			public const int stw_edit_interval_detail_name_background = 2131493294;
			
			public const int stw_edit_interval_detail_set_count_background = 2131493295;
			
			public const int stw_edit_interval_detail_set_count_text_color = 2131493296;
			
			public const int stw_edit_interval_detail_set_count_up_down_background = 2131493297;
			
			public const int stw_edit_interval_detail_title_text_color = 2131493298;
			
			public const int stw_edit_interval_detail_title_text_color_hint = 2131493299;
			
			public const int stw_edit_interval_select_time_dialog_divider_color = 2131493300;
			
			public const int stw_edit_interval_select_time_dialog_title_text_color = 2131493301;
			
			public const int stw_edit_interval_select_time_unit_text_color = 2131493302;
			
			public const int stw_edit_stopwatch_detail_list_item_background = 2131493303;
			
			public const int stw_edit_stopwatch_detail_list_other_item_text_color = 2131493304;
			
			public const int stw_edit_stopwatch_detail_list_split_item_text_color = 2131493305;
			
			public const int stw_edit_stopwatch_detail_list_title_background = 2131493306;
			
			public const int stw_edit_stopwatch_detail_list_title_text_color = 2131493307;
			
			public const int stw_font_black = 2131493308;
			
			public const int stw_guide_dialog_background = 2131493309;
			
			public const int stw_guide_dialog_button_left_background = 2131493310;
			
			public const int stw_guide_dialog_button_left_text_color = 2131493311;
			
			public const int stw_guide_dialog_button_ok_background = 2131493312;
			
			public const int stw_guide_dialog_button_ok_text_color = 2131493313;
			
			public const int stw_guide_dialog_label_text_color = 2131493314;
			
			public const int stw_guide_dialog_text_color = 2131493315;
			
			public const int stw_interval_detail_bottom_button_background = 2131493316;
			
			public const int stw_interval_detail_bottom_button_text_color = 2131493317;
			
			public const int stw_interval_detail_divider_color = 2131493318;
			
			public const int stw_interval_detail_set_unit_text_color = 2131493319;
			
			public const int stw_interval_detail_setting_item_background = 2131493320;
			
			public const int stw_interval_detail_setting_item_label_color = 2131493321;
			
			public const int stw_interval_detail_setting_item_label_text_color = 2131493322;
			
			public const int stw_interval_detail_setting_item_text_color = 2131493323;
			
			public const int stw_interval_detail_setting_item_text_color_disable = 2131493324;
			
			public const int stw_interval_detail_share_background = 2131493325;
			
			public const int stw_interval_detail_share_background_selected = 2131493326;
			
			public const int stw_interval_detail_share_background_stroke = 2131493327;
			
			public const int stw_interval_detail_share_label_countdown_background = 2131493328;
			
			public const int stw_interval_detail_share_label_countdown_text_color = 2131493329;
			
			public const int stw_interval_detail_share_label_watch_text_color = 2131493330;
			
			public const int stw_interval_detail_share_text_color = 2131493331;
			
			public const int stw_interval_detail_share_text_color_disable = 2131493332;
			
			public const int stw_interval_detail_share_text_color_selected = 2131493333;
			
			public const int stw_interval_detail_time_divider_color = 2131493334;
			
			public const int stw_interval_detail_time_text_color = 2131493335;
			
			public const int stw_interval_detail_total_label_text_color = 2131493336;
			
			public const int stw_interval_detail_total_time_text_color = 2131493337;
			
			public const int stw_interval_id_rest = 2131493338;
			
			public const int stw_interval_id_rush = 2131493339;
			
			public const int stw_interval_id_work_a = 2131493340;
			
			public const int stw_interval_id_work_b = 2131493341;
			
			public const int stw_interval_list_background = 2131493342;
			
			public const int stw_interval_list_bottom_button_background = 2131493343;
			
			public const int stw_interval_list_bottom_button_text_color = 2131493344;
			
			public const int stw_interval_list_divider_color = 2131493345;
			
			public const int stw_interval_list_item_data_text_color = 2131493346;
			
			public const int stw_interval_list_item_data_unit_text_color = 2131493347;
			
			public const int stw_interval_list_item_name_text_color = 2131493348;
			
			public const int stw_interval_list_item_selected_stroke_color = 2131493349;
			
			public const int stw_interval_list_item_time_set_divider = 2131493350;
			
			public const int stw_interval_list_item_total_text_color = 2131493351;
			
			public const int stw_interval_time_gradient_in = 2131493352;
			
			public const int stw_interval_time_gradient_out = 2131493353;
			
			public const int stw_interval_time_selector_selected_rest = 2131493354;
			
			public const int stw_interval_time_selector_selected_rush = 2131493355;
			
			public const int stw_interval_time_selector_selected_work_a = 2131493356;
			
			public const int stw_interval_time_selector_selected_work_b = 2131493357;
			
			public const int stw_map_area_color_normal = 2131493358;
			
			public const int stw_map_area_color_selected = 2131493359;
			
			public const int stw_picker_dialog_background = 2131493360;
			
			public const int stw_progress_background = 2131493361;
			
			public const int stw_select_date_spinner_background = 2131493362;
			
			public const int stw_select_date_spinner_divider_color = 2131493363;
			
			public const int stw_select_date_spinner_item_text_color = 2131493364;
			
			public const int stw_select_date_spinner_title_text_color = 2131493365;
			
			public const int stw_select_date_spinner_unit_text_color = 2131493366;
			
			public const int stw_setting_border_line = 2131493367;
			
			public const int stw_setting_item_text_color = 2131493368;
			
			public const int stw_setting_subtitle_color = 2131493369;
			
			public const int stw_setting_title_color = 2131493370;
			
			public const int stw_settings_item_background_color = 2131493371;
			
			public const int stw_settings_item_text_color_selected = 2131493372;
			
			public const int stw_settings_item_text_color_unselected = 2131493373;
			
			public const int stw_settings_item_unit_text_color = 2131493374;
			
			public const int stw_share_course_color_a = 2131493375;
			
			public const int stw_share_course_color_b = 2131493376;
			
			public const int stw_share_item_selected = 2131493377;
			
			public const int stw_share_log_bottom_button_background = 2131493378;
			
			public const int stw_share_log_bottom_button_text_color = 2131493379;
			
			public const int stw_share_log_item_selected = 2131493380;
			
			public const int stw_share_log_nothing_data_text_color = 2131493381;
			
			public const int stw_share_log_tab_text_color = 2131493382;
			
			public const int stw_share_tab_share_button_background = 2131493383;
			
			public const int stw_share_tab_share_button_background_selected = 2131493384;
			
			public const int stw_share_tab_share_button_text_color = 2131493385;
			
			public const int stw_share_tap_more_background = 2131493386;
			
			public const int stw_share_tap_more_text_color = 2131493387;
			
			public const int stw_share_target_facebook = 2131493388;
			
			public const int stw_share_target_instagram = 2131493389;
			
			public const int stw_share_target_twitter = 2131493390;
			
			public const int stw_sns_posting_twcount = 2131493391;
			
			public const int stw_stopwatch_detail_achievement_item_background = 2131493392;
			
			public const int stw_stopwatch_detail_achievement_item_text_color = 2131493393;
			
			public const int stw_stopwatch_detail_list_item_background_normal = 2131493394;
			
			public const int stw_stopwatch_detail_list_item_background_selected = 2131493395;
			
			public const int stw_stopwatch_detail_list_item_difference_text_color = 2131493396;
			
			public const int stw_stopwatch_detail_list_item_lap_split_text_color = 2131493397;
			
			public const int stw_stopwatch_detail_list_item_no_text_color = 2131493398;
			
			public const int stw_stopwatch_detail_list_title_background = 2131493399;
			
			public const int stw_stopwatch_detail_list_title_text_color = 2131493400;
			
			public const int stw_stopwatch_detail_param_item_background = 2131493401;
			
			public const int stw_stopwatch_detail_param_item_text_color = 2131493402;
			
			public const int stw_stopwatch_detail_param_title_text_color = 2131493403;
			
			public const int stw_stopwatch_list_item_background = 2131493404;
			
			public const int stw_stopwatch_list_item_other_text_color = 2131493405;
			
			public const int stw_stopwatch_list_item_start_time_text_color = 2131493406;
			
			public const int stw_tab_skew_color_normal = 2131493407;
			
			public const int stw_tab_skew_color_selected = 2131493408;
			
			public const int stw_take_in_guide_dialog_button_background = 2131493409;
			
			public const int stw_take_in_guide_dialog_button_text_color = 2131493410;
			
			public const int stw_target_time_settings_label_countdown_text_color = 2131493411;
			
			public const int stw_target_time_settings_label_total_text_color = 2131493412;
			
			public const int stw_target_time_settings_label_total_text_color_disable = 2131493413;
			
			public const int stw_target_time_settings_list_item_background = 2131493414;
			
			public const int stw_target_time_settings_list_item_divider_color = 2131493415;
			
			public const int stw_target_time_settings_list_item_lap_text_color = 2131493416;
			
			public const int stw_target_time_settings_list_item_lap_text_color_disable = 2131493417;
			
			public const int stw_target_time_settings_list_item_no_text_color = 2131493418;
			
			public const int stw_target_time_settings_list_item_no_text_color_disable = 2131493419;
			
			public const int stw_target_time_settings_list_item_skip_text_color = 2131493420;
			
			public const int stw_target_time_settings_list_item_split_text_color = 2131493421;
			
			public const int stw_target_time_settings_list_item_split_text_color_disable = 2131493422;
			
			public const int stw_target_time_settings_list_label_background = 2131493423;
			
			public const int stw_target_time_settings_list_label_text_color = 2131493424;
			
			public const int stw_target_time_settings_off_message_text_color = 2131493425;
			
			public const int stw_target_time_settings_total_text_color = 2131493426;
			
			public const int stw_target_time_settings_total_text_color_disable = 2131493427;
			
			public const int stw_title_color = 2131493428;
			
			public const int stw_title_tab_text_color = 2131493429;
			
			public const int stw_transfer_message_text_color = 2131493430;
			
			public const int stw_under_title_divider_color = 2131493431;
			
			public const int stw_unit_settings_button_ok_background_color = 2131493432;
			
			public const int stw_unit_settings_button_ok_text_color = 2131493433;
			
			public const int stw_vertical_row_five_page_background_color = 2131493434;
			
			public const int stw_vertical_row_five_page_gradient_first_in = 2131493435;
			
			public const int stw_vertical_row_five_page_gradient_first_out = 2131493436;
			
			public const int stw_vertical_row_five_page_gradient_second_in = 2131493437;
			
			public const int stw_vertical_row_five_page_gradient_second_out = 2131493438;
			
			public const int stw_view_target_image_list_divider_color = 2131493439;
			
			public const int stw_view_target_image_list_target_color = 2131493440;
			
			public const int stw_view_target_image_list_target_color_selected = 2131493441;
			
			public const int stw_view_target_image_list_target_text_color = 2131493442;
			
			public const int stw_walk_through_text_color = 2131493443;
			
			public const int sw_graph_flag_fastest_text_bg = 2131493032;
			
			public const int sw_graph_flag_kph_text_bg = 2131493033;
			
			public const int sw_graph_flag_text = 2131493034;
			
			public const int sw_graph_line_gray_fill = 2131493035;
			
			public const int sw_graph_line_gray_stroke = 2131493036;
			
			public const int sw_graph_line_green_fill = 2131493037;
			
			public const int sw_graph_line_green_stroke = 2131493038;
			
			public const int sw_graph_line_yellow_fill = 2131493039;
			
			public const int sw_graph_line_yellow_stroke = 2131493040;
			
			public const int sw_graph_list_background = 2131493041;
			
			public const int sw_graph_list_background_selected = 2131493042;
			
			public const int sw_graph_list_item_background = 2131493043;
			
			public const int sw_graph_list_item_background_selected = 2131493044;
			
			public const int sw_graph_list_item_text_fastest = 2131493045;
			
			public const int sw_graph_list_item_text_highlight = 2131493046;
			
			public const int sw_graph_list_item_text_selected = 2131493047;
			
			public const int sw_graph_list_item_text_time_white = 2131493048;
			
			public const int sw_graph_list_item_text_white = 2131493049;
			
			public const int sw_graph_list_title_background = 2131493050;
			
			public const int sw_graph_list_title_text = 2131493051;
			
			public const int sw_graph_scale_horizontal_stroke = 2131493052;
			
			public const int sw_graph_scale_selected_vertical_stroke = 2131493053;
			
			public const int sw_graph_scale_text = 2131493054;
			
			public const int sw_graph_scale_vertical_stroke = 2131493055;
			
			public const int sw_graph_scrollbar_background = 2131493056;
			
			public const int sw_graph_scrollbar_handle = 2131493057;
			
			public const int sw_graph_text_num = 2131493058;
			
			public const int switch_thumb_disabled_material_dark = 2131492961;
			
			public const int switch_thumb_disabled_material_light = 2131492962;
			
			public const int switch_thumb_material_dark = 2131493491;
			
			public const int switch_thumb_material_light = 2131493492;
			
			public const int switch_thumb_normal_material_dark = 2131492963;
			
			public const int switch_thumb_normal_material_light = 2131492964;
			
			public const int tabFontGray = 2131493444;
			
			public const int titlegray = 2131493445;
			
			public const int tooltip_background_dark = 2131492965;
			
			public const int tooltip_background_light = 2131492966;
			
			public const int transparent = 2131493063;
			
			public const int white = 2131493064;
			
			public const int white_inactive = 2131493446;
		}
	}
}
#pragma warning restore 1591
