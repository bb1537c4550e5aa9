#pragma warning disable 1591

namespace ObvaLix.Droid
{
	public partial class Resource
	{
		public class Layout
		{

			public const int abc_action_bar_title_item = 2130968576;

			public const int abc_action_bar_up_container = 2130968577;

			public const int abc_action_menu_item_layout = 2130968578;

			public const int abc_action_menu_layout = 2130968579;

			public const int abc_action_mode_bar = 2130968580;

			public const int abc_action_mode_close_item_material = 2130968581;

			public const int abc_activity_chooser_view = 2130968582;

			public const int abc_activity_chooser_view_list_item = 2130968583;

			public const int abc_alert_dialog_button_bar_material = 2130968584;

			public const int abc_alert_dialog_material = 2130968585;

			public const int abc_alert_dialog_title_material = 2130968586;

			public const int abc_cascading_menu_item_layout = 2130968587;

			public const int abc_dialog_title_material = 2130968588;

			public const int abc_expanded_menu_layout = 2130968589;

			public const int abc_list_menu_item_checkbox = 2130968590;

			public const int abc_list_menu_item_icon = 2130968591;

			public const int abc_list_menu_item_layout = 2130968592;

			public const int abc_list_menu_item_radio = 2130968593;

			public const int abc_popup_menu_header_item_layout = 2130968594;

			public const int abc_popup_menu_item_layout = 2130968595;

			public const int abc_screen_content_include = 2130968596;

			public const int abc_screen_simple = 2130968597;

			public const int abc_screen_simple_overlay_action_mode = 2130968598;

			public const int abc_screen_toolbar = 2130968599;

			public const int abc_search_dropdown_item_icons_2line = 2130968600;

			public const int abc_search_view = 2130968601;

			public const int abc_select_dialog_material = 2130968602;

			public const int abc_tooltip = 2130968603;

			public const int activity_create_group = 2130968604;

			public const int activity_debug_location = 2130968605;

			public const int activity_diving_log_list = 2130968606;

			public const int activity_diving_log_walk_through = 2130968607;

			public const int activity_frogman_search_list = 2130968608;

			public const int activity_group_detail = 2130968609;

			public const int activity_search_list = 2130968610;

			public const int activity_sns_posting = 2130968611;

			public const int activity_stamp_detail = 2130968612;

			public const int activity_stamp_list = 2130968613;

			public const int activity_threed_map = 2130968614;

			public const int activity_tutorial = 2130968615;

			public const int activity_unit_setting = 2130968616;

			public const int activity_walk_through = 2130968617;

			public const int arcgisruntime_mapview_esribanner_layout = 2130968618;

			public const int arcgisruntime_sketcheditor_callout_layout = 2130968619;

			public const int BottomTabLayout = 2130968620;

			public const int browser_actions_context_menu_page = 2130968621;

			public const int browser_actions_context_menu_row = 2130968622;

			public const int dordario_stopwatch_graph = 2130968623;

			public const int dordario_stopwatch_graph_list = 2130968624;

			public const int dordario_stopwatch_list_item = 2130968625;

			public const int DordarioEditableListCell = 2130968626;

			public const int DordarioImageCell = 2130968627;

			public const int DordarioListViewWithBlackThumb = 2130968628;

			public const int DordarioListViewWithWhiteThumb = 2130968629;

			public const int DordarioSectionCell = 2130968630;

			public const int DordarioSectionCellWithNewIcon = 2130968631;

			public const int DordarioStatusCell = 2130968632;

			public const int DordarioSwitchCell = 2130968633;

			public const int DordarioTextCell = 2130968634;

			public const int cert_dialog = 2130968635;

			public const int cred_dialog = 2130968636;

			public const int custom_dialog = 2130968637;

			public const int design_bottom_navigation_item = 2130968638;

			public const int design_bottom_sheet_dialog = 2130968639;

			public const int design_layout_snackbar = 2130968640;

