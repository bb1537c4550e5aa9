/*
 * Draws an analog watch face as stacked images inside a RelativeLayout, with every image
 * positioned relative to the body image. Each element's part definition (wParts) sits in a
 * per-mode table that has a Default fallback. InitWatchParts adds the per-mode overrides for one
 * screen family, and an InitWatch* builder then creates the images back to front. The builder
 * records each screen's hand set in mModeChangeHandSetMap and each fadeable image in
 * mModeChangeImageListMap. Menu screens switch through repeated FadeDordarioMenuMode steps, which
 * cross-fade images matched by file path. ChangeDordarioMenuMode then commits visibility and drops
 * the fade caches.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;

using BraroVex;
using DORDARIO_Lib;
using static DORDARIO_Lib.WatchConstants;
using ObvaLix;

namespace ObvaLix
{
    /// <summary>
    /// Abstract base for every concrete face. A subclass supplies HandTypes, FlashHandTypes and
    /// FlashGlassSize and overrides whichever no-op hooks its face needs. The constructor is
    /// protected, so views come from Create or from subclass constructors. The subclass also has to
    /// create mModeChangeHandSetMap, because no initialiser here sets it and every builder calls
    /// Add on it.
    /// </summary>
    abstract class WatchView : RelativeLayout, IDordarioWorldtimeWatchView
    {
        /// <summary>
        /// Groups image layers by where they sit on the watch. wParts uses the group to choose a
        /// default size and offset.
        /// </summary>
        protected enum PartsCate
        {
            /// <summary>
            /// Only Face, WorldTimeWindow, WorldTimeHands, HomeTime24hWindow, HomeTime24hHand,
            /// FunctionWindow, FunctionHand, WorldTime24hHand, HomeTimeHands, GuideButton and
            /// WatchOutSide get a size from the wParts constructor. Every other category starts at
            /// zero width and height with a centred offset, so a part of such a category needs
            /// explicit Width and Height in its initialiser.
            /// </summary>
            Face,
            WorldTimeWindow,
            HomeTime24hWindow,
            CalendarWindow,
            CalendarHand,
            BatteryWindow,
            BatteryHand,
            FunctionWindow,
            FunctionHand,
            WorldTime24hHand,
            WorldTimeHands,
            WorldTimeHour,
            WorldTimeMinute,
            HomeTime24hHand,
            HomeTimeHands,
            GuideButton,
            WatchOutSide,
            FaceBaseLayer,
            TokijiLayer,
            BlutoothWindow,
            BlutoothDisplay,
            LCDWindow,
            LCDWindowRight,
            LCDDisplay,
            DotMatrix,
            TimeP,
            DateQuotation,
            ActivityLog,
            WTTitle,
            WTTZDSTIcon,
            WTTZUTCLabel,
            WTTZSign,
            WTTZColon,
            WTTimeColon,
            WTDateSlash,
            WTCity,
            WTTZTime,
            WTWeek,
            WTTime,
            WTDate,
            HTTimeColon,
            HTTimeP,
            HTTimeP1,
            HTTime,
            ActivityLine,
            ActivityColon,
            ActivityHyphen,
            ActivityBattery,
            ActivityWeek,
            ActivityDST,
            ActivitySecond,
            ActivityTime,
            ActivityDate,
            BatteryLine,
            TimeDST,
            DateHyphen,
            TimeColon,
            FaceWeek,
            FaceSecond,
            FaceTime,
            FaceTimeRight,
            FaceDate,
            Connect,
            DayNight,
            DayNightHand,
            /// <summary>
            /// Outer is pinned to 99, so its numeric value does not follow the position of the
            /// members above it. The wParts constructor has no case for it, and mParts_Body_Bg
            /// gives its size explicitly.
            /// </summary>
            Outer = 99
        }

        /// <summary>
        /// Image resource keys; the Ln prefix matches the layer order used when building the face.
        /// </summary>
        protected enum PartsId
        {
            /// <summary>
            /// Numeric values run from 0 in declaration order and are not the layer number. Image
            /// paths are looked up through mPartsResources by GetImageSource, and an id without an
            /// entry there yields an empty path.
            /// </summary>
            L99_w_overlay_sample,
            L32_w_filter_gray,
            L32_w_filter_white,
            L32_w_filter_red,
            L31_w_guide_base,
            L31_w_guide_worldtime,
            L31_w_guide_alarm,
            L31_w_guide_stopwatch,
            L31_w_guide_timer,
            L31_w_guide_adjust,
            L31_w_guide_connect,
            L31_w_wt_title,
            L31_w_wt_dst,
            L31_w_wt_utc,
            L31_w_wt_plus,
            L31_w_wt_minus,
            L31_w_wt_a,
            L31_w_wt_b,
            L31_w_wt_c,
            L31_w_wt_d,
            L31_w_wt_e,
            L31_w_wt_f,
            L31_w_wt_g,
            L31_w_wt_h,
            L31_w_wt_i,
            L31_w_wt_j,
            L31_w_wt_k,
            L31_w_wt_l,
            L31_w_wt_m,
            L31_w_wt_n,
            L31_w_wt_o,
            L31_w_wt_p,
            L31_w_wt_q,
            L31_w_wt_r,
            L31_w_wt_s,
            L31_w_wt_t,
            L31_w_wt_u,
            L31_w_wt_v,
            L31_w_wt_w,
            L31_w_wt_x,
            L31_w_wt_y,
            L31_w_wt_z,
            L31_w_wt_apostrophe,
            L31_w_wt_hyphen,
            L31_w_wt_period,
            L31_w_brackets_left,
            L31_w_brackets_right,
            L31_w_wt_num_colon,
            L31_w_wt_num_slash,
            L31_w_wt_num_min_00,
            L31_w_wt_num_min_01,
            L31_w_wt_num_min_02,
            L31_w_wt_num_min_03,
            L31_w_wt_num_min_04,
            L31_w_wt_num_min_05,
            L31_w_wt_num_min_06,
            L31_w_wt_num_min_07,
            L31_w_wt_num_min_08,
            L31_w_wt_num_min_09,
            L31_w_activity_batt_empty,
            L31_w_activity_batt_low,
            L31_w_activity_batt_mid2,
            L31_w_activity_batt_mid1,
            L31_w_activity_batt_high,
            L31_w_activity_line,
            L31_w_activity_colon,
            L31_w_activity_p,
            L31_w_activity_p1,
            L31_w_activity_00,
            L31_w_activity_01,
            L31_w_activity_02,
            L31_w_activity_03,
            L31_w_activity_04,
            L31_w_activity_05,
            L31_w_activity_06,
            L31_w_activity_07,
            L31_w_activity_08,
            L31_w_activity_09,
            L31_w_activity_min_bar,
            L31_w_activity_min_colon,
            L31_w_activity_min_p,
            L31_w_activity_min_p1,
            L31_w_activity_min_00,
            L31_w_activity_min_01,
            L31_w_activity_min_02,
            L31_w_activity_min_03,
            L31_w_activity_min_04,
            L31_w_activity_min_05,
            L31_w_activity_min_06,
            L31_w_activity_min_07,
            L31_w_activity_min_08,
            L31_w_activity_min_09,
            L31_w_activity_sunday,
            L31_w_activity_monday,
            L31_w_activity_tuesday,
            L31_w_activity_wednesday,
            L31_w_activity_thursday,
            L31_w_activity_friday,
            L31_w_activity_saturday,
            L31_w_lcd_dst,
            L31_w_lcd_alarm,
            L31_w_lcd_colon,
            L31_w_lcd_dt,
            L31_w_lcd_sig,
            L31_w_lcd_step,
            L31_w_right_lcd,
            L31_w_right_lcd_red,
            L31_w_lcd_blutooth,
            L31_w_lcd_ps,
            L31_w_lcd_snz,
            L31_w_dotnum_colon,
            L31_w_dotnum_00,
            L31_w_dotnum_01,
            L31_w_dotnum_02,
            L31_w_dotnum_03,
            L31_w_dotnum_04,
            L31_w_dotnum_05,
            L31_w_dotnum_06,
            L31_w_dotnum_07,
            L31_w_dotnum_08,
            L31_w_dotnum_09,
            L31_w_sunday,
            L31_w_monday,
            L31_w_tuesday,
            L31_w_wednesday,
            L31_w_thursday,
            L31_w_friday,
            L31_w_saturday,
            L31_w_batt_empty,
            L31_w_batt_low,
            L31_w_batt_mid2,
            L31_w_batt_mid1,
            L31_w_batt_high,
            L31_w_num_colon,
            L31_w_num_p,
            L31_w_num_p1,
            L31_w_num_00,
            L31_w_num_01,
            L31_w_num_02,
            L31_w_num_03,
            L31_w_num_04,
            L31_w_num_05,
            L31_w_num_06,
            L31_w_num_07,
            L31_w_num_08,
            L31_w_num_09,
            L31_w_num_min_00,
            L31_w_num_min_01,
            L31_w_num_min_02,
            L31_w_num_min_03,
            L31_w_num_min_04,
            L31_w_num_min_05,
            L31_w_num_min_06,
            L31_w_num_min_07,
            L31_w_num_min_08,
            L31_w_num_min_09,
            L31_w_lcd_under_quota,
            L31_w_lcd_under_colon,
            L31_w_lcd_under_hyphen,
            L31_w_num_under_p,
            L31_w_num_under_00,
            L31_w_num_under_01,
            L31_w_num_under_02,
            L31_w_num_under_03,
            L31_w_num_under_04,
            L31_w_num_under_05,
            L31_w_num_under_06,
            L31_w_num_under_07,
            L31_w_num_under_08,
            L31_w_num_under_09,
            L31_w_lcd_under_colon_red,
            L31_w_num_under_p_red,
            L31_w_num_under_00_red,
            L31_w_num_under_01_red,
            L31_w_num_under_02_red,
            L31_w_num_under_03_red,
            L31_w_num_under_04_red,
            L31_w_num_under_05_red,
            L31_w_num_under_06_red,
            L31_w_num_under_07_red,
            L31_w_num_under_08_red,
            L31_w_num_under_09_red,
            L31_w_blutooth_mark,
            L31_w_blutooth2,
            L31_w_blt_no01,
            L31_w_blt_no02,
            L31_w_blt_no03,
            L31_w_blt_no04,
            L31_w_blt_no05,
            L31_w_blt_no06,
            L31_w_blt_no07,
            L31_w_blt_no08,
            L31_w_blt_no09,
            L31_w_blt_no10,
            L31_w_blt_no11,
            L31_w_blt_no12,
            L31_w_blt_no13,
            L31_w_blt_no14,
            L31_w_blt_no15,
            L31_w_blt_no16,
            L31_w_blt_no17,
            L31_w_blt_no18,
            L31_w_blt_no19,
            L31_w_blt_no20,
            L31_w_lcd_alarm_red,
            L31_w_lcd_colon_red,
            L31_w_lcd_dt_red,
            L31_w_lcd_dst_red,
            L31_w_sunday_red,
            L31_w_monday_red,
            L31_w_tuesday_red,
            L31_w_wednesday_red,
            L31_w_thursday_red,
            L31_w_friday_red,
            L31_w_saturday_red,
            L31_w_num_p_red,
            L31_w_num_colon_red,
            L31_w_num_00_red,
            L31_w_num_01_red,
            L31_w_num_02_red,
            L31_w_num_03_red,
            L31_w_num_04_red,
            L31_w_num_05_red,
            L31_w_num_06_red,
            L31_w_num_07_red,
            L31_w_num_08_red,
            L31_w_num_09_red,
            L31_w_num_min_00_red,
            L31_w_num_min_01_red,
            L31_w_num_min_02_red,
            L31_w_num_min_03_red,
            L31_w_num_min_04_red,
            L31_w_num_min_05_red,
            L31_w_num_min_06_red,
            L31_w_num_min_07_red,
            L31_w_num_min_08_red,
            L31_w_num_min_09_red,
            L31_w_wt_00_red,
            L31_w_wt_01_red,
            L31_w_wt_02_red,
            L31_w_wt_03_red,
            L31_w_wt_04_red,
            L31_w_wt_05_red,
            L31_w_wt_06_red,
            L31_w_wt_07_red,
            L31_w_wt_08_red,
            L31_w_wt_09_red,
            L31_w_num_left_00,
            L31_w_num_left_01,
            L31_w_num_left_02,
            L31_w_num_left_03,
            L31_w_num_left_04,
            L31_w_num_left_05,
            L31_w_num_left_06,
            L31_w_num_left_07,
            L31_w_num_left_08,
            L31_w_num_left_09,
            L31_w_num_left_00_red,
            L31_w_num_left_01_red,
            L31_w_num_left_02_red,
            L31_w_num_left_03_red,
            L31_w_num_left_04_red,
            L31_w_num_left_05_red,
            L31_w_num_left_06_red,
            L31_w_num_left_07_red,
            L31_w_num_left_08_red,
            L31_w_num_left_09_red,
            L31_w_num_right_00,
            L31_w_num_right_01,
            L31_w_num_right_02,
            L31_w_num_right_03,
            L31_w_num_right_04,
            L31_w_num_right_05,
            L31_w_num_right_06,
            L31_w_num_right_07,
            L31_w_num_right_08,
            L31_w_num_right_09,
            L31_w_num_right_00_red,
            L31_w_num_right_01_red,
            L31_w_num_right_02_red,
            L31_w_num_right_03_red,
            L31_w_num_right_04_red,
            L31_w_num_right_05_red,
            L31_w_num_right_06_red,
            L31_w_num_right_07_red,
            L31_w_num_right_08_red,
            L31_w_num_right_09_red,
            L31_w_big_num_00,
            L31_w_big_num_01,
            L31_w_big_num_02,
            L31_w_big_num_03,
            L31_w_big_num_04,
            L31_w_big_num_05,
            L31_w_big_num_06,
            L31_w_big_num_07,
            L31_w_big_num_08,
            L31_w_big_num_09,
            L31_w_big_num_00_red,
            L31_w_big_num_01_red,
            L31_w_big_num_02_red,
            L31_w_big_num_03_red,
            L31_w_big_num_04_red,
            L31_w_big_num_05_red,
            L31_w_big_num_06_red,
            L31_w_big_num_07_red,
            L31_w_big_num_08_red,
            L31_w_big_num_09_red,
            L31_w_num_dot,
            L31_w_num_dot_red,
            L30_w_lcd_base,
            L30_w_lcd_base_red,
            L30_w_line,
            L30_w_bletooth,
            L29_w_bg_black,
            L29_w_guide_base,
            L28_w_guide_btns1,
            L27_w_guide_btns2,
            L26_w_guide_btns3,
            L25_w_guide_btns4,
            L25_w_guide_btns5,
            L25_w_guide_btnsr,
            L25_w_guide_btnsfront,
            L25_w_guide_btnsa,
            L25_w_guide_btnsbottom,
            L24_w_hand_main_s,
            L24_w_hand_main_s_white,
            L24_w_hand_main_s_red,
            L23_w_guide_alarm_onoff,
            L22_w_guide_lat_tyo,
            L21_w_guide_connect_cmark,
            L21_w_guide_connect_cr,
            L21_w_guide_connect_c,
            L21_w_guide_connect_r,
            L21_w_guide_blt,
            L21_w_guide_blt_white,
            L21_w_guide_blt_red,
            L21_w_guide_onoff,
            L21_w_guide_onoff_white,
            L21_w_guide_onoff_red,
            L21_w_guide_rc,
            L21_w_guide_rc_white,
            L21_w_guide_rc_red,
            L21_w_guide_yn,
            L21_w_guide_yn_white,
            L21_w_guide_ym_red,
            L20_w_guide_connect_gradation,
            L20_w_hand_main_s,
            L20_w_hand_main_s_white,
            L19_w_hand_main_m,
            L19_w_hand_main_m_white,
            L19_w_hand_main_m_red,
            L18_w_hand_main_h,
            L18_w_hand_main_h_white,
            L18_w_hand_main_h_red,
            L17_w_hand_func,
            L17_w_hand_func_white,
            L17_w_hand_func_red,
            L17_w_tokiji,
            L17_w_tokiji_white,
            L17_w_tokiji_white2,
            L17_w_tokiji_red,
            L16_w_hand_ap,
            L16_w_hand_ap_white,
            L16_w_hand_ap_red,
            L16_w_gage_hour_minute,
            L16_w_gage_hour_minute_white,
            L16_w_guide_ble_red,
            L15_w_guide_r_red,
            L15_w_hand_24,
            L15_w_hand_24_white,
            L15_w_hand_24_red,
            L14_w_base_24,
            L14_w_base_24_white,
            L14_w_base_24_red,
            L14_w_hand_wt_m,
            L14_w_hand_wt_m_white,
            L14_w_hand_wt_m_red,
            L13_w_hand_wt_m,
            L13_w_hand_wt_m_white,
            L13_w_hand_wt_m_red,
            L13_w_hand_func,
            L13_w_hand_func_white,
            L13_w_hand_func_red,
            L13_w_hand_wt_h,
            L13_w_hand_wt_h_white,
            L13_w_hand_wt_h_red,
            L12_w_hand_wt_h,
            L12_w_hand_wt_h_white,
            L12_w_hand_wt_h_red,
            L12_w_hand_24,
            L12_w_hand_24_white,
            L12_w_hand_24_red,
            L12_w_base_lat,
            L12_w_base_lat_white,
            L12_w_base_lat_red,
            L12_w_base_lat_red2,
            L12_w_base_lat_red3,
            L12_w_base_wt,
            L12_w_base_wt_white,
            L12_w_base_st,
            L12_w_base_st_white,
            L12_w_base_tr,
            L12_w_base_tr_white,
            L12_w_base_al,
            L12_w_base_al_white,
            L12_w_base_connect,
            L12_w_hand_ap,
            L12_w_hand_ap_white,
            L12_w_hand_ap_red,
            L11_w_hand_ap,
            L11_w_hand_ap_white,
            L11_w_hand_ap_red,
            L11_w_hand_wt_m,
            L11_w_hand_wt_m_white,
            L11_w_hand_wt_m_red,
            L11_w_base_wt,
            L11_w_base_wt_white,
            L11_w_base_wt_red,
            L10_w_base_wt,
            L10_w_hand_wt_h,
            L10_w_hand_wt_h_white,
            L10_w_hand_wt_h_red,
            L10_w_hand_cal,
            L10_w_hand_cal_white,
            L10_w_hand_cal_red,
            L9_w_hand_ap,
            L9_w_hand_ap_white,
            L9_w_hand_ap_red,
            L9_w_hand_mode,
            L9_w_hand_mode_white,
            L9_w_hand_mode_red,
            L9_w_hand_mode_base,
            L9_w_hand_mode_base_white,
            L9_w_calwindow,
            L9_w_calwindow_white,
            L9_w_calwindow_red_alm,
            L9_w_calwindow_red_tmr,
            L9_w_calwindow_red_stw,
            L9_w_calwindow_red_cal,
            L9_w_tokiji,
            L9_w_tokiji_white,
            L9_w_tokiji_white2,
            L9_w_hour_minute,
            L9_w_hour_minute_white,
            L8_w_hand_bat,
            L8_w_hand_bat_white,
            L8_w_hand_bat_red,
            L8_w_base_24,
            L8_w_base_24_white,
            L8_w_base_wt,
            L8_w_base_wt_white,
            L8_w_base_wt_red,
            L8_w_base_mode,
            L8_w_base_mode_white,
            L8_w_base_mode_red,
            L8_w_base_mode_al,
            L8_w_base_mode_al_white,
            L8_w_base_mode_al_red,
            L8_w_base_mode_tr,
            L8_w_base_mode_tr_white,
            L8_w_base_mode_tr_red,
            L8_w_base_mode_st,
            L8_w_base_mode_st_white,
            L8_w_base_mode_st_red,
            L8_w_base_mode_week,
            L8_w_base_mode_week_white,
            L8_w_base_mode_week_red,
            L8_w_base_mode_wt_white,
            L8_w_base_mode_wt_red,
            L7_w_calwindow,
            L7_w_calwindow_red,
            L7_w_base_bat,
            L7_w_base_bat_white,
            L7_w_base_bat_red,
            L7_w_guide_connect_cmark,
            L6_w_mojiban,
            L5_w_mojiban_black,
            L4_w_calwheel,
            L4_w_calwheel_white,
            L4_w_calwheel_red,
            L3_w_datewheel,
            L3_w_datewheel_white,
            L3_w_datewheel_red,
            L2_w_base,
            L2_w_base_white,
            L1_w_bg,
            L1_w_bg_white,
            L1_w_guide_base,
            L0_w_blank
        }

        /// <summary>
        /// Screens the face can show. Sub-modes (for example CasioMenu_WorldTimeTop) key per-screen
        /// part overrides and hand sets. Default marks the fallback part and "no mode".
        /// </summary>
        internal enum WatchMode
        {
            /// <summary>
            /// ChangeDordarioMenuMode compares mCurrentWatchMode with DordarioMenu and then stores
            /// a sub-mode such as DordarioMenu_WorldTimeTop in mCurrentWatchDisplayMode. The screen
            /// family and the screen actually on show therefore live in two separate fields, and
            /// the part tables are keyed by either one depending on the builder.
            /// </summary>
            DordarioMenu,
            DordarioMenu_GuideTop_Preconnect,
            DordarioMenu_GuideTop_Postconnect,
            DordarioMenu_MissionStamp,
            DordarioMenu_ActivityTop,
            DordarioMenu_StatusTop,
            DordarioMenu_DivingLogTop,
            DordarioMenu_WorldTimeTop,
            DordarioMenu_TimeAndPlace,
            DordarioMenu_CountdownAlarm,
            DordarioMenu_Utility,
            AdjustHand,
            AdjustHand_Select,
            AdjustHand_Execute_Hand1,
            AdjustHand_Execute_Hand1_2,
            AdjustHand_Execute_Hand1_2_3_6,
            AdjustHand_Execute_Hand1_3_5,
            AdjustHand_Execute_Hand2,
            AdjustHand_Execute_Hand2_3,
            AdjustHand_Execute_Hand2_3_4_6,
            AdjustHand_Execute_Hand2_3_4_7,
            AdjustHand_Execute_Hand2_4,
            AdjustHand_Execute_Hand3,
            AdjustHand_Execute_Hand4,
            AdjustHand_Execute_Hand5,
            AdjustHand_Execute_Hand5_7_8,
            AdjustHand_Execute_Hand6,
            AdjustHand_Execute_Hand6_7_8,
            AdjustHand_Execute_Hand6_8_10,
            AdjustHand_Execute_Hand9,
            BtOnGuidance,
            BtOnGuidance_ContactRegiMode,
            GuideCategory,
            GuideCate_WorldTime,
            GuideCate_StopWatch,
            GuideCate_Timer,
            GuideCate_Alarm,
            GuideCate_DataRecall,
            GuideCate_WatchMode,
            GuideCate_TideGraph,
            GuideCate_Dive,
            GuideDetail,
            GuideDetail_TimeRecept,
            GuideDetail_Connect,
            GuideDetail_DispHomeTimePos,
            GuideDetail_DispBattery,
            /// <summary>
            /// Default is also the optional argument of GetWatchDisplayMode. Passing it therefore
            /// always means "the current display mode" and can never select Default itself as a
            /// target screen.
            /// </summary>
            Default = 99,
        }

        /// <summary>
        /// The family the view was built for. In this class it is only read, as the guard in
        /// ChangeDordarioMenuMode.
        /// </summary>
        protected WatchMode mCurrentWatchMode;
        /// <summary>
        /// The screen whose hand set is live. InitWatch writes the mode it builds, and
        /// ChangeDordarioMenuMode writes the committed sub-mode. GetWatchDisplayMode returns it
        /// when called without an argument, and through that call AdjustHand, FlashHands and the
        /// fade path all act on this screen's hands.
        /// </summary>
        protected WatchMode mCurrentWatchDisplayMode;
        /// <summary>
        /// Maps each PartsId to an image file path. GetImageSource calls TryGetValue on it, so it
        /// must exist before any part is created; a null dictionary makes the first
        /// CreatePartsImage call throw.
        /// </summary>
        protected Dictionary<PartsId, string> mPartsResources;
        protected DateTime mHomeCityDateTime;
        protected DateTime mWorldCityDateTime;
        /// <summary>
        /// Anchor for every relative constraint. AddChildrenRelativeWatchBody and the flash layer
        /// compute positions from its X, Y, Width and Height, and BodyImage hands it out read-only.
        /// </summary>
        protected DordarioImage mWatchBody;
        /// <summary>
        /// White oval created by AddChildrenRelativeWatchBodyForFlashLayer. FlashFace changes only
        /// its Opacity, so its size and position stay as set at creation.
        /// </summary>
        protected DordarioShapeView mWatchFaceFlash;
        /// <summary>
        /// One hand set per display mode. Several modes may share the same image instance for a
        /// hand.
        /// </summary>
        protected Dictionary<WatchMode, Dictionary<HandType, DordarioImage>> mModeChangeHandSetMap;
        /// <summary>
        /// Images owned by one mode; mode changes and fades show, hide or fade only these.
        /// </summary>
        protected Dictionary<WatchMode, List<DordarioImage>> mModeChangeImageListMap;
        /// <summary>
        /// Fade caches keyed by image file path. They are rebuilt when the fade's mode pair changes
        /// and cleared when a mode change is committed.
        /// </summary>
        protected Dictionary<string, DordarioImage> mImageMapFrom;
        /// <summary>
        /// Holds the incoming mode's images keyed by file path. FadeWatchMode compares the key sets
        /// of the two maps to decide which images fade out, which fade in, and which are common and
        /// left untouched.
        /// </summary>
        protected Dictionary<string, DordarioImage> mImageMapTo;
        /// <summary>
        /// Stored by the IsConnected setter. The field is private, so any reaction to the flag has
        /// to come from an override of the property.
        /// </summary>
        bool mIsConnected;
        bool mIsAutoLight;

        /// <summary>
        /// Queried on every CopyHandsRotation call. FadeDordarioMenuMode makes that call on each
        /// animation step, so this list is read once per frame of a menu fade.
        /// </summary>
        protected abstract List<HandType> HandTypes();
        /// <summary>
        /// Lists the hands FlashHands tints. CreatePartsImage gives ColorFilterMode Multiply only
        /// to images whose wParts category is a hand category (IsFlashHands), so a listed hand
        /// drawn from another category gets the colour but not that filter mode.
        /// </summary>
        protected abstract List<HandType> FlashHandTypes();
        /// <summary>
        /// Diameter of the flash oval. The same value sets its width, its height and the half-size
        /// offset that centres it on the body.
        /// </summary>
        protected abstract double FlashGlassSize();

        internal DordarioImage BodyImage
        {
            get
            {
                return mWatchBody;
            }
        }
        /// <summary>
        /// Layout flags a watch view is placed with: centred horizontally (X = 0.5) at an absolute Y.
        /// </summary>
        internal static readonly AbsoluteLayoutFlags DefaultLayoutFlags = AbsoluteLayoutFlags.XProportional;

        /// <summary>
        /// Returns 0 unless a subclass overrides it; BODY_HEIGHT below behaves the same way.
        /// </summary>
        internal virtual double BODY_WIDTH
        {
            get { return 0; }
        }
        internal virtual double BODY_HEIGHT
        {
            get { return 0; }
        }
        /// <summary>
        /// Write-only property. The base setter only stores the flag, so any visible change on
        /// connection has to come from an override.
        /// </summary>
        internal virtual bool IsConnected
        {
            set
            {
                mIsConnected = value;
            }
        }

        internal virtual bool IsAutoLight
        {
            set
            {
                mIsAutoLight = value;
            }
        }

        /// <summary>
        /// Plain auto-property with no backing logic. Nothing in this class reads it when placing
        /// hands.
        /// </summary>
        internal bool Is24HourClock { get; set; }

        /// <summary>
        /// Picks the concrete face for a watch model. Some models share one face, and an unknown
        /// model falls back to the same face as the B5000_DY.
        /// </summary>
        public static WatchView Create(WatchModel aWatchModel, WatchView.WatchMode aWatchMode)
        {
            // Models that share a face use grouped case labels: Eternital00 with QXSA8, and
            // Bushido4 with QXGY8. Every branch passes aWatchMode on unchanged to the concrete
            // constructor.
            switch (aWatchModel)
            {
                case WatchModel.QXSB1:
                    return new WatchViewQXSB1(aWatchMode);
                case WatchModel.QXST8:
                    return new WatchViewQXST8(aWatchMode);
                case WatchModel.Eternital00:
                case WatchModel.QXSA8:
                    return new WatchViewQXSA8(aWatchMode);
                case WatchModel.QXGX7:
                    return new WatchViewQXGX7(aWatchMode);
                case WatchModel.QXGV1:
                    return new WatchViewQXGV1(aWatchMode);
                case WatchModel.QXSV3:
                    return new WatchViewQXSV3(aWatchMode);
                case WatchModel.QXUS9:
                    return new WatchViewQXUS9(aWatchMode);
                case WatchModel.QXSH5:
                    return new WatchViewQXSH5(aWatchMode);
                case WatchModel.Bushido4:
                case WatchModel.QXGY8:
                    return new WatchViewQXGY8(aWatchMode);
                case WatchModel.QXGV3:
                    return new WatchViewQXGV3(aWatchMode);
                case WatchModel.QXSQ9:
                    return new WatchViewQXSQ9(aWatchMode);
                case WatchModel.QXSL9:
                    return new WatchViewQXSL9(aWatchMode);
                case WatchModel.QXUN5:
                    return new WatchViewQXUN5(aWatchMode);
                case WatchModel.QXSD9:
                    return new WatchViewQXSD9(aWatchMode);
                case WatchModel.QXMZ1:
                    return new WatchViewQXMZ1(aWatchMode);
                case WatchModel.QXTF6:
                    return new WatchViewQXTF6(aWatchMode);
                case WatchModel.QXTF7:
                    return new WatchViewQXTF7(aWatchMode);
                // An unmatched model gets the QXMZ1 face, so Create never returns null.
                default:
                    return new WatchViewQXMZ1(aWatchMode);
            }
        }

        /// <summary>
        /// Field initialisers run before this empty body, so every per-mode part table below
        /// already holds its Default entries when a subclass constructor goes on to call
        /// InitWatchParts and a builder.
        /// </summary>
        protected WatchView()
        {
        }

        /// <summary>
        /// Home hands are set before world hands; the base versions do nothing until a subclass
        /// overrides them.
        /// </summary>
        public virtual void Update(DateTime hometime, DateTime worldtime)
        {

            AdJustHandsHomeTime(hometime);
            AdJustHandsWorldTime(worldtime);
        }

        /// <summary>
        /// Hook that turns a DateTime into home-hand angles. InitWatch's default branch also calls
        /// it once with DateTime.Now, after the mode's hand set is registered.
        /// </summary>
        protected virtual void AdJustHandsHomeTime(DateTime date_time)
        {
            return;
        }

        /// <summary>
        /// Counterpart hook for the world-time hands. InitWatch seeds it with DateTime.UtcNow, and
        /// Update passes the world time it receives.
        /// </summary>
        protected virtual void AdJustHandsWorldTime(DateTime date_time)
        {
            return;
        }

        /// <summary>
        /// Rotates one hand in the hand set of the current display mode; the call is ignored if
        /// that mode has no hand set.
        /// </summary>
        internal virtual void AdjustHand(HandType hand_type, double angle)
        {
            // The hand set is resolved at call time. After ChangeDordarioMenuMode commits a new
            // screen, the next call therefore turns that screen's hand, not the copy that was
            // faded out.
            Dictionary<HandType, DordarioImage> hand_map = GetHandMap(GetWatchDisplayMode());

            if (hand_map != null)
            {
                ChangeImageAngle(hand_map, hand_type, angle);
            }

            return;
        }

        /// <summary>
        /// Like the other Adjust* hooks that follow, the base returns without any effect. A face
        /// that shows this element must override the hook for the call to change anything.
        /// </summary>
        internal virtual void AdjustWorldCity(City aCity)
        {
            return;
        }

        internal virtual void AdjustHomeCity(City aCity)
        {
            return;
        }

        internal virtual void AdjustBatteryLevel(BatteryLevel batt_level)
        {
            return;
        }

        internal virtual void AdjustWeek(double aAngle)
        {
            return;
        }

        internal virtual void AdjustFunctionDisk(double aAngle)
        {
            return;
        }

        /// <summary>
        /// Maps day of month to wheel rotation in 31 equal steps: day 1 gives 0, day 31 gives about
        /// 348.4. Days outside 1..31 also give 0.
        /// </summary>
        internal double GetDateWheelAngle(int date_time_day)
        {
            double rtn = 0;
            if (date_time_day >= 1 && date_time_day <= 31)
            {
                // Example: day 15 gives (360/31)*14, about 162.58 degrees. The largest result
                // stays one step short of 360, so day 31 and day 1 are one step apart on the
                // wheel.
                rtn = (360.0 / 31.0) * (date_time_day - 1);
            }

            return rtn;
        }

        /// <summary>
        /// The base returns 0 for every weekday, and GetFuncDiskAngle below returns 0 for every
        /// time. A face with a real calendar wheel or function disk overrides these.
        /// </summary>
        internal virtual double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            return 0;
        }

        internal virtual double GetFuncDiskAngle(DateTime aTime)
        {
            return 0;
        }

        /// <summary>
        /// No-op hook that takes the target mode. Calling it on the base changes no state.
        /// </summary>
        internal virtual void Prepare4Transition(WatchView.WatchMode aWatchMode)
        {
            return;
        }

        /// <summary>
        /// Per-mode part tables map a WatchMode to the wParts to draw. Every table except
        /// mFace_EffectLayer and mBody_Buttons starts with a Default entry. The tables are instance
        /// fields, so InitWatchParts can add overrides to one view without affecting another, while
        /// the wParts objects they hold are shared statics.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_DateWheel = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Face_DateWheel_Normal}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_CalendarWheel = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Face_CalWheel}
        };
        /// <summary>
        /// List order is drawing order. The black backing is created first, so the dial image is
        /// drawn over it.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mFace_MojibanLayer = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>()
        {
            {WatchView.WatchMode.Default,new List<WatchView.wParts>(){ mParts_Face_MojibanBlack, mParts_Face_Mojiban }},
        };
        readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mFace_CalWTBaseLayer = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>()
        {
            {WatchView.WatchMode.Default,new List<WatchView.wParts>(){ mParts_Win_WTBase }},
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_WorldTimeHour24 = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_WorldTimeHour24}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_WorldTimeHour12 = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_WorldTimeHour12}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_WorldTimeMinute = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_WorldTimeMinute}
        };
        /// <summary>
        /// This Default part is built inline rather than taken from a shared static, so each view
        /// gets its own wParts object for it. The same holds for the 24h base and the gauge tables
        /// below.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_LatBaseLayer = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, new WatchView.wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat } }
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_Function1 = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_Latitude}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_24hBaseLayer = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, new WatchView.wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24 } }
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_HomeTimeHour24 = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_HomeTimeHour24}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_HourMinuteGaugeLayer = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, new WatchView.wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute } }
        };
        /// <summary>
        /// The Default is the Inactive image (L17_w_tokiji). InitWatchParts replaces it on chosen
        /// screens with the Normal image, which uses L17_w_tokiji_white.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_TokijiLayer = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Face_Tokiji_Inactive}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_HomeTimeHour12 = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_HomeTimeHour12}
        };
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_HomeTimeMinute = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_HomeTimeMinute}
        };
        /// <summary>
        /// Starts empty with no Default entry. CreatePartsFromList and its tracking variant
        /// therefore add nothing for a mode that InitWatchParts did not register.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mFace_EffectLayer = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>();
        readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mHand_HomeTimeSecond = new Dictionary<WatchView.WatchMode, WatchView.wParts>
        {
            {WatchView.WatchMode.Default, mParts_Hand_HomeTimeSecond}
        };
        /// <summary>
        /// Also starts empty. GuideButton parts are 292 by 480, the same size as mParts_Body_Bg, so
        /// each button overlay spans the whole body area.
        /// </summary>
        readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mBody_Buttons = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>();
        /// <summary>
        /// The mode pair the fade caches were last built for; Default means no cache.
        /// </summary>
        protected WatchMode mWatchModeFrom = WatchMode.Default;
        /// <summary>
        /// FadeWatchMode compares this pair with the raw display-mode arguments it receives, not
        /// with the resolved hand-set modes.
        /// </summary>
        protected WatchMode mWatchModeTo = WatchMode.Default;

        /// <summary>
        /// Commits a menu sub-mode only while the view was built for CasioMenu; in any other base
        /// mode this does nothing. Steps in order: carry hand rotations over, show only the
        /// target's tracked images at full opacity, then drop the fade caches so the next fade
        /// rebuilds them.
        /// </summary>
        internal virtual void ChangeDordarioMenuMode(WatchMode watch_mode_to)
        {
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            // Called without an argument, GetWatchDisplayMode reads mCurrentWatchDisplayMode, so
            // this line captures the outgoing screen.
            WatchMode display_mode_from = GetWatchDisplayMode();

            // Must be set between the two GetWatchDisplayMode calls, so that "from" reads the old
            // display mode and "to" reads the new one.
            mCurrentWatchDisplayMode = watch_mode_to;

            // If watch_mode_to is Default, this resolves to the field value just written, which is
            // also Default. CopyHandsRotation then finds no hand set for that mode and copies
            // nothing.
            WatchMode display_mode_to = GetWatchDisplayMode();

            // Runs before the visibility change, so the target screen's hands already point the
            // right way when they become visible.
            CopyHandsRotation(display_mode_from, display_mode_to);
            ChangePartsVisibleProperty(display_mode_to);
            // Re-shows the target's images after ChangePartsVisibleProperty. The two calls overlap
            // when the display mode equals the requested mode.
            ChangePartsVisiblePropertyByWatchMode(mCurrentWatchDisplayMode, true);
            // Resetting the pair to Default makes the next FadeWatchMode call rebuild its caches,
            // unless both display-mode arguments it gets are themselves Default.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageMapFrom?.Clear();
            mImageMapFrom = null;
            mImageMapTo?.Clear();
            mImageMapTo = null;
        }

        /// <summary>
        /// One animation step toward aWatchMode; aAlpha runs from 0 (old screen) to 1 (new screen).
        /// mCurrentWatchDisplayMode is not changed here. ChangeCasioMenuMode commits the switch.
        /// </summary>
        internal virtual void FadeDordarioMenuMode(WatchMode aWatchMode, double aAlpha)
        {
            // With aWatchMode equal to Default, the target resolves to the current screen, so from
            // and to are the same. CopyHandsRotation then returns at once, and FadeWatchMode
            // builds two maps with identical keys, so no opacity changes.
            WatchMode display_mode_from = GetWatchDisplayMode();
            WatchMode display_mode_to = GetWatchDisplayMode(aWatchMode);

            // Rotations are copied before fading so that the incoming hands appear where the
            // outgoing ones point.
            CopyHandsRotation(display_mode_from, display_mode_to);
            // Passes the resolved modes for the second pass and the raw pair (the current field
            // and aWatchMode) as the cache key and the primary lookups. The two pairs differ only
            // when aWatchMode is Default or a subclass overrides GetWatchDisplayMode.
            FadeWatchMode(display_mode_from, display_mode_to, mCurrentWatchDisplayMode, aWatchMode, aAlpha);
        }

        /// <summary>
        /// Cross-fades from one display mode's images to another's. Images are matched by their
        /// file path, so a picture present in both modes stays at full opacity. Only pictures
        /// unique to one side are faded: outgoing ones to 1 - alpha, incoming ones to alpha.
        /// </summary>
        void FadeWatchMode(WatchMode watch_mode_from, WatchMode watch_mode_to, WatchMode display_mode_from, WatchMode display_mode_to, double alpha)
        {
            // The two lookup maps are rebuilt only when the mode pair changes. Repeated calls for
            // the same transition just reapply opacities, which keeps a per-frame animation cheap.
            if (mWatchModeFrom != display_mode_from || mWatchModeTo != display_mode_to)
            {
                mWatchModeFrom = display_mode_from;
                mWatchModeTo = display_mode_to;
                // New dictionaries replace the old references, so a pair change discards the
                // previous transition's cache completely rather than merging into it.
                mImageMapFrom = new Dictionary<string, DordarioImage>();
                mImageMapTo = new Dictionary<string, DordarioImage>();
                List<DordarioImage> from_mode_change_list;
                List<DordarioImage> to_mode_change_list;
                // Add throws ArgumentException if two images in the same mode list share a file
                // path. Each mode's list must therefore hold distinct resources.
                if (mModeChangeImageListMap.TryGetValue(display_mode_from, out from_mode_change_list))
                {
                    for (int i = 0; i < from_mode_change_list.Count; i++)
                    {
                        DordarioImage img = from_mode_change_list[i];
                        if (img != null)
                        {
                            // Assumes every tracked image has a FileImageSource. Any other source
                            // type makes file_source null, and the next line throws.
                            FileImageSource file_source = img.Source as FileImageSource;
                            mImageMapFrom.Add(file_source.File, img);
                        }
                    }
                }
                // The incoming side is collected the same way. An image whose file path also
                // appears on the outgoing side lands in both maps, and the opacity pass below
                // treats it as common.
                if (mModeChangeImageListMap.TryGetValue(display_mode_to, out to_mode_change_list))
                {
                    for (int i = 0; i < to_mode_change_list.Count; i++)
                    {
                        DordarioImage img = to_mode_change_list[i];
                        if (img != null)
                        {
                            FileImageSource file_source = img.Source as FileImageSource;
                            mImageMapTo.Add(file_source.File, img);
                        }
                    }
                }

                // A second pass over every registered mode, skipping paths already collected. It
                // only adds anything when the hand-set modes passed in differ from the display
                // modes used above.
                List<WatchMode> watch_mode_list = new List<WatchMode>(mModeChangeImageListMap.Keys);
                for (int k = 0; k < watch_mode_list.Count; k++)
                {
                    WatchMode watch_mode = watch_mode_list[k];
                    List<DordarioImage> mode_change_list;
                    if (mModeChangeImageListMap.TryGetValue(watch_mode, out mode_change_list))
                    {
                        for (int j = 0; j < mode_change_list.Count; j++)
                        {
                            if (watch_mode == watch_mode_from)
                            {
                                DordarioImage img = mode_change_list[j];
                                if (img != null)
                                {
                                    FileImageSource file_source = img.Source as FileImageSource;
                                    if (!mImageMapFrom.ContainsKey(file_source.File))
                                    {
                                        mImageMapFrom.Add(file_source.File, img);
                                    }
                                }
                            }
                            if (watch_mode == watch_mode_to)
                            {
                                DordarioImage img = mode_change_list[j];
                                if (img != null)
                                {
                                    FileImageSource file_source = img.Source as FileImageSource;
                                    if (!mImageMapTo.ContainsKey(file_source.File))
                                    {
                                        mImageMapTo.Add(file_source.File, img);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Both maps are null after ChangeCasioMenuMode and before the first fade. In that
            // state nothing is faded.
            if (mImageMapFrom != null && mImageMapTo != null)
            {
                // Example at alpha 0.25 from DordarioMenu_GuideTop_Preconnect to
                // DordarioMenu_WorldTimeTop, with each id mapped to its own file. The red
                // world-time window and hands exist only in the target and get 0.25. The C-mark
                // exists only in the source and gets 0.75. The white home hands and the Normal
                // tokiji exist on both sides and are not touched.
                foreach (KeyValuePair<string, DordarioImage> item in mImageMapFrom)
                {
                    if (!mImageMapTo.ContainsKey(item.Key))
                    {
                        // Outgoing images stay visible even at alpha 1. Hiding them is left to the
                        // final mode change.
                        item.Value.Opacity = 1.0 - alpha;
                    }
                }
                foreach (KeyValuePair<string, DordarioImage> item in mImageMapTo)
                {
                    if (!mImageMapFrom.ContainsKey(item.Key))
                    {
                        item.Value.Opacity = alpha;
                        // Incoming images may have been hidden by an earlier
                        // ChangePartsVisibleProperty, so they are made visible as well as faded
                        // in.
                        item.Value.IsVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// No-op in the base; aProgress is ignored. ChangeAdjustHandMode and ChangeGuideCategory
        /// below behave the same, so only a face that overrides them switches those screens.
        /// </summary>
        internal virtual void ZoomDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            return;
        }

        internal virtual void ChangeAdjustHandMode(WatchMode watch_mode_to)
        {
            return;
        }

        internal virtual void ChangeGuideCategory(WatchMode watch_mode_to)
        {
            return;
        }

        /// <summary>
        /// Tints the flashable hands white with alpha aAlpha, using the Multiply filter set in
        /// CreatePartsImage. The call is ignored if the current display mode has no hand set.
        /// </summary>
        internal void FlashHands(double aAlpha)
        {
            // Only the current display mode's hands are tinted. Images in other hand sets keep
            // whatever ColorFilter they last had.
            Dictionary<HandType, DordarioImage> hand_map = GetHandMap(GetWatchDisplayMode());
            if (hand_map == null)
            {
                return;
            }
            // A listed hand that the current set lacks is skipped through GetValueOrDefault rather
            // than throwing.
            foreach (HandType item in FlashHandTypes())
            {
                DordarioImage img = hand_map.GetValueOrDefault(item);
                if (img != null)
                {
                    img.ColorFilter = Color.FromRgba(255, 255, 255, aAlpha);
                }
            }
        }

        /// <summary>
        /// Requires AddChildrenRelativeWatchBodyForFlashLayer to have run first; until then
        /// mWatchFaceFlash is null.
        /// </summary>
        internal void FlashFace(double aAlpha)
        {
            mWatchFaceFlash.Opacity = aAlpha;
        }

        /// <summary>
        /// Builds one complete face for a single mode. Parts are added in back-to-front order, so
        /// the call order here is the drawing order: wheels, dial, windows, sub-hands, main hands,
        /// effects, buttons. Moving a call changes which image covers which.
        /// </summary>
        protected virtual void InitWatch(WatchMode watch_mode)
        {
            // Set first, so that any override of the AdJustHands* hooks going through AdjustHand,
            // called near the end of this method, resolves to the hand set registered below.
            mCurrentWatchDisplayMode = watch_mode;

            // Each CreateParts call resolves watch_mode to its override or to the Default part. A
            // table with neither returns null, and that null goes into the hand map, where
            // ChangeImageAngle and FlashHands skip it.
            DordarioImage face_wheel_date = CreateParts(watch_mode, mFace_DateWheel);
            DordarioImage face_wheel_calendar = CreateParts(watch_mode, mFace_CalendarWheel);
            CreatePartsFromList(watch_mode, mFace_MojibanLayer);
            CreatePartsFromList(watch_mode, mFace_CalWTBaseLayer);
            DordarioImage hand_world_time_hour24 = CreateParts(watch_mode, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour12 = CreateParts(watch_mode, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_minute = CreateParts(watch_mode, mHand_WorldTimeMinute);
            CreateParts(watch_mode, mFace_LatBaseLayer);
            DordarioImage hand_latitude = CreateParts(watch_mode, mHand_Function1);
            CreateParts(watch_mode, mFace_24hBaseLayer);
            DordarioImage hand_24hour = CreateParts(watch_mode, mHand_HomeTimeHour24);
            CreateParts(watch_mode, mFace_HourMinuteGaugeLayer);
            CreateParts(watch_mode, mFace_TokijiLayer);
            DordarioImage hand_hour = CreateParts(watch_mode, mHand_HomeTimeHour12);
            DordarioImage hand_minute = CreateParts(watch_mode, mHand_HomeTimeMinute);
            // The effect layer sits above the main hour and minute hands but below the second
            // hand, so an effect part can cover the first two hands and still sit under the second
            // hand.
            CreatePartsFromList(watch_mode, mFace_EffectLayer);
            DordarioImage hand_second = CreateParts(watch_mode, mHand_HomeTimeSecond);
            // Buttons are created last, so they are drawn over every face layer and hand.
            CreatePartsFromList(watch_mode, mBody_Buttons);

            Dictionary<HandType, DordarioImage> hand_map = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second }
            };

            // Dictionary.Add throws if this mode already has a hand set, so a view must not be
            // initialised twice for the same mode.
            mModeChangeHandSetMap.Add(watch_mode, hand_map);

            // Guide screens get fixed sample angles rather than the live time. This keeps the
            // illustration stable.
            switch (watch_mode)
            {
                case WatchMode.BtOnGuidance:
                    // Only the function hand is set. Every other hand keeps the Rotation its
                    // wParts gave at creation, which is 0 unless the part sets one.
                    ChangeImageAngle(hand_map, HandType.FunctionDisk, 0);
                    break;
                case WatchMode.GuideDetail_TimeRecept:
                case WatchMode.GuideDetail_Connect:
                    AdjustHandAnglesHomeTime(hand_map, new HandAngles(HandAngles.HWType.HomeTime));
                    AdjustHandAnglesWorldTime(hand_map, new HandAngles(HandAngles.HWType.WorldTime));
                    // Day 5 gives (360/31)*4, about 46.45 degrees.
                    ChangeImageAngle(hand_map, HandType.DateIndicator, GetDateWheelAngle(5));
                    ChangeImageAngle(hand_map, HandType.CalendarIndicator, -276);
                    // Uses the Batt_Imminent entry of the battery table, so the function hand
                    // rests at 252 degrees in these guide screens.
                    ChangeImageAngle(hand_map, HandType.FunctionDisk, mLatHandBatteryAngles[BatteryLevel.Batt_Imminent]);
                    ChangeImageAngle(hand_map, HandType.HomeTimeSecond, 108);
                    break;
                case WatchMode.GuideDetail_DispHomeTimePos:
                    // Uses the same sample home and world times as the TimeRecept branch. Only the
                    // function, calendar and second-hand angles differ.
                    AdjustHandAnglesHomeTime(hand_map, new HandAngles(HandAngles.HWType.HomeTime));
                    AdjustHandAnglesWorldTime(hand_map, new HandAngles(HandAngles.HWType.WorldTime));
                    ChangeImageAngle(hand_map, HandType.DateIndicator, GetDateWheelAngle(5));
                    ChangeImageAngle(hand_map, HandType.FunctionDisk, 306);
                    ChangeImageAngle(hand_map, HandType.CalendarIndicator, 46.5);
                    ChangeImageAngle(hand_map, HandType.HomeTimeSecond, 168);
                    break;
                default:
                    // Home hands follow local time and world hands start from UTC until Update
                    // supplies real times.
                    AdJustHandsHomeTime(DateTime.Now);
                    // These calls run after the hand set is registered, so an override that writes
                    // angles through the current hand set finds this mode's hands.
                    AdJustHandsWorldTime(DateTime.UtcNow);
                    break;
            }
        }

        /// <summary>
        /// Builds the menu face. Wheels, the dial and the function/24h sub-dials are created once
        /// and shared. The hands and windows that change colour per menu screen are created once
        /// for each sub-mode and registered for fading. Each sub-mode then gets its own hand set,
        /// which mixes the shared and the per-mode images.
        /// </summary>
        protected virtual void InitWatch_forDordarioMenu()
        {
            // Replaces any earlier list, so images registered before this call are no longer faded
            // or hidden by mode changes.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            // Images created with plain CreateParts under DordarioMenu are not tracked, so they
            // stay visible on every menu screen. InitWatchParts registers no DordarioMenu key, so
            // these resolve to the Default parts.
            DordarioImage face_wheel_date = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);
            DordarioImage face_wheel_calendar = CreateParts(WatchMode.DordarioMenu, mFace_CalendarWheel);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
            // The same table is drawn once per listed sub-mode, giving five images stacked in one
            // place. Until the first ChangeDordarioMenuMode hides the others, all five are visible
            // together.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_CalWTBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_CalWTBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_CalWTBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_CalWTBaseLayer);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_CalWTBaseLayer);
            // WorldTimeTop resolves to the red world-time parts. DordarioMenu_Utility has no
            // override, so its copy uses the Default part, and the other three sub-modes do the
            // same.
            DordarioImage hand_world_time_hour24 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour24_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour24_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour24_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour24_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_hour12_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_hour12_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_hour12_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_hour12_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_minute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);
            DordarioImage hand_world_time_minute_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);
            DordarioImage hand_world_time_minute_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeMinute);
            DordarioImage hand_world_time_minute_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);
            DordarioImage hand_world_time_minute_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);
            // The function and 24h sub-dials have one shared copy in every menu hand set, so they
            // never cross-fade between menu screens.
            CreateParts(WatchMode.DordarioMenu, mFace_LatBaseLayer);
            // This single function hand and the single 24h hand below go into all five menu hand
            // sets.
            DordarioImage hand_latitude = CreateParts(WatchMode.DordarioMenu, mHand_Function1);
            CreateParts(WatchMode.DordarioMenu, mFace_24hBaseLayer);
            DordarioImage hand_24hour = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour24);
            CreateParts(WatchMode.DordarioMenu, mFace_HourMinuteGaugeLayer);
            // Utility falls back to the Inactive tokiji image, while the other four menu screens
            // get the Normal one. A fade to or from Utility therefore cross-fades this layer,
            // provided the two ids map to different files.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);
            // Utility's hour and minute hands fall back to the plain images, while the other four
            // use the white ones. Fades involving Utility therefore cross-fade these hands.
            DordarioImage hand_hour = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage hand_hour_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage hand_hour_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            DordarioImage hand_hour_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage hand_hour_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);
            DordarioImage hand_minute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage hand_minute_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage hand_minute_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            DordarioImage hand_minute_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage hand_minute_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);
            // The effect layer is registered only for the pre-connect guide top. InitWatchParts
            // gives only that mode a C-mark, so other menu screens fall back to the Default entry,
            // which is empty.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            // The second hands follow the same split: white for four screens and the plain Default
            // image for Utility.
            DordarioImage hand_second = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage hand_second_cpp = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage hand_second_cms = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            DordarioImage hand_second_cwt = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage hand_second_cul = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);
            // Buttons are only created for the mission-stamp screen. mBody_Buttons has no Default
            // entry, so other modes get none.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);

            // All five maps point at the same wheel, function-hand and 24h-hand instances.
            // CopyHandsRotation skips those shared images, so one rotation serves every menu
            // screen.
            Dictionary<HandType, DordarioImage> hand_map_cgt = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second }
            };
            // No hand set is registered for CasioMenu itself, ActivityTop or the other unlisted
            // menu modes. AdjustHand and FlashHands find no map in those modes.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, hand_map_cgt);

            Dictionary<HandType, DordarioImage> hand_map_cpp = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24_cpp },
                { HandType.WorldTimeHour, hand_world_time_hour12_cpp },
                { HandType.WorldTimeMinute, hand_world_time_minute_cpp },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.HomeTimeHour, hand_hour_cpp },
                { HandType.HomeTimeMinute, hand_minute_cpp },
                { HandType.HomeTimeSecond, hand_second_cpp }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, hand_map_cpp);

            Dictionary<HandType, DordarioImage> hand_map_cwt = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24_cwt },
                { HandType.WorldTimeHour, hand_world_time_hour12_cwt },
                { HandType.WorldTimeMinute, hand_world_time_minute_cwt },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.HomeTimeHour, hand_hour_cwt },
                { HandType.HomeTimeMinute, hand_minute_cwt },
                { HandType.HomeTimeSecond, hand_second_cwt }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, hand_map_cwt);

            Dictionary<HandType, DordarioImage> hand_map_cms = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24_cms },
                { HandType.WorldTimeHour, hand_world_time_hour12_cms },
                { HandType.WorldTimeMinute, hand_world_time_minute_cms },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.HomeTimeHour, hand_hour_cms },
                { HandType.HomeTimeMinute, hand_minute_cms },
                { HandType.HomeTimeSecond, hand_second_cms }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, hand_map_cms);

            Dictionary<HandType, DordarioImage> hand_map_cul = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24_cul },
                { HandType.WorldTimeHour, hand_world_time_hour12_cul },
                { HandType.WorldTimeMinute, hand_world_time_minute_cul },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.HomeTimeHour, hand_hour_cul },
                { HandType.HomeTimeMinute, hand_minute_cul },
                { HandType.HomeTimeSecond, hand_second_cul }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, hand_map_cul);
        }

        /// <summary>
        /// Empty in the base. The AdjustHand overrides that InitWatchParts registers are drawn only
        /// by a face that overrides this builder.
        /// </summary>
        protected virtual void InitWatch_forAdjustHand()
        {
            return;
        }

        /// <summary>
        /// Builds the guide-category face. The world-time hands, wheels and main hour/minute hands
        /// are shared. The function hand, 24h hand, second hand, sub-dial bases and buttons are
        /// created once per category so they can fade between categories.
        /// </summary>
        protected virtual void InitWatch_forGuideCategory()
        {
            // Shared parts are created under GuideCategory, which InitWatchParts gives red
            // calendar-wheel, window and world-time overrides. The per-category copies are keyed
            // by each GuideCate_* mode.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
            DordarioImage face_wheel_date = CreateParts(WatchMode.GuideCategory, mFace_DateWheel);
            DordarioImage face_wheel_calendar = CreateParts(WatchMode.GuideCategory, mFace_CalendarWheel);
            CreatePartsFromList(WatchMode.GuideCategory, mFace_MojibanLayer);
            CreatePartsFromList(WatchMode.GuideCategory, mFace_CalWTBaseLayer);
            DordarioImage hand_world_time_hour24 = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeHour24);
            DordarioImage hand_world_time_hour12 = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeHour12);
            DordarioImage hand_world_time_minute = CreateParts(WatchMode.GuideCategory, mHand_WorldTimeMinute);
            // Only GuideCate_WorldTime has an override (the red3 base). StopWatch, Timer and Alarm
            // fall back to the Default L12_w_base_lat part.
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_LatBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_LatBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_LatBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_LatBaseLayer);
            DordarioImage hand_latitude = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_Function1);
            DordarioImage hand_latitude_st = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_Function1);
            DordarioImage hand_latitude_tr = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_Function1);
            DordarioImage hand_latitude_al = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_Function1);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_24hBaseLayer);
            DordarioImage hand_24hour = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_HomeTimeHour24);
            DordarioImage hand_24hour_st = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_HomeTimeHour24);
            DordarioImage hand_24hour_tr = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_HomeTimeHour24);
            DordarioImage hand_24hour_al = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_HomeTimeHour24);
            // GuideCategory has no gauge or tokiji override, so the Default parts are drawn once
            // and stay visible in every category.
            CreateParts(WatchMode.GuideCategory, mFace_HourMinuteGaugeLayer);
            CreateParts(WatchMode.GuideCategory, mFace_TokijiLayer);
            DordarioImage hand_hour = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeHour12);
            DordarioImage hand_minute = CreateParts(WatchMode.GuideCategory, mHand_HomeTimeMinute);
            // Only Alarm registers an effect part. The other categories have neither an override
            // nor a Default entry in mFace_EffectLayer, so this call adds nothing for them.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_EffectLayer);
            DordarioImage hand_second = CreatePartsAndSetModChgLst(WatchMode.GuideCate_WorldTime, mHand_HomeTimeSecond);
            DordarioImage hand_second_st = CreatePartsAndSetModChgLst(WatchMode.GuideCate_StopWatch, mHand_HomeTimeSecond);
            DordarioImage hand_second_tr = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Timer, mHand_HomeTimeSecond);
            DordarioImage hand_second_al = CreatePartsAndSetModChgLst(WatchMode.GuideCate_Alarm, mHand_HomeTimeSecond);
            // The button lists differ per category, so a fade between categories changes only the
            // buttons that one side lacks. Button1 and Button3 are in all four lists and stay at
            // full opacity, assuming each id maps to one file.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);

            // Every category shows the same fixed sample time rather than the live time. HomeTime
            // and WorldTime differ only in the hour.
            HandAngles home_time_angles = new HandAngles(HandAngles.HWType.HomeTime);
            HandAngles world_time_angles = new HandAngles(HandAngles.HWType.WorldTime);
            Dictionary<HandType, DordarioImage> hand_map_gt = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.HomeTimeHour24Hand, hand_24hour },
                { HandType.FunctionDisk, hand_latitude },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second }
            };
            // Angles are written after each map is built. Shared images such as the world-time
            // hands and the main hour and minute hands receive the same angle once per category.
            AdjustHandAnglesHomeTime(hand_map_gt, home_time_angles);
            AdjustHandAnglesWorldTime(hand_map_gt, world_time_angles);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_WorldTime, hand_map_gt);

            Dictionary<HandType, DordarioImage> hand_map_st = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.HomeTimeHour24Hand, hand_24hour_st },
                { HandType.FunctionDisk, hand_latitude_st },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second_st }
            };
            AdjustHandAnglesHomeTime(hand_map_st, home_time_angles);
            AdjustHandAnglesWorldTime(hand_map_st, world_time_angles);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_StopWatch, hand_map_st);

            Dictionary<HandType, DordarioImage> hand_map_tr = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.HomeTimeHour24Hand, hand_24hour_tr },
                { HandType.FunctionDisk, hand_latitude_tr },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second_tr }
            };
            AdjustHandAnglesHomeTime(hand_map_tr, home_time_angles);
            AdjustHandAnglesWorldTime(hand_map_tr, world_time_angles);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Timer, hand_map_tr);

            Dictionary<HandType, DordarioImage> hand_map_al = new Dictionary<HandType, DordarioImage>
            {
                { HandType.DateIndicator, face_wheel_date },
                { HandType.CalendarIndicator, face_wheel_calendar },
                { HandType.WorldTime24hHand, hand_world_time_hour24 },
                { HandType.WorldTimeHour, hand_world_time_hour12 },
                { HandType.WorldTimeMinute, hand_world_time_minute },
                { HandType.HomeTimeHour24Hand, hand_24hour_al },
                { HandType.FunctionDisk, hand_latitude_al },
                { HandType.HomeTimeHour, hand_hour },
                { HandType.HomeTimeMinute, hand_minute },
                { HandType.HomeTimeSecond, hand_second_al }
            };
            AdjustHandAnglesHomeTime(hand_map_al, home_time_angles);
            AdjustHandAnglesWorldTime(hand_map_al, world_time_angles);
            mModeChangeHandSetMap.Add(WatchMode.GuideCate_Alarm, hand_map_al);
        }

        /// <summary>
        /// Default means "use the current display mode"; any other value is returned unchanged.
        /// </summary>
        protected virtual WatchMode GetWatchDisplayMode(WatchMode watchMode = WatchMode.Default)
        {
            // The method is virtual, and both FadeDordarioMenuMode and ChangeDordarioMenuMode
            // resolve their modes through it, so an override changes which screen those two
            // methods act on.
            WatchMode dispMode = watchMode != WatchMode.Default ? watchMode : mCurrentWatchDisplayMode;
            return dispMode;
        }

        /// <summary>
        /// Shows or hides only one mode's tracked images. Showing also resets their opacity to 1,
        /// undoing a partial fade.
        /// </summary>
        protected void ChangePartsVisiblePropertyByWatchMode(WatchMode watch_mode, bool is_visible)
        {
            List<DordarioImage> mode_change_list;
            // TryGetValue needs mModeChangeImageListMap to exist. Only the menu and guide builders
            // create it, so on other faces this call throws unless a subclass has created the map.
            if (mModeChangeImageListMap.TryGetValue(watch_mode, out mode_change_list))
            {
                for (int i = 0; i < mode_change_list.Count; i++)
                {
                    // Hiding leaves opacity unchanged. Only the show path resets it to 1.
                    mode_change_list[i].IsVisible = is_visible;
                    if (is_visible)
                    {
                        mode_change_list[i].Opacity = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Makes exactly one mode's tracked images visible at full opacity and hides every other
        /// tracked image. Untracked, shared images are not touched.
        /// </summary>
        protected virtual void ChangePartsVisibleProperty(WatchMode watch_mode_show)
        {
            List<WatchMode> watch_mode_list = new List<WatchMode>(mModeChangeImageListMap.Keys);
            for (int k = 0; k < watch_mode_list.Count; k++)
            {
                WatchMode watch_mode = watch_mode_list[k];
                List<DordarioImage> mode_change_list;
                if (mModeChangeImageListMap.TryGetValue(watch_mode, out mode_change_list))
                {
                    for (int i = 0; i < mode_change_list.Count; i++)
                    {
                        // If watch_mode_show has no tracked list, every tracked image ends up
                        // hidden and no image is shown.
                        mode_change_list[i].IsVisible = (watch_mode == watch_mode_show);
                        if (watch_mode == watch_mode_show)
                        {
                            mode_change_list[i].Opacity = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as ChangePartsVisibleProperty, but keeps current opacities so that a fade in
        /// progress is not reset.
        /// </summary>
        protected virtual void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            // Example: during a fade to GuideCate_Timer, calling this with Timer hides every other
            // category's tracked images. The Timer images stay at the alpha the fade last gave
            // them.
            List<WatchMode> watch_mode_list = new List<WatchMode>(mModeChangeImageListMap.Keys);
            for (int k = 0; k < watch_mode_list.Count; k++)
            {
                WatchMode watch_mode = watch_mode_list[k];
                List<DordarioImage> mode_change_list;
                if (mModeChangeImageListMap.TryGetValue(watch_mode, out mode_change_list))
                {
                    for (int i = 0; i < mode_change_list.Count; i++)
                    {
                        mode_change_list[i].IsVisible = (watch_mode == aWatchMode);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each hand's rotation from one mode's hand set to another's so that switching
        /// modes shows no jump. Hands shared by both sets (same instance) are skipped. If either
        /// mode has no registered hand set, nothing is copied.
        /// </summary>
        protected void CopyHandsRotation(WatchMode watch_mode_from, WatchMode watch_mode_to)
        {
            // With equal modes both lookups would return the same set, so there is nothing to
            // copy.
            if (watch_mode_from == watch_mode_to)
            {
                return;
            }

            Dictionary<HandType, DordarioImage> hand_map_from = GetHandMap(watch_mode_from);
            Dictionary<HandType, DordarioImage> hand_map = GetHandMap(watch_mode_to);

            if (hand_map_from == null|| hand_map == null)
            {
                return;
            }

            // Only hands listed by HandTypes() are copied. A hand left out of that list keeps its
            // own rotation across mode changes.
            foreach (HandType item in HandTypes())
            {
                DordarioImage img_from = hand_map_from.GetValueOrDefault(item);
                DordarioImage img_to = hand_map.GetValueOrDefault(item);
                // An image that both sets share passes the Equals test and is skipped, since it
                // already carries its own rotation.
                if(img_from != null && img_to != null && !img_from.Equals(img_to))
                {
                    img_to.Rotation = img_from.Rotation;
                }
            }
        }

        /// <summary>
        /// Sets the four home-time hands from precomputed angles. A hand missing from the map is
        /// skipped.
        /// </summary>
        protected void AdjustHandAnglesHomeTime(Dictionary<HandType, DordarioImage> hand_map, HandAngles angles)
        {
            // Each line goes through ChangeImageAngle, so a null hand_map or a missing hand simply
            // sets nothing.
            ChangeImageAngle(hand_map, HandType.HomeTimeHour24Hand, angles.Hour24Angle);
            ChangeImageAngle(hand_map, HandType.HomeTimeHour, angles.Hour12Angle);
            ChangeImageAngle(hand_map, HandType.HomeTimeMinute, angles.MinuteAngle);
            ChangeImageAngle(hand_map, HandType.HomeTimeSecond, angles.SecondAngle);

            return;
        }

        /// <summary>
        /// The world-time set has no second hand; SecondAngle is ignored here.
        /// </summary>
        protected void AdjustHandAnglesWorldTime(Dictionary<HandType, DordarioImage> hand_map, HandAngles angles)
        {
            // Uses the same HandAngles fields as the home version, so one HandAngles object can
            // drive both sets. The guide builders instead pass separate HomeTime and WorldTime
            // presets.
            ChangeImageAngle(hand_map, HandType.WorldTime24hHand, angles.Hour24Angle);
            ChangeImageAngle(hand_map, HandType.WorldTimeHour, angles.Hour12Angle);
            ChangeImageAngle(hand_map, HandType.WorldTimeMinute, angles.MinuteAngle);

            return;
        }
        
        /// <summary>
        /// Rotation is in degrees, as used by Xamarin.Forms. A missing hand or a null map is
        /// ignored silently.
        /// </summary>
        protected void ChangeImageAngle(Dictionary<HandType, DordarioImage> hand_map, HandType hand_type, double angle)
        {
            DordarioImage hand_image = GetHandImage(hand_map, hand_type);
            if (hand_image != null)
            {
                // Rotation is absolute rather than added to the current value, so calling again
                // with the same angle leaves the hand where it is.
                hand_image.Rotation = angle;
            }
        }

        /// <summary>
        /// Returns null both for a null map and for a missing key, and callers treat the two cases
        /// alike.
        /// </summary>
        protected DordarioImage GetHandImage(Dictionary<HandType, DordarioImage> hand_map, HandType hand_type)
        {
            if (hand_map != null)
            {
                DordarioImage hand_image;
                if (hand_map.TryGetValue(hand_type, out hand_image))
                {
                    return hand_image;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Function-hand angles for each battery level; levels that share a band share an angle
        /// (252, 222 or 192). Indexing with a level not listed here throws KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<BatteryLevel, double> mLatHandBatteryAngles = new Dictionary<BatteryLevel, double>
        {
            { BatteryLevel.Batt_CallForPower, 0 },
            { BatteryLevel.Batt_Imminent, 252 },
            { BatteryLevel.Batt_Low, 252 },
            { BatteryLevel.Batt_Middle, 222 },
            { BatteryLevel.Batt_BatteryStrength, 222 },
            { BatteryLevel.Batt_High, 192 },
            { BatteryLevel.Batt_Full, 192 },
            { BatteryLevel.Batt_Charge, 192 }
        };
        
        /// <summary>
        /// Skips the per-mode lookup and draws the given part directly. The image is not tracked
        /// for mode changes, and a null part adds nothing.
        /// </summary>
        protected DordarioImage CreateParts_simple(wParts parts)
        {
            if (parts != null)
            {
                DordarioImage parts_image = CreatePartsImage(parts);
                AddChildrenRelativeWatchBody(parts, parts_image);
                return parts_image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the part for the mode, falling back to Default. It returns null, and adds
        /// nothing, when neither key is present.
        /// </summary>
        protected virtual DordarioImage CreateParts(WatchMode watch_mode, Dictionary<WatchMode, wParts> parts_map)
        {
            wParts parts = GetParts(watch_mode, parts_map);
            if (parts != null)
            {
                DordarioImage parts_image = CreatePartsImage(parts);
                AddChildrenRelativeWatchBody(parts, parts_image);
                return parts_image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each non-null part in the resolved list is created and added in list order, so earlier
        /// entries sit underneath later ones. The images are neither returned nor tracked.
        /// </summary>
        protected virtual void CreatePartsFromList(WatchMode watch_mode, Dictionary<WatchMode, List<wParts>> parts_map)
        {
            List<wParts> parts_list = GetPartsList(watch_mode, parts_map);
            if (parts_list != null)
            {
                for (int i = 0; i < parts_list.Count; i++)
                {
                    wParts parts = parts_list[i];
                    if (parts != null)
                    {
                        DordarioImage parts_image = CreatePartsImage(parts);
                        AddChildrenRelativeWatchBody(parts, parts_image);
                    }
                }
            }
        }

        /// <summary>
        /// Like CreateParts, but also records the image under watch_mode so that mode changes and
        /// fades can show, hide or fade it.
        /// </summary>
        protected virtual DordarioImage CreatePartsAndSetModChgLst(WatchMode watch_mode, Dictionary<WatchMode, wParts> parts_map)
        {
            wParts parts = GetParts(watch_mode, parts_map);
            if (parts != null)
            {
                DordarioImage parts_image = CreatePartsImage(parts);
                AddChildrenRelativeWatchBody(parts, parts_image);
                // Needs mModeChangeImageListMap to exist. InitWatch_forDordarioMenu and
                // InitWatch_forGuideCategory both create it before their first tracked part.
                AppendModeChangeImageList(watch_mode, parts_image);
                return parts_image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Every image from the list is tracked under watch_mode. When several modes resolve to the
        /// same list, each call still creates separate image objects for its own mode.
        /// </summary>
        protected virtual void CreatePartsFromListAndSetModChgLst(WatchMode watch_mode, Dictionary<WatchMode, List<wParts>> parts_map)
        {
            List<wParts> parts_list = GetPartsList(watch_mode, parts_map);
            if (parts_list != null)
            {
                for (int i = 0; i < parts_list.Count; i++)
                {
                    wParts parts = parts_list[i];
                    if (parts != null)
                    {
                        DordarioImage parts_image = CreatePartsImage(parts);
                        AddChildrenRelativeWatchBody(parts, parts_image);
                        AppendModeChangeImageList(watch_mode, parts_image);
                    }
                }
            }
        }

        /// <summary>
        /// Opacity and Rotation come from the part definition. Hand categories get the Multiply
        /// filter so that FlashHands can tint them.
        /// </summary>
        protected DordarioImage CreatePartsImage(wParts parts)
        {
            if (parts != null)
            {
                DordarioImage parts_image = new DordarioImage
                {
                    Source = GetImageSource(parts)
                };
                // Opacity and Rotation are copied as values, so later fades and hand moves change
                // the image and never the shared static wParts.
                parts_image.Opacity = parts.Opacity;
                parts_image.Rotation = parts.Rotation;
                if (parts.IsFlashHands)
                {
                    // Parts in other categories keep the image's default filter mode, so setting
                    // ColorFilter on them later does not multiply the colour.
                    parts_image.ColorFilterMode = DordarioImage.FilterMode.Multiply;
                }

                return parts_image;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates the mode's list on first use.
        /// </summary>
        protected void AppendModeChangeImageList(WatchMode watch_mode, DordarioImage parts_image)
        {
            List<DordarioImage> mode_change_list;
            if (!mModeChangeImageListMap.TryGetValue(watch_mode, out mode_change_list))
            {
                mode_change_list = new List<DordarioImage>();
                mModeChangeImageListMap.Add(watch_mode, mode_change_list);
            }
            // Adding the same image twice lists it twice. FadeWatchMode would then call Add twice
            // with the same file path and throw.
            mode_change_list.Add(parts_image);
        }

        /// <summary>
        /// Per-mode overrides win over the Default entry. A dictionary without Default yields null
        /// for modes it does not list.
        /// </summary>
        protected wParts GetParts(WatchMode watch_mode, Dictionary<WatchMode, wParts> parts_dict)
        {
            // Example: looking up DordarioMenu_Utility in mHand_HomeTimeHour12 finds no Utility
            // key, so it returns the Default plain hour-hand part.
            wParts parts;
            if (!parts_dict.TryGetValue(watch_mode, out parts))
            {
                if (!parts_dict.TryGetValue(WatchMode.Default, out parts))
                    return null;
            }
            return parts;
        }

        /// <summary>
        /// Same two-step lookup as GetParts, for list tables. An empty list is returned as it is,
        /// and callers then add nothing.
        /// </summary>
        protected List<wParts> GetPartsList(WatchMode watch_mode, Dictionary<WatchMode, List<wParts>> parts_dict)
        {
            List<wParts> parts;
            if (!parts_dict.TryGetValue(watch_mode, out parts))
            {
                if (!parts_dict.TryGetValue(WatchMode.Default, out parts))
                    return null;
            }
            return parts;
        }

        /// <summary>
        /// Requires mModeChangeHandSetMap to be set. A mode without a registered hand set yields
        /// null, and AdjustHand, FlashHands and CopyHandsRotation all check for that.
        /// </summary>
        protected Dictionary<HandType, DordarioImage> GetHandMap(WatchMode display_watch_mode)
        {
            Dictionary<HandType, DordarioImage> hand_map;
            if (mModeChangeHandSetMap.TryGetValue(display_watch_mode, out hand_map))
            {
                return hand_map;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Places the image relative to the watch body's centre. With no origin flags it is
        /// centred; with a left/top flag its left/top edge sits on the centre; with a right/bottom
        /// flag its right/bottom edge does. OffsetX/OffsetY then shift it. Example: a 174-wide face
        /// part on a 292-wide body lands at body.X + 146 - 87 = body.X + 59.
        /// </summary>
        protected void AddChildrenRelativeWatchBody(wParts parts, View parts_image)
        {
            Func<RelativeLayout, View, double> x_calc_func;
            // The left flag wins if both left and right flags are set; top wins over bottom below.
            if (!parts.IsLeftOrigin && !parts.IsRightOrigin)
            {
                x_calc_func = (parent, sibling) =>
                {
                    // Example: a FunctionWindow part (80 wide, OffsetX -37) on a 292-wide body
                    // lands at body.X + 146 - 40 - 37 = body.X + 69.
                    return sibling.X + sibling.Width / 2.0 - parts.Width / 2.0 + parts.OffsetX;
                };
            }
            else
            {
                if (parts.IsLeftOrigin)
                {
                    // Example: a left-origin part with OffsetX 10 starts 10 to the right of the
                    // body's centre line, whatever its width.
                    x_calc_func = (parent, sibling) =>
                    {
                        return sibling.X + sibling.Width / 2.0 + parts.OffsetX;
                    };
                }
                else
                {
                    x_calc_func = (parent, sibling) =>
                    {
                        // Example: a right-origin 66-wide part with OffsetX 0 ends exactly on the
                        // centre line, so it starts at centre - 66.
                        return sibling.X + sibling.Width / 2.0 - parts.Width + parts.OffsetX;
                    };
                }
            }
            Func<RelativeLayout, View, double> y_calc_func;
            if (!parts.IsTopOrigin && !parts.IsBottomOrigin)
            {
                y_calc_func = (parent, sibling) =>
                {
                    // Example: a WorldTimeWindow part (66 high, OffsetY 36) on a body of height H
                    // has its top at body.Y + H/2 - 33 + 36, which is 3 below the centre.
                    return sibling.Y + sibling.Height / 2.0 - parts.Height / 2.0 + parts.OffsetY;
                };
            }
            else
            {
                if (parts.IsTopOrigin)
                {
                    y_calc_func = (parent, sibling) =>
                    {
                        return sibling.Y + sibling.Height / 2.0 + parts.OffsetY;
                    };
                }
                else
                {
                    y_calc_func = (parent, sibling) =>
                    {
                        return sibling.Y + sibling.Height / 2.0 - parts.Height + parts.OffsetY;
                    };
                }
            }
            // Requires mWatchBody to be set and already added, since every constraint is relative
            // to it. Children are appended, so later calls draw on top.
            Children.Add(parts_image,
                Constraint.RelativeToView(mWatchBody, x_calc_func),
                Constraint.RelativeToView(mWatchBody, y_calc_func),
                Constraint.Constant(parts.Width),
                Constraint.Constant(parts.Height));
        }

        /// <summary>
        /// The flash disc is centred on the body, uses FlashGlassSize for both sides, and starts
        /// fully transparent.
        /// </summary>
        protected virtual void AddChildrenRelativeWatchBodyForFlashLayer()
        {
            // The oval joins the child list at the time of this call, so parts added afterwards
            // draw over the flash. A second call would add another oval, and FlashFace would then
            // drive only the newer one.
            double size = FlashGlassSize();
            mWatchFaceFlash = new DordarioShapeView()
            {
                BackgroundColor = Color.White,
                WidthRequest = size,
                HeightRequest = size,
                Opacity = 0,
                Shape = DordarioShapeView.ShapeType.Oval
            };
            // Example: a flash size of 150 on a 292-wide body sits at body.X + 146 - 75 = body.X +
            // 71.
            Children.Add(mWatchFaceFlash,
                Constraint.RelativeToView(mWatchBody, (parent, sibling) =>
                {
                    return sibling.X + sibling.Width / 2.0 - size / 2.0;
                }),
                Constraint.RelativeToView(mWatchBody, (parent, sibling) =>
                {
                    return sibling.Y + sibling.Height / 2.0 - size / 2.0;
                }),
                Constraint.Constant(size),
                Constraint.Constant(size));
        }

        /// <summary>
        /// Pins the image to the layout's top-left corner, independent of the watch body.
        /// </summary>
        protected void AddChildrenOrigin(wParts parts, DordarioImage parts_image)
        {
            // The part's offsets and origin flags are ignored here; only its Width and Height are
            // used.
            Children.Add(parts_image,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.Constant(parts.Width),
                Constraint.Constant(parts.Height));
        }

        /// <summary>
        /// An unmapped ResId yields an empty path instead of throwing.
        /// </summary>
        protected string GetImageSource(wParts parts)
        {
            // The result is the raw path string, and nothing here checks that the file exists.
            string rc_path;
            if (!mPartsResources.TryGetValue(parts.ResId, out rc_path))
            {
                rc_path = "";
            }
            return rc_path;
        }

        /// <summary>
        /// Registers the per-mode part overrides for one screen family. It must run before the
        /// matching InitWatch* builder, because the builders read these dictionaries.
        /// Dictionary.Add throws if it runs twice for the same family, since these dictionaries are
        /// instance fields.
        /// </summary>
        protected virtual void InitWatchParts(WatchMode watch_mode)
        {
            // Families without a case, such as GuideDetail or DordarioMenu_ActivityTop, add
            // nothing here and leave every table at its Default entries.
            switch (watch_mode)
            {
                case WatchMode.DordarioMenu:
                    // On the world-time menu screen the world-time window and hands switch to
                    // their red images.
                    mFace_CalWTBaseLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>() { mParts_Win_WTBase_Red });
                    // These overrides are keyed by sub-mode, so a builder uses them only when it
                    // creates a copy for that sub-mode. DordarioMenu_Utility gets no override and
                    // draws the Default parts.
                    mHand_WorldTimeHour24.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour24_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_Normal);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_Normal);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_Normal);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_Normal);
                    // Utility is absent from the white-hand overrides that follow, so its hour,
                    // minute and second hands use the plain images.
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, new List<wParts>() { mParts_Face_GuideCMark });
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    // Matches the menu builder, which creates buttons only for the mission-stamp
                    // screen.
                    mBody_Buttons.Add(WatchMode.DordarioMenu_MissionStamp, new List<wParts>() { mParts_Body_Button1 });
                    break;
                case WatchMode.BtOnGuidance:
                    // BtOnGuidance is both the family and the key here, and
                    // InitWatch(BtOnGuidance) looks this key up directly.
                    mFace_TokijiLayer.Add(WatchMode.BtOnGuidance, mParts_Face_Tokiji_Normal);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, new List<wParts>() { mParts_Face_GuideCMark });
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;
                case WatchMode.AdjustHand:
                    // Each listed sub-mode mixes white or full-opacity parts with half-opacity
                    // ones. Sub-modes missing from a table, for example AdjustHand_Execute_Hand2,
                    // fall back to that table's Default part.
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L3_w_datewheel, Opacity = 0.5 });
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L3_w_datewheel, Opacity = 0.5 });
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand5, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L3_w_datewheel, Opacity = 0.5 });
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L3_w_datewheel, Opacity = 0.5 });
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_CalWheel_White);
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L4_w_calwheel, Opacity = 0.5 });
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L4_w_calwheel, Opacity = 0.5 });
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L4_w_calwheel, Opacity = 0.5 });
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L4_w_calwheel, Opacity = 0.5 });
                    mFace_CalendarWheel.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_CalWheel_White);
                    // The adjust screen dims the dial to half opacity but keeps the black backing
                    // at full opacity.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, new List<wParts>() { mParts_Face_MojibanBlack, mParts_Face_Mojiban_Adjust });
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Select, new List<wParts>() { mParts_Win_WTBase_Adjust });
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new List<wParts>() { mParts_Win_WTBase_Adjust });
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new List<wParts>() { mParts_Win_WTBase_Adjust });
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5, new List<wParts>() { mParts_Win_WTBase_Adjust });
                    // Hand6_8_10 uses the white half-opacity world-time base, and the other listed
                    // sub-modes use the plain half-opacity one.
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new List<wParts>() { mParts_Win_WTBase_White2 });
                    mFace_CalWTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new List<wParts>() { mParts_Win_WTBase_Adjust });
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour24_White);
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.WorldTime24hHand) { ResId = PartsId.L9_w_hand_ap, Opacity = 0.5 });
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.WorldTime24hHand) { ResId = PartsId.L9_w_hand_ap, Opacity = 0.5 });
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.WorldTime24hHand) { ResId = PartsId.L9_w_hand_ap, Opacity = 0.5 });
                    // The half-opacity entries reuse L9_w_hand_ap, the Default part's image. Only
                    // Select and Hand6_8_10 switch to the white hand, and the same split applies
                    // to the world-time hour and minute tables below.
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Hand_WorldTimeHour24_White);
                    mHand_WorldTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.WorldTime24hHand) { ResId = PartsId.L9_w_hand_ap, Opacity = 0.5 });
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L10_w_hand_wt_h, Opacity = 0.5 });
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L10_w_hand_wt_h, Opacity = 0.5 });
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L10_w_hand_wt_h, Opacity = 0.5 });
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L10_w_hand_wt_h, Opacity = 0.5 });
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L11_w_hand_wt_m, Opacity = 0.5 });
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L11_w_hand_wt_m, Opacity = 0.5 });
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L11_w_hand_wt_m, Opacity = 0.5 });
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.WorldTimeHands) { ResId = PartsId.L11_w_hand_wt_m, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Select, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat_white, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat, Opacity = 0.5 });
                    mFace_LatBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat, Opacity = 0.5 });
                    // Select and Hand1 use the white function hand, while the remaining listed
                    // sub-modes use the half-opacity plain one.
                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_Latitude_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_Latitude_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Hand_Latitude_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand5, mParts_Hand_Latitude_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Hand_Latitude_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_Latitude_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Select, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24, Opacity = 0.5 });
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24, Opacity = 0.5 });
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24_white, Opacity = 0.5 });
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24, Opacity = 0.5 });
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24, Opacity = 0.5 });
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24, Opacity = 0.5 });
                    // Select and Hand2_3_4_7 use the white 24h hand, and the rest use the
                    // half-opacity plain one.
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand5, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour24_Half);
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Select, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5 });
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5 });
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute_white, Opacity = 0.5 });
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5 });
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5 });
                    mFace_HourMinuteGaugeLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L16_w_gage_hour_minute, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji_white, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 });
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.Face) { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 });
                    // The white hour, minute and second hands appear in Select and Hand2_3_4_7.
                    // Every other listed sub-mode builds a half-opacity plain hand.
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 });
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 });
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 });
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 });
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 });
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 });
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 });
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 });
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 });
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand2_3_4_7, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand5, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 });
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand6_8_10, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 });
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand9, new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 });
                    break;
                case WatchMode.GuideCategory:
                    // These keys use the family GuideCategory because InitWatch_forGuideCategory
                    // creates the shared wheels, windows and world-time hands under that key.
                    mFace_CalendarWheel.Add(WatchMode.GuideCategory, mParts_Face_CalWheel_Red);
                    mFace_CalWTBaseLayer.Add(WatchMode.GuideCategory, new List<wParts>() { mParts_Face_CalWindow_Red, mParts_Win_WTBase_Red });
                    mHand_WorldTimeHour24.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeHour24_Red);
                    mHand_WorldTimeHour12.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.GuideCategory, mParts_Hand_WorldTimeMinute_Red);
                    // Only GuideCate_WorldTime gets a red sub-dial base here, and the 24h base
                    // table below also gets a red entry for that category alone.
                    mFace_LatBaseLayer.Add(WatchMode.GuideCate_WorldTime, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat_red3 });
                    mHand_Function1.Add(WatchMode.GuideCate_WorldTime, mParts_Hand_Latitude_Red);
                    mHand_Function1.Add(WatchMode.GuideCate_StopWatch, mParts_Hand_Latitude_Half);
                    mHand_Function1.Add(WatchMode.GuideCate_Timer, mParts_Hand_Latitude_Half);
                    mHand_Function1.Add(WatchMode.GuideCate_Alarm, mParts_Hand_Latitude_Half);
                    mFace_24hBaseLayer.Add(WatchMode.GuideCate_WorldTime, new wParts(WatchView.PartsCate.HomeTime24hWindow) { ResId = PartsId.L14_w_base_24_red });
                    mHand_HomeTimeHour24.Add(WatchMode.GuideCate_WorldTime, mParts_Hand_HomeTimeHour24_Red);
                    mHand_HomeTimeHour24.Add(WatchMode.GuideCate_StopWatch, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.GuideCate_Timer, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.GuideCate_Alarm, mParts_Hand_HomeTimeHour24_Half);
                    // One half-opacity hour and minute hand is shared by every category, since
                    // only the GuideCategory key is set for them.
                    mHand_HomeTimeHour12.Add(WatchMode.GuideCategory, mParts_Hand_HomeTimeHour12_Guide);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideCategory, mParts_Hand_HomeTimeMinute_Guide);
                    mFace_EffectLayer.Add(WatchMode.GuideCate_Alarm, new List<wParts>() { mParts_Face_GuideAlarm });
                    // The world-time category uses the half-opacity plain second hand, and the
                    // other three categories use the red one.
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_WorldTime, mParts_Hand_HomeTimeSecond_Guide);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_StopWatch, mParts_Hand_HomeTimeSecond_Red);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_Timer, mParts_Hand_HomeTimeSecond_Red);
                    mHand_HomeTimeSecond.Add(WatchMode.GuideCate_Alarm, mParts_Hand_HomeTimeSecond_Red);
                    // Each category shows a different subset of guide button overlays.
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, new List<wParts>() { mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_Button4 });
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4 });
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4 });
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3 });
                    break;
                // Tables not touched here keep their Default parts, so this screen shows the plain
                // wheels, windows and world-time hands beside the half-opacity main hands.
                case WatchMode.GuideDetail_TimeRecept:
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeHour12_Guide);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeMinute_Guide);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>() { mParts_Face_GuideCMark });
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_TimeRecept, mParts_Hand_HomeTimeSecond_Red);
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>() { mParts_Body_Button1 });
                    break;
                case WatchMode.GuideDetail_Connect:
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeHour12_Guide);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeMinute_Guide);
                    // This guide screen adds a second, fixed second-hand image (red, half opacity,
                    // pre-rotated 54 degrees) as an effect-layer part, not as a tracked hand.
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_Connect, new List<wParts>() { mParts_Hand_HomeTimeSecond_GuideConn, mParts_Face_GuideCMark, mParts_Face_GuideGradation });
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_Connect, mParts_Hand_HomeTimeSecond_Red);
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts>() { mParts_Body_Button3 });
                    break;
                case WatchMode.GuideDetail_DispHomeTimePos:
                    // The list puts the red calendar window first, so the plain world-time base is
                    // drawn over it.
                    mFace_CalendarWheel.Add(WatchMode.GuideDetail_DispHomeTimePos, mParts_Face_CalWheel_Red);
                    mFace_CalWTBaseLayer.Add(WatchMode.GuideDetail_DispHomeTimePos, new List<wParts>() { mParts_Face_CalWindow_Red, mParts_Win_WTBase });
                    mFace_LatBaseLayer.Add(WatchMode.GuideDetail_DispHomeTimePos, new wParts(WatchView.PartsCate.FunctionWindow) { ResId = PartsId.L12_w_base_lat_red });
                    mHand_Function1.Add(WatchMode.GuideDetail_DispHomeTimePos, mParts_Hand_Latitude_Red);
                    mHand_HomeTimeHour12.Add(WatchMode.GuideDetail_DispHomeTimePos, mParts_Hand_HomeTimeHour12_Guide);
                    mHand_HomeTimeMinute.Add(WatchMode.GuideDetail_DispHomeTimePos, mParts_Hand_HomeTimeMinute_Guide);
                    mFace_EffectLayer.Add(WatchMode.GuideDetail_DispHomeTimePos, new List<wParts>() { mParts_Face_GuideLatitude });
                    mHand_HomeTimeSecond.Add(WatchMode.GuideDetail_DispHomeTimePos, mParts_Hand_HomeTimeSecond_Red);
                    break;
            }
        }

        /// <summary>
        /// Empty hook; the base leaves mPartsResources as it is.
        /// </summary>
        protected virtual void InitWatchModelResources()
        {
        }
        
        // Reources Parts
        static readonly wParts mParts_Body_Bg                   = new wParts(WatchView.PartsCate.Outer)             { ResId = PartsId.L1_w_bg,                          Width = 292, Height = 480};
        /// <summary>
        /// The shared part definitions below are static. A change to one instance affects every
        /// view and every mode that uses it.
        /// </summary>
        static readonly wParts mParts_Face_BaseLayer            = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L2_w_base };
        /// <summary>
        /// None of these part definitions set OffsetX or OffsetY, so each part sits at its
        /// category's default offset.
        /// </summary>
        static readonly wParts mParts_Face_DateWheel_Normal     = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L3_w_datewheel};
        static readonly wParts mParts_Face_DateWheel_White      = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L3_w_datewheel_white };
        static readonly wParts mParts_Face_CalWheel             = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L4_w_calwheel };
        static readonly wParts mParts_Face_CalWheel_White       = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L4_w_calwheel_white };
        static readonly wParts mParts_Face_CalWheel_Red         = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L4_w_calwheel_red };
        static readonly wParts mParts_Face_MojibanBlack         = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L5_w_mojiban_black  };
        static readonly wParts mParts_Face_Mojiban              = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L6_w_mojiban };
        /// <summary>
        /// Same image as mParts_Face_Mojiban at half opacity; only the AdjustHand mojiban list uses
        /// it.
        /// </summary>
        static readonly wParts mParts_Face_Mojiban_Adjust       = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L6_w_mojiban, Opacity = 0.5};
        static readonly wParts mParts_Face_CalWindow            = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L7_w_calwindow };
        static readonly wParts mParts_Face_CalWindow_Red        = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L7_w_calwindow_red };
        static readonly wParts mParts_Win_WTBase                = new wParts(WatchView.PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt };
        static readonly wParts mParts_Win_WTBase_White          = new wParts(WatchView.PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_white };
        static readonly wParts mParts_Win_WTBase_Red            = new wParts(WatchView.PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_red };
        /// <summary>
        /// The _Adjust and _White2 variants differ from the plain and white bases only in Opacity
        /// 0.5.
        /// </summary>
        static readonly wParts mParts_Win_WTBase_Adjust         = new wParts(WatchView.PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt, Opacity = 0.5 };
        static readonly wParts mParts_Win_WTBase_White2         = new wParts(WatchView.PartsCate.WorldTimeWindow)   { ResId = PartsId.L8_w_base_wt_white, Opacity = 0.5 };
        /// <summary>
        /// WorldTime24hHand parts are 14 square and offset (-23.5, 26) from the body's centre.
        /// </summary>
        static readonly wParts mParts_Hand_WorldTimeHour24      = new wParts(WatchView.PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap };
        static readonly wParts mParts_Hand_WorldTimeHour24_White= new wParts(WatchView.PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap_white };
        static readonly wParts mParts_Hand_WorldTimeHour24_Red  = new wParts(WatchView.PartsCate.WorldTime24hHand)  { ResId = PartsId.L9_w_hand_ap_red };
        static readonly wParts mParts_Hand_WorldTimeHour12      = new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h };
        static readonly wParts mParts_Hand_WorldTimeHour12_White= new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h_white };
        static readonly wParts mParts_Hand_WorldTimeHour12_Red  = new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L10_w_hand_wt_h_red };
        static readonly wParts mParts_Hand_WorldTimeMinute      = new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m };
        static readonly wParts mParts_Hand_WorldTimeMinute_White= new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m_white };
        static readonly wParts mParts_Hand_WorldTimeMinute_Red  = new wParts(WatchView.PartsCate.WorldTimeHands)    { ResId = PartsId.L11_w_hand_wt_m_red };
        /// <summary>
        /// FunctionHand parts share the FunctionWindow geometry: 80 square with OffsetX -37.
        /// </summary>
        static readonly wParts mParts_Hand_Latitude             = new wParts(WatchView.PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func };
        static readonly wParts mParts_Hand_Latitude_White       = new wParts(WatchView.PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func_white };
        static readonly wParts mParts_Hand_Latitude_Red         = new wParts(WatchView.PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func_red };
        static readonly wParts mParts_Hand_Latitude_Half        = new wParts(WatchView.PartsCate.FunctionHand)      { ResId = PartsId.L13_w_hand_func, Opacity = 0.5 };
        static readonly wParts mParts_Hand_HomeTimeHour24       = new wParts(WatchView.PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24 };
        static readonly wParts mParts_Hand_HomeTimeHour24_White = new wParts(WatchView.PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24_white };
        static readonly wParts mParts_Hand_HomeTimeHour24_Red   = new wParts(WatchView.PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24_red };
        static readonly wParts mParts_Hand_HomeTimeHour24_Half  = new wParts(WatchView.PartsCate.HomeTime24hHand)   { ResId = PartsId.L15_w_hand_24, Opacity = 0.5 };
        static readonly wParts mParts_Face_Tokiji_Inactive      = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L17_w_tokiji };
        static readonly wParts mParts_Face_Tokiji_Normal        = new wParts(WatchView.PartsCate.Face)              { ResId = PartsId.L17_w_tokiji_white };
        static readonly wParts mParts_Hand_HomeTimeHour12       = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h };
        static readonly wParts mParts_Hand_HomeTimeHour12_White = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h_white };
        static readonly wParts mParts_Hand_HomeTimeHour12_Guide = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 };
        static readonly wParts mParts_Hand_HomeTimeMinute       = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m };
        static readonly wParts mParts_Hand_HomeTimeMinute_White = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m_white };
        static readonly wParts mParts_Hand_HomeTimeMinute_Guide = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 };
        /// <summary>
        /// WatchOutSide parts are 174 square and centred, the same geometry as Face parts. Their
        /// category is not a hand category, so they never get the flash filter.
        /// </summary>
        static readonly wParts mParts_Face_GuideGradation       = new wParts(WatchView.PartsCate.WatchOutSide)      { ResId = PartsId.L20_w_guide_connect_gradation };
        static readonly wParts mParts_Face_GuideCMark           = new wParts(WatchView.PartsCate.WatchOutSide)      { ResId = PartsId.L21_w_guide_connect_cmark };
        static readonly wParts mParts_Face_GuideLatitude        = new wParts(WatchView.PartsCate.WatchOutSide)      { ResId = PartsId.L22_w_guide_lat_tyo };
        static readonly wParts mParts_Face_GuideAlarm           = new wParts(WatchView.PartsCate.WatchOutSide)      { ResId = PartsId.L23_w_guide_alarm_onoff };
        static readonly wParts mParts_Hand_HomeTimeSecond       = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s };
        static readonly wParts mParts_Hand_HomeTimeSecond_White = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s_white };
        static readonly wParts mParts_Hand_HomeTimeSecond_Red   = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s_red };
        static readonly wParts mParts_Hand_HomeTimeSecond_Guide = new wParts(WatchView.PartsCate.HomeTimeHands)     { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5};
        /// <summary>
        /// Rotation 54 is applied at creation. No hand map refers to this image, so
        /// ChangeImageAngle never moves it.
        /// </summary>
        static readonly wParts mParts_Hand_HomeTimeSecond_GuideConn = new wParts(WatchView.PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s_red, Opacity = 0.5, Rotation = 54 };
        /// <summary>
        /// The resource layers run from L28 down to L25 as the button number rises, so Button1 has
        /// the highest layer prefix.
        /// </summary>
        static readonly wParts mParts_Body_Button1              = new wParts(WatchView.PartsCate.GuideButton)       { ResId = PartsId.L28_w_guide_btns1 };
        static readonly wParts mParts_Body_Button2              = new wParts(WatchView.PartsCate.GuideButton)       { ResId = PartsId.L27_w_guide_btns2 };
        static readonly wParts mParts_Body_Button3              = new wParts(WatchView.PartsCate.GuideButton)       { ResId = PartsId.L26_w_guide_btns3 };
        static readonly wParts mParts_Body_Button4              = new wParts(WatchView.PartsCate.GuideButton)       { ResId = PartsId.L25_w_guide_btns4 };

        /// <summary>
        /// Hands whose rotation is carried over between modes. DateIndicator is left out, so the
        /// date wheel keeps each mode's own angle.
        /// </summary>
        static readonly List<HandType> mHandTypes = new List<HandType>()
        {
            HandType.HomeTimeSecond,
            HandType.HomeTimeMinute,
            HandType.HomeTimeHour,
            HandType.HomeTimeHour24Hand,
            HandType.WorldTimeMinute,
            HandType.WorldTimeHour,
            HandType.WorldTime24hHand,
            HandType.FunctionDisk,
            HandType.CalendarIndicator
        };
        /// <summary>
        /// Only the main and world-time time hands flash; the function and calendar parts do not.
        /// </summary>
        static readonly List<HandType> mFlashHandTypes = new List<HandType>()
        {
            HandType.HomeTimeSecond,
            HandType.HomeTimeMinute,
            HandType.HomeTimeHour,
            HandType.HomeTimeHour24Hand,
            HandType.WorldTimeMinute,
            HandType.WorldTimeHour,
            HandType.WorldTime24hHand
        };

        /// <summary>
        /// Describes one image layer: the resource, its size and its offset from the watch body's
        /// centre. The category fixes the size and offset defaults, and object initialisers
        /// override them.
        /// </summary>
        protected class wParts
        {
            /// <summary>
            /// Set once in the constructor. PartCategory exposes it read-only, so a part's category
            /// cannot change after it has been sized.
            /// </summary>
            protected PartsCate mPartsCategory;
            /// <summary>
            /// The category's side length, which Width and Height copy. GuideButton and the default
            /// branch never set it, so it stays 0 for them.
            /// </summary>
            protected double mSize;

            internal PartsCate PartCategory { get { return mPartsCategory; } }
            /// <summary>
            /// Shift in layout units applied after origin placement. A positive Y moves the part
            /// down.
            /// </summary>
            internal double OffsetX { get; set; }
            internal double OffsetY { get; set; }
            internal PartsId ResId { get; set; }
            internal double Opacity { get; set; }
            internal double Rotation { get; set; }
            internal double Width { get; set; }
            internal double Height { get; set; }
            /// <summary>
            /// Choose which edge of the part sits on the body's centre line.
            /// AddChildrenRelativeWatchBody reads these flags.
            /// </summary>
            internal bool IsLeftOrigin { get; set; }
            internal bool IsRightOrigin { get; set; }
            internal bool IsTopOrigin { get; set; }
            internal bool IsBottomOrigin { get; set; }

            /// <summary>
            /// True for the hand categories whose images accept the white flash tint.
            /// </summary>
            internal virtual bool IsFlashHands
            {
                get
                {
                    // FunctionHand, the wheels and Face parts return false, so their images never
                    // get the Multiply filter from CreatePartsImage.
                    return 
                        mPartsCategory == WatchView.PartsCate.WorldTime24hHand ||
                        mPartsCategory == WatchView.PartsCate.WorldTimeHands ||
                        mPartsCategory == WatchView.PartsCate.HomeTime24hHand || 
                        mPartsCategory == WatchView.PartsCate.HomeTimeHands ;
                }
            }

            internal wParts(WatchView.PartsCate parts_category)
            {
                // The switch runs before any object initialiser, so initialiser values such as
                // Width = 292 on mParts_Body_Bg replace the defaults set here.
                mPartsCategory = parts_category;
                // Parts are opaque unless an initialiser sets Opacity.
                Opacity = 1;
                switch (parts_category)
                {
                    case PartsCate.Face:
                        mSize = 174;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.WorldTimeWindow:
                    case PartsCate.WorldTimeHands:
                        mSize = 66;
                        OffsetX = 0;
                        // The 66-square window's centre sits 36 below the body's centre, which
                        // puts its top edge at centre + 3.
                        OffsetY = 36;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.HomeTime24hWindow:
                    case PartsCate.HomeTime24hHand:
                        mSize = 46;
                        OffsetX = 0;
                        // The 46-square window's centre sits 37 above the body's centre, which
                        // puts its top edge at centre - 60.
                        OffsetY = -37;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.FunctionWindow:
                    case PartsCate.FunctionHand:
                        mSize = 80;
                        // The 80-square window's centre sits 37 left of the body's centre, which
                        // puts its left edge at centre - 77.
                        OffsetX = -37;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.WorldTime24hHand:
                        mSize = 14;
                        // A 14-square part gives a left edge at centre - 7 - 23.5 = centre - 30.5
                        // and a top edge at centre - 7 + 26 = centre + 19.
                        OffsetX = -23.5;
                        OffsetY = 26;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.HomeTimeHands:
                        // 140 square and centred, so the edges sit 70 from the body's centre on
                        // every side.
                        mSize = 140;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        // No mSize is set; the part matches mParts_Body_Bg's 292 by 480.
                        Width = 292;
                        Height = 480;
                        break;
                    case PartsCate.WatchOutSide:
                        mSize = 174;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Categories without a case keep Width and Height at 0, so they must be given
                    // a size or they are laid out with zero size. This applies to Outer, whose
                    // background part sets 292x480.
                    default:
                        OffsetX = 0;
                        OffsetY = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Hand rotations in degrees for a given time of day, with 0 pointing straight up.
        /// </summary>
        protected class HandAngles
        {
            /// <summary>
            /// Angles in degrees clockwise from 12 o'clock. The 24h hand turns 15 degrees per hour
            /// and is 0 at midnight.
            /// </summary>
            internal double Hour24Angle { get; set; }
            internal double Hour12Angle { get; set; }
            internal double MinuteAngle { get; set; }
            internal double SecondAngle { get; set; }
            /// <summary>
            /// The clock time that produced the angles. Its date part is fixed by CalcAngles and
            /// carries no meaning.
            /// </summary>
            internal DateTime Time { get; set; }

            /// <summary>
            /// StopWatch and Alarm share the 0:00:00 preset.
            /// </summary>
            internal enum HWType
            {
                HomeTime,
                WorldTime,
                StopWatch,
                Timer,
                Alarm
            }

            /// <summary>
            /// Each preset fills all four angles and Time. A value outside the enum reaches the
            /// default branch and leaves every angle at 0.
            /// </summary>
            public HandAngles(HWType init_type)
            {
                switch (init_type)
                {
                    case HWType.HomeTime:
                        // 22:08:36 gives 24h 332, hour 304, minute 51.6, second 216 degrees.
                        CalcAngles(22, 8, 36);
                        break;
                    case HWType.WorldTime:
                        // 13:08:36 gives 24h 197, hour 34, minute 51.6, second 216 degrees.
                        CalcAngles(13, 8, 36);
                        break;
                    case HWType.StopWatch:
                    case HWType.Alarm:
                        // Every angle is 0, so all hands point straight up.
                        CalcAngles(0, 0, 0);
                        break;
                    case HWType.Timer:
                        // 0:10:00 gives 24h 2.5, hour 5, minute 60, second 0 degrees.
                        CalcAngles(0, 10, 0);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Uses only the hour, minute and second of date_time; the date part is ignored.
            /// </summary>
            public HandAngles(DateTime date_time)
            {
                // Example: 09:45:30 gives 24h 146.25, hour 292.5, minute 273, second 180.
                CalcAngles(date_time.Hour, date_time.Minute, date_time.Second);
            }

            /// <summary>
            /// The hour hands advance with the minutes and the minute hand with the seconds, but
            /// the second hand jumps in whole 6-degree steps. Expects hours 0..23, minutes and
            /// seconds 0..59; DateTime throws outside those ranges.
            /// </summary>
            protected void CalcAngles(int hours, int minutes, int seconds)
            {
                // 0.25 per minute is the 15-degree hourly step spread over 60 minutes. 23:59 gives
                // 359.75, just short of a full turn.
                Hour24Angle = 15.0 * (hours) + 0.25 * (minutes);
                // hours % 12 folds 13..23 onto 1..11, so 13:00 and 1:00 give the same 30 degrees.
                Hour12Angle = 30.0 * (hours % 12) + 0.5 * (minutes);
                // 0.1 per second spreads the 6-degree minute step over 60 seconds, so 59:59 gives
                // 359.9.
                MinuteAngle = 6.0 * (minutes) + 0.1 * (seconds);
                SecondAngle = 6.0 * (seconds);
                // The angle properties are assigned before this line, so an out-of-range input has
                // already overwritten them when the DateTime constructor throws.
                Time = new DateTime(1, 1, 1, hours, minutes, seconds);
            }
        }
    }
}