			public const int design_layout_snackbar_include = 2130968641;

			public const int design_layout_tab_icon = 2130968642;

			public const int design_layout_tab_text = 2130968643;

			public const int design_menu_item_action_area = 2130968644;

			public const int design_navigation_item = 2130968645;

			public const int design_navigation_item_header = 2130968646;

			public const int design_navigation_item_separator = 2130968647;

			public const int design_navigation_item_subheader = 2130968648;

			public const int design_navigation_menu = 2130968649;

			public const int design_navigation_menu_item = 2130968650;

			public const int design_text_input_password_icon = 2130968651;

			public const int diving_list_row = 2130968652;

			public const int diving_log_walk_through_a_fragment = 2130968653;

			public const int diving_log_walk_through_b_fragment = 2130968654;

			public const int FallbackTabbarDoNotUse = 2130968655;

			public const int FallbackToolbarDoNotUse = 2130968656;

			public const int FlyoutContent = 2130968657;

			public const int fm_activity_diving_log_detail = 2130968658;

			public const int fm_activity_map_setting = 2130968659;

			public const int fm_activity_tide_graph = 2130968660;

			public const int fm_activity_tide_graph_choose = 2130968661;

			public const int fm_activity_tide_graph_new_point = 2130968662;

			public const int fm_activity_tide_transfer = 2130968663;

			public const int fm_activity_walk_through = 2130968664;

			public const int fm_diving_detail_time_line_list_row = 2130968665;

			public const int fm_diving_detail_time_line_list_row_include_layout_photo = 2130968666;

			public const int fm_diving_detail_time_line_list_row_include_layout_photo_grid_row = 2130968667;

			public const int fm_fragment_diving_detail = 2130968668;

			public const int fm_fragment_map_expand = 2130968669;

			public const int fm_fragment_map_settings = 2130968670;

			public const int fm_fragment_no_log_data = 2130968671;

			public const int fm_fragment_search_result = 2130968672;

			public const int fm_fragment_search_result_arabia = 2130968673;

			public const int fm_fragment_tide_graph_area = 2130968674;

			public const int fm_fragment_tide_graph_country = 2130968675;

			public const int fm_fragment_tide_graph_new_point = 2130968676;

			public const int fm_fragment_tide_graph_point = 2130968677;

			public const int fm_fragment_walk_through = 2130968678;

			public const int fm_suggestion_list_row = 2130968679;

			public const int fragment_diving_detail_edit_location = 2130968680;

			public const int fragment_diving_log_list = 2130968681;

			public const int fragment_group_detail = 2130968682;

			public const int fragment_group_detail_arabia = 2130968683;

			public const int fragment_group_detail_mapdeploy = 2130968684;

			public const int fragment_group_list = 2130968685;

			public const int fragment_group_select_stamp = 2130968686;

			public const int fragment_group_select_stamp_arabia = 2130968687;

			public const int fragment_infowindows = 2130968688;

			public const int fragment_no_group_data = 2130968689;

			public const int fragment_no_single_data = 2130968690;

			public const int fragment_search_list = 2130968691;

			public const int fragment_search_list_arabia = 2130968692;

			public const int fragment_search_result = 2130968693;

			public const int fragment_search_result_arabia = 2130968694;

			public const int fragment_stamp_detail = 2130968695;

			public const int fragment_stamp_detail_arabia = 2130968696;

			public const int fragment_stamp_detail_edit_location = 2130968697;

			public const int fragment_stamp_detail_mapdeploy = 2130968698;

			public const int fragment_stamp_list = 2130968699;

			public const int fragment_threed_map = 2130968700;

			public const int fragment_unit_setting = 2130968701;

			public const int group_detail_callout = 2130968702;

			public const int group_list_row = 2130968703;

			public const int group_list_row_for_china = 2130968704;

			public const int gvw_activity_home_time_setting = 2130968705;

			public const int gvw_activity_reminder_detail = 2130968706;

			public const int gvw_activity_reminder_detail_week = 2130968707;

			public const int gvw_activity_reminder_list = 2130968708;

			public const int gvw_activity_reminder_on_boarding = 2130968709;

			public const int gvw_activity_time_place_point_detail = 2130968710;

			public const int gvw_activity_time_place_point_list = 2130968711;

			public const int gvw_activity_time_place_search = 2130968712;

			public const int gvw_activity_transfer = 2130968713;

			public const int gvw_activity_walk_through = 2130968714;

			public const int gvw_activity_world_time_select_point_top = 2130968715;

			public const int gvw_activity_world_time_transfer = 2130968716;

			public const int gvw_activity_world_time_transfer_cn = 2130968717;

			public const int gvw_fragment_reminder_detail = 2130968718;

			public const int gvw_fragment_reminder_detail_week = 2130968719;

			public const int gvw_fragment_reminder_list = 2130968720;

			public const int gvw_fragment_reminder_on_boarding = 2130968721;

			public const int gvw_fragment_reminder_on_boarding_page01 = 2130968722;

			public const int gvw_fragment_reminder_on_boarding_page02 = 2130968723;

			public const int gvw_fragment_time_place_point_detail = 2130968724;

			public const int gvw_fragment_time_place_point_detail_edit_location = 2130968725;

			public const int gvw_fragment_time_place_point_detail_map_expand = 2130968726;

			public const int gvw_fragment_time_place_point_list = 2130968727;

			public const int gvw_fragment_time_place_search = 2130968728;

			public const int gvw_fragment_walk_through = 2130968729;

			public const int gvw_fragment_walk_through_cn_page01 = 2130968730;

			public const int gvw_fragment_walk_through_cn_page02 = 2130968731;

			public const int gvw_fragment_walk_through_cn_page03 = 2130968732;

			public const int gvw_fragment_walk_through_page01 = 2130968733;

			public const int gvw_fragment_walk_through_page02 = 2130968734;

			public const int gvw_fragment_walk_through_page03 = 2130968735;

			public const int gvw_fragment_world_time_map_detail = 2130968736;

			public const int gvw_home_time_setting_transferring_layout = 2130968737;

			public const int gvw_suggestion_list_row = 2130968738;

			public const int gvw_time_place_list_no_data = 2130968739;

			public const int gvw_time_place_list_search_results_no_data = 2130968740;

			public const int gvw_time_place_point_list_row = 2130968741;

			public const int gvw_time_place_suggestion_list_row = 2130968742;

			public const int gvw_view_custom_keyboard = 2130968743;

			public const int gvw_view_custom_keyboard_gravitymaster = 2130968744;

			public const int gvw_view_reminder_list_item = 2130968745;

			public const int gvw_world_time_dot_map_alphabet_list_row = 2130968746;

			public const int gvw_world_time_dot_map_city_list_row = 2130968747;

			public const int gvw_world_time_dot_search_layout = 2130968748;

			public const int gvw_world_time_esri_search_layout = 2130968749;

			public const int gvw_world_time_first_esri_dialog = 2130968750;

			public const int gvw_world_time_history_list_layout = 2130968751;

			public const int gvw_world_time_history_list_row = 2130968752;

			public const int gvw_world_time_map_city_name_row = 2130968753;

			public const int gvw_world_time_top_layout = 2130968754;

			public const int gvw_world_time_transferring_layout = 2130968755;

			public const int lb_action_1_line = 2130968756;

			public const int lb_action_2_lines = 2130968757;

			public const int lb_background_window = 2130968758;

			public const int lb_browse_fragment = 2130968759;

			public const int lb_browse_title = 2130968760;

			public const int lb_control_bar = 2130968761;

			public const int lb_control_button_primary = 2130968762;

			public const int lb_control_button_secondary = 2130968763;

			public const int lb_details_description = 2130968764;

			public const int lb_details_fragment = 2130968765;

			public const int lb_details_overview = 2130968766;

			public const int lb_divider = 2130968767;

			public const int lb_error_fragment = 2130968768;

			public const int lb_fullwidth_details_overview = 2130968769;

			public const int lb_fullwidth_details_overview_logo = 2130968770;

			public const int lb_guidance = 2130968771;

			public const int lb_guidedactions = 2130968772;

			public const int lb_guidedactions_datepicker_item = 2130968773;

			public const int lb_guidedactions_item = 2130968774;

			public const int lb_guidedbuttonactions = 2130968775;

			public const int lb_guidedstep_background = 2130968776;

			public const int lb_guidedstep_fragment = 2130968777;

			public const int lb_header = 2130968778;

			public const int lb_headers_fragment = 2130968779;

			public const int lb_image_card_view = 2130968780;

			public const int lb_image_card_view_themed_badge_left = 2130968781;

			public const int lb_image_card_view_themed_badge_right = 2130968782;

			public const int lb_image_card_view_themed_content = 2130968783;

			public const int lb_image_card_view_themed_title = 2130968784;

			public const int lb_list_row = 2130968785;

			public const int lb_list_row_hovercard = 2130968786;

			public const int lb_media_item_number_view_flipper = 2130968787;

			public const int lb_media_list_header = 2130968788;

			public const int lb_onboarding_fragment = 2130968789;

			public const int lb_picker = 2130968790;

			public const int lb_picker_column = 2130968791;

			public const int lb_picker_item = 2130968792;

			public const int lb_picker_separator = 2130968793;

			public const int lb_playback_controls = 2130968794;

			public const int lb_playback_controls_row = 2130968795;

			public const int lb_playback_fragment = 2130968796;

			public const int lb_playback_now_playing_bars = 2130968797;

			public const int lb_playback_transport_controls = 2130968798;

			public const int lb_playback_transport_controls_row = 2130968799;

			public const int lb_row_container = 2130968800;

			public const int lb_row_header = 2130968801;

			public const int lb_row_media_item = 2130968802;

			public const int lb_row_media_item_action = 2130968803;

			public const int lb_rows_fragment = 2130968804;

			public const int lb_search_bar = 2130968805;

			public const int lb_search_fragment = 2130968806;

			public const int lb_search_orb = 2130968807;

			public const int lb_section_header = 2130968808;

			public const int lb_shadow = 2130968809;

			public const int lb_speech_orb = 2130968810;

			public const int lb_title_view = 2130968811;

			public const int lb_vertical_grid = 2130968812;

			public const int lb_vertical_grid_fragment = 2130968813;

			public const int lb_video_surface = 2130968814;

			public const int mdw_activity_activity_list_transfer = 2130968815;

			public const int mdw_activity_connect_guide_dialog = 2130968816;

			public const int mdw_activity_detail_time_line_list_row = 2130968817;

			public const int mdw_activity_detail_time_line_list_row_include_layout_goal = 2130968818;

			public const int mdw_activity_detail_time_line_list_row_include_layout_highest = 2130968819;

			public const int mdw_activity_detail_time_line_list_row_include_layout_photo = 2130968820;

			public const int mdw_activity_detail_time_line_list_row_include_layout_photo_grid_row = 2130968821;

			public const int mdw_activity_detail_time_line_list_row_include_layout_spot = 2130968822;

			public const int mdw_activity_detail_time_line_list_row_include_layout_start = 2130968823;

			public const int mdw_activity_detail_time_line_list_row_include_layout_time = 2130968824;

			public const int mdw_activity_list_row = 2130968825;

			public const int mdw_activity_location_indicator__tutorial = 2130968826;

			public const int mdw_activity_location_point = 2130968827;

			public const int mdw_activity_map_setting = 2130968828;

			public const int mdw_activity_my_activity_detail = 2130968829;

			public const int mdw_activity_my_spot_detail = 2130968830;

			public const int mdw_activity_photo_album = 2130968831;

			public const int mdw_activity_profile_setting = 2130968832;

			public const int mdw_activity_spot_activity_list = 2130968833;

			public const int mdw_activity_step_tracker_calendar = 2130968834;

			public const int mdw_activity_step_tracker_detail = 2130968835;

			public const int mdw_activity_unit_setting = 2130968836;

			public const int mdw_activity_walk_through = 2130968837;

			public const int mdw_fragment_activity_calendar = 2130968838;

			public const int mdw_fragment_activity_detail = 2130968839;

			public const int mdw_fragment_activity_detail_base = 2130968840;

			public const int mdw_fragment_activity_detail_single = 2130968841;

			public const int mdw_fragment_activitylog_list = 2130968842;

			public const int mdw_fragment_birthday_select = 2130968843;

			public const int mdw_fragment_calendar_month = 2130968844;

			public const int mdw_fragment_connect_guide_dialog = 2130968845;

			public const int mdw_fragment_five_vertical_roll_select = 2130968846;

			public const int mdw_fragment_height_weight_select = 2130968847;

			public const int mdw_fragment_location_point = 2130968848;

			public const int mdw_fragment_map_expand = 2130968849;

			public const int mdw_fragment_map_offline = 2130968850;

			public const int mdw_fragment_map_settings = 2130968851;

			public const int mdw_fragment_my_activity_detail = 2130968852;

			public const int mdw_fragment_my_activity_detail_select_thumbnail_list_row = 2130968853;

			public const int mdw_fragment_my_activity_detail_select_thumnail = 2130968854;

			public const int mdw_fragment_my_activity_notification_dialog = 2130968855;

			public const int mdw_fragment_my_spot_detail = 2130968856;

			public const int mdw_fragment_no_activity_data = 2130968857;

			public const int mdw_fragment_no_spot_data = 2130968858;

			public const int mdw_fragment_profile_settings = 2130968859;

			public const int mdw_fragment_spot_list = 2130968860;

			public const int mdw_fragment_unit_settings = 2130968861;

			public const int mdw_fragment_walk_through = 2130968862;

			public const int mdw_fragment_walk_through_page = 2130968863;

			public const int mdw_fragment_walk_through_page_un5 = 2130968864;

			public const int mdw_my_spot_list_row = 2130968865;

			public const int mdw_myactivity_photo_callout = 2130968866;

			public const int mdw_pager_layout = 2130968867;

			public const int mdw_view_activity_detail_common = 2130968868;

			public const int mdw_view_activity_detail_graph = 2130968869;

			public const int mdw_view_activity_detail_space = 2130968870;

			public const int mdw_view_calendar_day = 2130968871;

			public const int mdw_view_select_page_vertical_roll_item = 2130968872;

			public const int mr_cast_dialog = 2130968873;

			public const int mr_cast_group_item = 2130968874;

			public const int mr_cast_group_volume_item = 2130968875;

			public const int mr_cast_header_item = 2130968876;

			public const int mr_cast_media_metadata = 2130968877;

			public const int mr_cast_route_item = 2130968878;

			public const int mr_chooser_dialog = 2130968879;

			public const int mr_chooser_list_item = 2130968880;

			public const int mr_controller_material_dialog_b = 2130968881;

			public const int mr_controller_volume_item = 2130968882;

			public const int mr_picker_dialog = 2130968883;

			public const int mr_picker_header_item = 2130968884;

			public const int mr_picker_route_item = 2130968885;

			public const int mr_playback_control = 2130968886;

			public const int mr_volume_control = 2130968887;

			public const int mtrl_layout_snackbar = 2130968888;

			public const int mtrl_layout_snackbar_include = 2130968889;

			public const int my_point = 2130968890;

			public const int my_point2 = 2130968891;

			public const int notification_action = 2130968892;

			public const int notification_action_tombstone = 2130968893;

			public const int notification_media_action = 2130968894;

			public const int notification_media_cancel_action = 2130968895;

			public const int notification_template_big_media = 2130968896;

			public const int notification_template_big_media_custom = 2130968897;

			public const int notification_template_big_media_narrow = 2130968898;

			public const int notification_template_big_media_narrow_custom = 2130968899;

			public const int notification_template_custom_big = 2130968900;

			public const int notification_template_icon_group = 2130968901;

			public const int notification_template_lines_media = 2130968902;

			public const int notification_template_media = 2130968903;

			public const int notification_template_media_custom = 2130968904;

			public const int notification_template_part_chronometer = 2130968905;

			public const int notification_template_part_time = 2130968906;

			public const int ObbDownloadActivityLayout = 2130968907;

			public const int pager_layout = 2130968908;

			public const int rm_activity_activity_list_transfer = 2130968909;

			public const int rm_activity_detail_time_line_list_row = 2130968910;

			public const int rm_activity_detail_time_line_list_row_include_layout_goal = 2130968911;

			public const int rm_activity_detail_time_line_list_row_include_layout_highest = 2130968912;

			public const int rm_activity_detail_time_line_list_row_include_layout_photo = 2130968913;

			public const int rm_activity_detail_time_line_list_row_include_layout_photo_grid_row = 2130968914;

			public const int rm_activity_detail_time_line_list_row_include_layout_spot = 2130968915;

			public const int rm_activity_detail_time_line_list_row_include_layout_start = 2130968916;

			public const int rm_activity_detail_time_line_list_row_include_layout_time = 2130968917;

			public const int rm_activity_list_row = 2130968918;

			public const int rm_activity_my_activity_detail = 2130968919;

			public const int rm_activity_my_spot_detail = 2130968920;

			public const int rm_activity_photo_album = 2130968921;

			public const int rm_activity_route_create = 2130968922;

			public const int rm_activity_route_create_set_point_tutorial = 2130968923;

			public const int rm_activity_route_create_transfer = 2130968924;

			public const int rm_activity_route_create_transit_tutorial = 2130968925;

			public const int rm_activity_route_detail = 2130968926;

			public const int rm_activity_route_detail_map_download = 2130968927;

			public const int rm_activity_route_list = 2130968928;

			public const int rm_activity_route_list_tutorial = 2130968929;

			public const int rm_activity_spot_activity_list = 2130968930;

			public const int rm_activity_tide_graph = 2130968931;

			public const int rm_activity_tide_transfer = 2130968932;

			public const int rm_activity_tutorial = 2130968933;

			public const int rm_activity_walk_through = 2130968934;

			public const int rm_activity_watch_connection = 2130968935;

			public const int rm_fragment_map_expand = 2130968936;

			public const int rm_fragment_map_offline = 2130968937;

			public const int rm_fragment_my_activity_detail = 2130968938;

			public const int rm_fragment_my_activity_detail_select_thumbnail_list_row = 2130968939;

			public const int rm_fragment_my_activity_detail_select_thumnail = 2130968940;

			public const int rm_fragment_my_activity_notification_dialog = 2130968941;

			public const int rm_fragment_my_spot_detail = 2130968942;

			public const int rm_fragment_no_activity_data = 2130968943;

			public const int rm_fragment_no_spot_data = 2130968944;

			public const int rm_fragment_route_create_complete = 2130968945;

			public const int rm_fragment_route_create_from_data = 2130968946;

			public const int rm_fragment_route_create_from_input_data = 2130968947;

			public const int rm_fragment_route_create_menu = 2130968948;

			public const int rm_fragment_route_create_new_route = 2130968949;

			public const int rm_fragment_route_create_new_route_from_data = 2130968950;

			public const int rm_fragment_route_create_set_point = 2130968951;

			public const int rm_fragment_route_detail = 2130968952;

			public const int rm_fragment_route_list = 2130968953;

			public const int rm_fragment_route_list_tutorial = 2130968954;

			public const int rm_fragment_spot_list = 2130968955;

			public const int rm_fragment_walk_through_a = 2130968956;

			public const int rm_fragment_walk_through_b = 2130968957;

			public const int rm_fragment_walk_through_c = 2130968958;

			public const int rm_fragment_walk_through_d = 2130968959;

			public const int rm_fragment_walk_through_e = 2130968960;

			public const int rm_my_spot_list_row = 2130968961;

			public const int rm_myactivity_photo_callout = 2130968962;

			public const int rm_pager_layout = 2130968963;

			public const int rm_route_create_base_layout = 2130968964;

			public const int rm_route_create_input_data_row = 2130968965;

			public const int rm_route_create_status_bar_new_route = 2130968966;

			public const int rm_route_create_step_bar_layout = 2130968967;

			public const int rm_route_create_step_bar_row = 2130968968;

			public const int rm_route_list_row = 2130968969;

			public const int rm_suggestion_list_row = 2130968970;

			public const int rm_transfer_indicator = 2130968971;

			public const int RootLayout = 2130968972;

			public const int route_create_button_bar = 2130968973;

			public const int route_create_input_data_row = 2130968974;

			public const int select_dialog_item_material = 2130968975;

			public const int select_dialog_multichoice_material = 2130968976;

			public const int select_dialog_singlechoice_material = 2130968977;

			public const int selfsigned_dialog = 2130968978;

			public const int ShellContent = 2130968979;

			public const int single_list_row = 2130968980;

			public const int single_list_row_for_china = 2130968981;

			public const int stamp_member_list_row = 2130968982;

			public const int stamp_title_callout = 2130968983;

			public const int stw_activity_activity_list_transfer = 2130968984;

			public const int stw_activity_base = 2130968985;

			public const int stw_activity_map_setting = 2130968986;

			public const int stw_activity_sns_posting = 2130968987;

			public const int stw_fragment_activity_calendar = 2130968988;

			public const int stw_fragment_activity_detail = 2130968989;

			public const int stw_fragment_activity_detail_base = 2130968990;

			public const int stw_fragment_activity_detail_deploy_map = 2130968991;

			public const int stw_fragment_activity_detail_single = 2130968992;

			public const int stw_fragment_birthday_select = 2130968993;

			public const int stw_fragment_calendar_month = 2130968994;

			public const int stw_fragment_edit_interval_detail = 2130968995;

			public const int stw_fragment_edit_interval_list = 2130968996;

			public const int stw_fragment_edit_stopwatch_detail_list = 2130968997;

			public const int stw_fragment_edit_stopwatch_list = 2130968998;

			public const int stw_fragment_first_guide_dialog = 2130968999;

			public const int stw_fragment_five_vertical_roll_select = 2130969000;

			public const int stw_fragment_height_weight_select = 2130969001;

			public const int stw_fragment_interval_connect_guide_dialog = 2130969002;

			public const int stw_fragment_interval_detail = 2130969003;

			public const int stw_fragment_interval_list = 2130969004;

			public const int stw_fragment_interval_select_time_dialog = 2130969005;

			public const int stw_fragment_interval_select_time_dialog_single = 2130969006;

			public const int stw_fragment_interval_take_in_guide_dialog = 2130969007;

			public const int stw_fragment_interval_time_select = 2130969008;

			public const int stw_fragment_map_settings = 2130969009;

			public const int stw_fragment_profile_settings = 2130969010;

			public const int stw_fragment_profile_settings_connect_guide_dialog = 2130969011;

			public const int stw_fragment_share = 2130969012;

			public const int stw_fragment_share_create_image = 2130969013;

			public const int stw_fragment_share_create_image_single = 2130969014;

			public const int stw_fragment_share_interval_guide_dialog = 2130969015;

			public const int stw_fragment_share_interval_preview = 2130969016;

			public const int stw_fragment_share_interval_preview_a = 2130969017;

			public const int stw_fragment_share_interval_preview_b = 2130969018;

			public const int stw_fragment_share_log = 2130969019;

			public const int stw_fragment_share_step_tracker_guide_dialog = 2130969020;

			public const int stw_fragment_share_step_tracker_preview = 2130969021;

			public const int stw_fragment_share_step_tracker_preview_a = 2130969022;

			public const int stw_fragment_share_step_tracker_preview_b = 2130969023;

			public const int stw_fragment_shared_activity = 2130969024;

			public const int stw_fragment_shared_interval_detail = 2130969025;

			public const int stw_fragment_stopwatch_detail = 2130969026;

			public const int stw_fragment_stopwatch_list = 2130969027;

			public const int stw_fragment_target_time_connect_guide_dialog = 2130969028;

			public const int stw_fragment_target_time_select = 2130969029;

			public const int stw_fragment_target_time_select_dialog = 2130969030;

			public const int stw_fragment_target_time_select_dialog_single = 2130969031;

			public const int stw_fragment_target_time_settings = 2130969032;

			public const int stw_fragment_target_time_take_in_guide_dialog = 2130969033;

			public const int stw_fragment_unit_settings = 2130969034;

			public const int stw_fragment_walk_through = 2130969035;

			public const int stw_fragment_walk_through_page = 2130969036;

			public const int stw_view_activity_detail_common = 2130969037;

			public const int stw_view_activity_detail_graph = 2130969038;

			public const int stw_view_activity_detail_interval = 2130969039;

			public const int stw_view_activity_detail_map = 2130969040;

			public const int stw_view_activity_detail_space = 2130969041;

			public const int stw_view_activity_detail_stop_watch = 2130969042;

			public const int stw_view_activity_detail_sub_title = 2130969043;

			public const int stw_view_calendar_day = 2130969044;

			public const int stw_view_edit_interval_list_item = 2130969045;

			public const int stw_view_edit_stopwatch_detail_list_item = 2130969046;

			public const int stw_view_edit_stopwatch_list_item = 2130969047;

			public const int stw_view_interval_list_item = 2130969048;

			public const int stw_view_select_page_vertical_roll_item = 2130969049;

			public const int stw_view_share_image_list_item = 2130969050;

			public const int stw_view_share_log_image_list_item = 2130969051;

			public const int stw_view_stopwatch_detail_list_item = 2130969052;

			public const int stw_view_stopwatch_list_item = 2130969053;

			public const int stw_view_target_image_list = 2130969054;

			public const int suggestion_item = 2130969055;

			public const int support_simple_spinner_dropdown_item = 2130969056;

			public const int Tabbar = 2130969057;

			public const int tide_choose_list_row = 2130969058;

			public const int tide_choose_list_row_for_head = 2130969059;

			public const int tide_new_figure_dive_activity = 2130969060;

			public const int Toolbar = 2130969061;

			public const int video_surface_fragment = 2130969062;

			public const int walk_through_a_fragment = 2130969063;

			public const int walk_through_b_fragment = 2130969064;

			public const int walk_through_c_fragment = 2130969065;

			public const int cell_switch_droid = 2130969066;

			public const int editable_list_cell_droid = 2130969067;

			public const int downloading = 2130969068;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
		}

		public class Menu
		{

			public const int gvw_dst_menu = 2132017152;

			public const int mdw_activity_detail_map_mode = 2132017153;

			public const int mdw_activity_detail_map_mode_tw = 2132017154;

			public const int menu = 2132017155;

			public const int menu_search = 2132017156;

			public const int my_activity_detail_map_mode = 2132017157;

			public const int my_activity_detail_map_mode_tw = 2132017158;

			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}
		}

		public class Mipmap
		{

			public const int background_gshock = 2130903040;

			public const int foreground_gshock = 2130903041;

			public const int icon = 2130903042;

			public const int ic_status = 2130903043;

			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap()
			{
			}
		}

		public class Raw
		{

			public const int lb_voice_failure = 2131361792;

			public const int lb_voice_no_input = 2131361793;

			public const int lb_voice_open = 2131361794;

			public const int lb_voice_success = 2131361795;

			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
