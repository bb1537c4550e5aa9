/*
 * Draws a digital watch face for one watch model out of stacked image views. Static part
 * definitions give each cell its category, offset, cell slot and list of alternative images, and
 * the constructor turns the parts chosen for a mode into DordarioImage views on the watch body.
 * Built for DordarioMenu, one instance creates parts for five menu display modes at once and files
 * them in per-mode maps. ChangeDordarioMenuMode shows one set of parts, while FadeDordarioMenuMode
 * and ZoomDordarioMenuMode blend opacity and scale toward another set. Time, city, DST, time zone
 * and battery inputs become integer indexes, one per cell, and ChangeAlternativeImage swaps each
 * view's image source to the resource for that index. The static parts remember the last index
 * shown in AltIndex, so unchanged cells are skipped until a reset to -1 forces a redraw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Xamarin.Forms;

using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Each instance owns its views and mode maps, but the wParts definitions below are static, so
    /// every instance and every view made from one definition share that definition's mutable
    /// state, AltIndex in particular. PartAndView pairs a shared definition with the view an
    /// instance created from it.
    /// </summary>
    class WatchViewQXGX7 : WatchView
    {
        private const string TAG = "WatchViewQXGX7";
        /// <summary>
        /// Views of the mode being faded out, keyed by the view's hash code. FadeWatchMode rebuilds
        /// this only when the from/to mode pair changes. ChangeDordarioMenuMode clears it and sets
        /// it to null, so the next fade starts from fresh dictionaries.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Views of the mode being faded in, keyed the same way as mImageFrom. A view whose key
        /// appears in both dictionaries belongs to both modes, so FadeWatchMode leaves its opacity
        /// alone instead of fading it out and back in.
        /// </summary>
        private Dictionary<int, View> mImageTo;

        /// <summary>
        /// Starts empty. InitWatchParts adds only an ActivityTop entry holding the R guide button.
        /// Every other mode therefore gets no button parts when InitWatch_forDordarioMenu asks for
        /// its list.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mBody_Buttons = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>();

        /// <summary>
        /// The Default entry is the stand-alone face used outside the menu: date, weekday, time
        /// with seconds, DST icon and battery. InitWatchParts adds the ActivityTop and WorldTimeTop
        /// lists. This instance field initializer can read the static parts because static
        /// initialization finishes before any instance is built.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<WatchView.wParts>> mBody_Faces = new Dictionary<WatchView.WatchMode, List<WatchView.wParts>>()
        {
            {
                WatchView.WatchMode.Default,
                new List<WatchView.wParts>(new WatchView.wParts[]{
                    mParts_Face_DateM1,
                    mParts_Face_DateM0,
                    mParts_Face_DateHyphen,
                    mParts_Face_DateD1,
                    mParts_Face_DateD0,
                    mParts_Face_DateWeek,
                    mParts_Face_TimeH1,
                    mParts_Face_TimeH0,
                    mParts_Face_TimeColon,
                    mParts_Face_TimeM1,
                    mParts_Face_TimeM0,
                    mParts_Face_TimeS1,
                    mParts_Face_TimeS0,
                    mParts_Face_DST,
                    mParts_Face_Battery
                })
            }
        };

        /// <summary>
        /// One filter overlay per mode, drawn on top of the face parts. Default uses white.
        /// InitWatchParts adds red for WorldTimeTop and gray for Utility. Modes with no entry get
        /// no filter.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, WatchView.wParts> mFace_Filter = new Dictionary<WatchView.WatchMode, WatchView.wParts>()
        {
            { WatchView.WatchMode.Default, mParts_Filter_White }
        };

        /// <summary>
        /// Every view created through the SetModChgLst creation methods, grouped by the display
        /// mode it belongs to. ChangePartsVisibleProperty and FadeWatchMode read it. It is created
        /// only in InitWatch_forDordarioMenu, so outside the DordarioMenu path it stays null.
        /// </summary>
        private Dictionary<WatchView.WatchMode, List<WatchViewQXGX7.PartAndView>> mModeChangeListMap;
        /// <summary>
        /// The most recently created activity log view, or null when the current mode's parts
        /// contain none. SetActivityLog forwards log data to it.
        /// </summary>
        private ActivityLogViewQXGX7 mActivityLogView;
        /// <summary>
        /// Per mode, an 11-slot array indexed by each WTCity part's DigitPos (0 to 10).
        /// AppendModeChangeDigitList fills it, and ChangeCityNameImage writes one letter index into
        /// each slot for every mode.
        /// </summary>
        private Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]> mModeChangeCityNameMap;
        /// <summary>
        /// One DST icon per mode. AppendModeChangeDigitList uses Dictionary.Add, so a second DST
        /// part in the same mode would throw. ChangeDSTIconImage splits these entries into the
        /// WorldTimeTop icon and all the others.
        /// </summary>
        private Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView> mModeChangeDSTIconMap;
        /// <summary>
        /// Per mode, a 5-slot array in DigitPos order: sign, hour tens, hour ones, minute tens,
        /// minute ones. ChangeTimeZoneImage fills it with indexes from a minute offset.
        /// </summary>
        private Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]> mModeChangeTimeZoneMap;
        /// <summary>
        /// One battery indicator per mode, added with Dictionary.Add. In the menu, the ActivityTop
        /// battery and the line battery of WorldTimeTop each land here under their own mode.
        /// </summary>
        private Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView> mModeChangeBatteryLevelMap;
        /// <summary>
        /// Per mode, 21 slots matching appliIds in ChangeDigitArrayImage. Slots 0 to 10 are home
        /// hour, minute, second, month, day and weekday. Slots 11 to 20 are world hour, minute,
        /// month, day and the weekday written twice, once for each letter cell.
        /// </summary>
        private Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]> mModeChangeDigitArrayMap;


        // Common
        private static readonly Dictionary<DORDARIO_Lib.WatchConstants.BatteryLevel, BatteryLevel> mBatteryLevels = new Dictionary<WatchConstants.BatteryLevel, BatteryLevel>()
        {
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage6, BatteryLevel.High },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage5, BatteryLevel.High },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage4, BatteryLevel.Mid1 },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage3, BatteryLevel.Mid1 },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage2, BatteryLevel.Mid2 },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage1, BatteryLevel.Low },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Stage0, BatteryLevel.Empty },
            { DORDARIO_Lib.WatchConstants.BatteryLevel.Unknown, BatteryLevel.Empty }
        };

        /// <summary>
        /// Indexed by ChangeDSTIconImage's 0 or 1 (DST off or on). Only the world-time DST part
        /// uses this table, while the activity and face DST parts use DSTIcons below.
        /// </summary>
        private static readonly PartsId[] DSTIcons_WT = new PartsId[]{
            PartsId.L0_w_blank,         // 0: DST Off
            PartsId.L31_w_wt_dst        // 1: DST On
        };

        private static readonly PartsId[] DSTIcons = new PartsId[]{
            PartsId.L0_w_blank,         // 0: DST Off
            PartsId.L31_w_lcd_dst       // 1: DST On
        };

        /// <summary>
        /// The opacity a mode's views reach when fully shown. GetValueOrDefault reads 0 for any
        /// mode without an entry, so such views end fully transparent after a fade or a visibility
        /// change. Utility is held at half strength.
        /// </summary>
        private static readonly Dictionary<WatchView.WatchMode, double> mMaxOpacities = new Dictionary<WatchView.WatchMode, double> {
            { WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect,  1.0 },
            { WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0 },
            { WatchView.WatchMode.DordarioMenu_ActivityTop,          1.0 },
            { WatchView.WatchMode.DordarioMenu_WorldTimeTop,         1.0 },
            { WatchView.WatchMode.DordarioMenu_Utility,              0.5 }
        };

        /// <summary>
        /// Only DordarioMenu has a scale. The constructor applies 0.9 when built in that mode.
        /// ZoomDordarioMenuMode reads 0 for every other mode and changes Scale only when the two
        /// values it compares differ.
        /// </summary>
        private static readonly Dictionary<WatchView.WatchMode, double> mMaxScales = new Dictionary<WatchView.WatchMode, double>{
            { WatchView.WatchMode.DordarioMenu, 0.9 }
        };


        // ActivityTop
        private static readonly PartsId[] BatteryLevels_Activity = new PartsId[]{
            PartsId.L31_w_activity_batt_empty,  // 0: Empty
            PartsId.L31_w_activity_batt_low,    // 1: Low
            PartsId.L31_w_activity_batt_mid2,   // 2: Mid2
            PartsId.L31_w_activity_batt_mid1,   // 3: Mid1
              PartsId.L31_w_activity_batt_high    // 4: High
          };

        /// <summary>
        /// This table and the activity battery table above are both ordered to match the
        /// BatteryLevel enum values 0 to 4. ChangeBatteryLevelImage uses (int)level as a direct
        /// index into whichever table the part holds, so reordering either one breaks the mapping.
        /// </summary>
        private static readonly PartsId[] BatteryLevels_Line = new PartsId[]{
            PartsId.L31_w_batt_empty,           // 0: Empty
            PartsId.L31_w_batt_low,             // 1: Low
            PartsId.L31_w_batt_mid2,            // 2: Mid2
            PartsId.L31_w_batt_mid1,            // 3: Mid1
            PartsId.L31_w_batt_high             // 4: High
        };

        /// <summary>
        /// Index 0 is Sunday, matching InvariantCulture's AbbreviatedDayNames, whose position
        /// ChangeDigitArrayImage uses as the weekday index. Tuesday, for example, is index 2.
        /// </summary>
        private static readonly PartsId[] WeekDays_Activity = new PartsId[]{
            PartsId.L31_w_activity_sunday,      // 0: Sun
            PartsId.L31_w_activity_monday,      // 1: Mon
            PartsId.L31_w_activity_tuesday,     // 2: Tue
            PartsId.L31_w_activity_wednesday,   // 3: Wed
            PartsId.L31_w_activity_thursday,    // 4: Thu
            PartsId.L31_w_activity_friday,      // 5: Fri
            PartsId.L31_w_activity_saturday,    // 6: Sat
        };


        // WT Mode
        private static readonly PartsId[] WeekDays_WT_L = new PartsId[]{
            PartsId.L31_w_wt_s,     // 0:S
            PartsId.L31_w_wt_m,     // 1:M
            PartsId.L31_w_wt_t,     // 2:T
            PartsId.L31_w_wt_w,     // 3:W
            PartsId.L31_w_wt_t,     // 4:T
            PartsId.L31_w_wt_f,     // 5:F
            PartsId.L31_w_wt_s      // 6:S
        };

        /// <summary>
        /// Pairs with WeekDays_WT_L above to spell the weekday in two letter cells. Both cells
        /// receive the same weekday index (slots 19 and 20), so Thursday, index 4, gives T from the
        /// left table and H from this one.
        /// </summary>
        private static readonly PartsId[] WeekDays_WT_R = new PartsId[]{
            PartsId.L31_w_wt_u,     // 0:U
            PartsId.L31_w_wt_o,     // 1:O
            PartsId.L31_w_wt_u,     // 2:U
            PartsId.L31_w_wt_e,     // 3:E
            PartsId.L31_w_wt_h,     // 4:H
            PartsId.L31_w_wt_r,     // 5:R
            PartsId.L31_w_wt_a      // 6:A
        };

        /// <summary>
        /// Full weekday images for the face's weekday cell (slot 10), indexed Sunday first like the
        /// other weekday tables.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[]{
            PartsId.L31_w_sunday,   // 0:SUN
            PartsId.L31_w_monday,   // 1:MON
            PartsId.L31_w_tuesday,  // 2:TUE
            PartsId.L31_w_wednesday,// 3:WED
            PartsId.L31_w_thursday, // 4:THU
            PartsId.L31_w_friday,   // 5:FRI
            PartsId.L31_w_saturday  // 6:SAT
        };

        /// <summary>
        /// Used for the large hour-tens cell. Index 0 is blank, so a leading zero disappears.
        /// Indexes 10 and 11 are produced only on a 12-hour clock when the designator starts with
        /// P: 2 PM has tens 0 and gives 10 (P), while 12 noon has tens 1 and gives 11 (P1).
        /// </summary>
        private static readonly PartsId[] Digits_SizeL_12Hour = new PartsId[]{
            PartsId.L0_w_blank,         // 0: Blank
            PartsId.L31_w_num_01,       // 1: 1
            PartsId.L31_w_num_02,       // 2: 2
            PartsId.L31_w_num_03,       // 3: 3
            PartsId.L31_w_num_04,       // 4: 4
            PartsId.L31_w_num_05,       // 5: 5
            PartsId.L31_w_num_06,       // 6: 6
            PartsId.L31_w_num_07,       // 7: 7
            PartsId.L31_w_num_08,       // 8: 8
            PartsId.L31_w_num_09,       // 9: 9
            PartsId.L31_w_num_p,        //10: P
            PartsId.L31_w_num_p1        //11: P1
        };

        /// <summary>
        /// Ones-place digits for the large time cells, where the index equals the digit shown, zero
        /// included.
        /// </summary>
        private static readonly PartsId[] Digits_SizeL = new PartsId[]{
            PartsId.L31_w_num_00,       // 0 : 0
            PartsId.L31_w_num_01,       // 1: 1
            PartsId.L31_w_num_02,       // 2: 2
            PartsId.L31_w_num_03,       // 3: 3
            PartsId.L31_w_num_04,       // 4: 4
            PartsId.L31_w_num_05,       // 5: 5
            PartsId.L31_w_num_06,       // 6: 6
            PartsId.L31_w_num_07,       // 7: 7
            PartsId.L31_w_num_08,       // 8: 8
            PartsId.L31_w_num_09        // 9: 9
        };

        /// <summary>
        /// The activity-size counterpart of Digits_SizeL_12Hour, with the same layout: blank at 0,
        /// digits 1 to 9, then P and P1 at 10 and 11 for afternoon hours.
        /// </summary>
        private static readonly PartsId[] Digits_SizeMActivity_12Hour = new PartsId[]{
            PartsId.L0_w_blank,         // 0: Blank
            PartsId.L31_w_activity_01,  // 1: 1
            PartsId.L31_w_activity_02,  // 2: 2
            PartsId.L31_w_activity_03,  // 3: 3
            PartsId.L31_w_activity_04,  // 4: 4
            PartsId.L31_w_activity_05,  // 5: 5
            PartsId.L31_w_activity_06,  // 6: 6
            PartsId.L31_w_activity_07,  // 7: 7
            PartsId.L31_w_activity_08,  // 8: 8
            PartsId.L31_w_activity_09,  // 9: 9
            PartsId.L31_w_activity_p,   //10: P
            PartsId.L31_w_activity_p1   //11: P1
        };

        /// <summary>
        /// Activity-size digits 0 to 9 for the activity hour ones and both minute cells. The index
        /// is the digit.
        /// </summary>
        private static readonly PartsId[] Digits_SizeMActivity = new PartsId[]{
            PartsId.L31_w_activity_00,  // 0 : 0
            PartsId.L31_w_activity_01,  // 1: 1
            PartsId.L31_w_activity_02,  // 2: 2
            PartsId.L31_w_activity_03,  // 3: 3
            PartsId.L31_w_activity_04,  // 4: 4
            PartsId.L31_w_activity_05,  // 5: 5
            PartsId.L31_w_activity_06,  // 6: 6
            PartsId.L31_w_activity_07,  // 7: 7
            PartsId.L31_w_activity_08,  // 8: 8
            PartsId.L31_w_activity_09,  // 9: 9
        };

        /// <summary>
        /// Seconds digits for the face's two seconds cells (slots 4 and 5).
        /// </summary>
        private static readonly PartsId[] Digits_SizeM = new PartsId[]{
            PartsId.L31_w_num_min_00,   // 0 : 0
            PartsId.L31_w_num_min_01,   // 1: 1
            PartsId.L31_w_num_min_02,   // 2: 2
            PartsId.L31_w_num_min_03,   // 3: 3
            PartsId.L31_w_num_min_04,   // 4: 4
            PartsId.L31_w_num_min_05,   // 5: 5
            PartsId.L31_w_num_min_06,   // 6: 6
            PartsId.L31_w_num_min_07,   // 7: 7
            PartsId.L31_w_num_min_08,   // 8: 8
            PartsId.L31_w_num_min_09    // 9: 9
        };

        /// <summary>
        /// Small tens cells whose 0 must show blank. It serves the activity month and day tens and
        /// the home-time hour tens. A date such as 07 then shows blank and 7. The P and P1 entries
        /// apply only to the home-time hour cell.
        /// </summary>
        private static readonly PartsId[] Digits_SizeS_12Hour = new PartsId[]{
            PartsId.L0_w_blank,         // 0: Blank
            PartsId.L31_w_activity_min_01,  // 1: 1
            PartsId.L31_w_activity_min_02,  // 2: 2
            PartsId.L31_w_activity_min_03,  // 3: 3
            PartsId.L31_w_activity_min_04,  // 4: 4
            PartsId.L31_w_activity_min_05,  // 5: 5
            PartsId.L31_w_activity_min_06,  // 6: 6
            PartsId.L31_w_activity_min_07,  // 7: 7
            PartsId.L31_w_activity_min_08,  // 8: 8
            PartsId.L31_w_activity_min_09,  // 9: 9
            PartsId.L31_w_activity_min_p,   //10: P
            PartsId.L31_w_activity_min_p1   //11: P1
        };

        /// <summary>
        /// Small digits 0 to 9 with zero shown. They serve the activity seconds, the ones places of
        /// the activity and face dates, and the home-time digits other than the hour tens.
        /// </summary>
        private static readonly PartsId[] Digits_SizeS = new PartsId[]{
            PartsId.L31_w_activity_min_00,  // 0 : 0
            PartsId.L31_w_activity_min_01,  // 1: 1
            PartsId.L31_w_activity_min_02,  // 2: 2
            PartsId.L31_w_activity_min_03,  // 3: 3
            PartsId.L31_w_activity_min_04,  // 4: 4
            PartsId.L31_w_activity_min_05,  // 5: 5
            PartsId.L31_w_activity_min_06,  // 6: 6
            PartsId.L31_w_activity_min_07,  // 7: 7
            PartsId.L31_w_activity_min_08,  // 8: 8
            PartsId.L31_w_activity_min_09,  // 9: 9
        };

        /// <summary>
        /// Indexed by Math.Sign(offset) + 1 in ChangeTimeZoneImage. A negative offset gives 0
        /// (minus), a zero offset gives 1, and a positive offset gives 2. Zero and positive offsets
        /// both draw the plus image.
        /// </summary>
        private static readonly PartsId[] Digits_SizeSS_Sign = new PartsId[]{
            PartsId.L31_w_wt_minus,         // 0: -
            PartsId.L31_w_wt_plus,          // 1: +0
            PartsId.L31_w_wt_plus           // 2: +
        };

        /// <summary>
        /// Hour tens of the time zone and month/day tens of the world-time date. Index 0 is blank,
        /// so an offset of 5 hours shows as a single 5.
        /// </summary>
        private static readonly PartsId[] Digits_SizeSS_0Suppress = new PartsId[]{
            PartsId.L0_w_blank,             // 0: Blank
            PartsId.L31_w_wt_num_min_01,    // 1: 1
            PartsId.L31_w_wt_num_min_02,    // 2: 2
            PartsId.L31_w_wt_num_min_03,    // 3: 3
            PartsId.L31_w_wt_num_min_04,    // 4: 4
            PartsId.L31_w_wt_num_min_05,    // 5: 5
            PartsId.L31_w_wt_num_min_06,    // 6: 6
            PartsId.L31_w_wt_num_min_07,    // 7: 7
            PartsId.L31_w_wt_num_min_08,    // 8: 8
            PartsId.L31_w_wt_num_min_09,    // 9: 9
        };

        /// <summary>
        /// Digits 0 to 9 with zero shown, for the time-zone hour ones and minute cells and the
        /// world-time date ones places.
        /// </summary>
        private static readonly PartsId[] Digits_SizeSS = new PartsId[]{
            PartsId.L31_w_wt_num_min_00,        // 0: 0
            PartsId.L31_w_wt_num_min_01,        // 1: 1
            PartsId.L31_w_wt_num_min_02,        // 2: 2
            PartsId.L31_w_wt_num_min_03,        // 3: 3
            PartsId.L31_w_wt_num_min_04,        // 4: 4
            PartsId.L31_w_wt_num_min_05,        // 5: 5
            PartsId.L31_w_wt_num_min_06,        // 6: 6
            PartsId.L31_w_wt_num_min_07,        // 7: 7
            PartsId.L31_w_wt_num_min_08,        // 8: 8
            PartsId.L31_w_wt_num_min_09,        // 9: 9
        };

        /// <summary>
        /// Each position must match the lookup string in ChangeCityNameImage: space 0 (blank), A to
        /// Z 1 to 26, apostrophe 27, hyphen 28, period 29, left and right parenthesis 30 and 31. A
        /// new character has to be added at the same index in both places.
        /// </summary>
        private static readonly PartsId[] Letters_SizeSS = new PartsId[]{
            PartsId.L0_w_blank,                 //00:Blank
            PartsId.L31_w_wt_a,                 //01:A
            PartsId.L31_w_wt_b,                 //02:B
            PartsId.L31_w_wt_c,                 //03:C
            PartsId.L31_w_wt_d,                 //04:D
            PartsId.L31_w_wt_e,                 //05:E
            PartsId.L31_w_wt_f,                 //06:F
            PartsId.L31_w_wt_g,                 //07:G
            PartsId.L31_w_wt_h,                 //08:H
            PartsId.L31_w_wt_i,                 //09:I
            PartsId.L31_w_wt_j,                 //10:J
            PartsId.L31_w_wt_k,                 //11:K
            PartsId.L31_w_wt_l,                 //12:L
            PartsId.L31_w_wt_m,                 //13:M
            PartsId.L31_w_wt_n,                 //14:N
            PartsId.L31_w_wt_o,                 //15:O
            PartsId.L31_w_wt_p,                 //16:P
            PartsId.L31_w_wt_q,                 //17:Q
            PartsId.L31_w_wt_r,                 //18:R
            PartsId.L31_w_wt_s,                 //19:S
            PartsId.L31_w_wt_t,                 //20:T
            PartsId.L31_w_wt_u,                 //21:U
            PartsId.L31_w_wt_v,                 //22:V
            PartsId.L31_w_wt_w,                 //23:W
            PartsId.L31_w_wt_x,                 //24:X
            PartsId.L31_w_wt_y,                 //25:Y
            PartsId.L31_w_wt_z,                 //26:Z
            PartsId.L31_w_wt_apostrophe,        //27:'
            PartsId.L31_w_wt_hyphen,            //28:-
            PartsId.L31_w_wt_period,            //29:.
            PartsId.L31_w_brackets_left,        //30:(
            PartsId.L31_w_brackets_right,       //31:)
        };


        // parts
        private static readonly wParts mParts_Body_Bg
            = new WPartsQXGX7(WatchView.PartsCate.Outer)
            {
                ResId = PartsId.L1_w_bg,
                Width = 270,
                Height = 500
            };

        /// <summary>
        /// The GuideButton category gives each button overlay 270 by 160 with zero offsets, the
        /// full body width. Only ButtonR is placed into a mode list by InitWatchParts.
        /// </summary>
        private static readonly wParts mParts_Body_Button1
            = new WPartsQXGX7(WatchView.PartsCate.GuideButton)
            {
                ResId = PartsId.L28_w_guide_btns1
            };

        private static readonly wParts mParts_Body_Button2
            = new WPartsQXGX7(WatchView.PartsCate.GuideButton)
            {
                ResId = PartsId.L27_w_guide_btns2
            };

        private static readonly wParts mParts_Body_Button3
            = new WPartsQXGX7(WatchView.PartsCate.GuideButton)
            {
                ResId = PartsId.L26_w_guide_btns3
            };

        private static readonly wParts mParts_Body_Button4
            = new WPartsQXGX7(WatchView.PartsCate.GuideButton)
            {
                ResId = PartsId.L25_w_guide_btns4
            };

        /// <summary>
        /// InitWatchParts puts this overlay in the ActivityTop button list, so in the menu it is
        /// shown and faded together with that mode's views.
        /// </summary>
        private static readonly wParts mParts_Body_ButtonR
            = new WPartsQXGX7(WatchView.PartsCate.GuideButton)
            {
                ResId = PartsId.L25_w_guide_btnsr
            };

        // ActivityLog
        private static readonly wParts mParts_Activity_Log
            = new WPartsQXGX7(WatchView.PartsCate.ActivityLog);

        // Activity
        private static readonly wParts mParts_Activity_Batttery
            = new WPartsQXGX7(WatchView.PartsCate.ActivityBattery)
            {
                ResId = PartsId.L31_w_activity_batt_empty,
                AltImages = BatteryLevels_Activity
            };

        /// <summary>
        /// Starts on the blank id. ChangeDSTIconImage(false, ...) switches it between DSTIcons[0]
        /// and [1]. Its category is anchored at both left and top, unlike most activity cells.
        /// </summary>
        private static readonly wParts mParts_Activity_DST
            = new WPartsQXGX7(WatchView.PartsCate.ActivityDST)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = DSTIcons
            };

        /// <summary>
        /// A fixed divider image with no alternative images and no DigitPos, so none of the update
        /// maps ever touches it.
        /// </summary>
        private static readonly wParts mParts_Activity_Line
            = new WPartsQXGX7(WatchView.PartsCate.ActivityLine)
            {
                ResId = PartsId.L31_w_activity_line
            };

        /// <summary>
        /// Object initializers run after the WPartsQXGX7 constructor, so OffsetX -42 here replaces
        /// the ActivityTime default of 0. Width 16, height 21 and OffsetY -2 still come from the
        /// category. DigitPos 0 puts this hour-tens cell in slot 0 of the 21-slot digit array.
        /// </summary>
        private static readonly wParts mParts_Activity_TimeH1
            = new WPartsQXGX7(WatchView.PartsCate.ActivityTime)
            {
                ResId = PartsId.L31_w_activity_00,
                AltImages = Digits_SizeMActivity_12Hour,
                DigitPos = 0,
                OffsetX = -42
            };

        /// <summary>
        /// Hour ones in slot 1. It uses the zero-showing table, so 09 displays its 9 next to the
        /// blanked tens.
        /// </summary>
        private static readonly wParts mParts_Activity_TimeH0
            = new WPartsQXGX7(WatchView.PartsCate.ActivityTime)
            {
                ResId = PartsId.L31_w_activity_00,
                AltImages = Digits_SizeMActivity,
                DigitPos = 1,
                OffsetX = -24
            };

        /// <summary>
        /// No DigitPos is given, so it stays at -1. AppendModeChangeDigitList requires DigitPos
        /// &gt;= 0, so this fixed colon never enters a digit array.
        /// </summary>
        private static readonly wParts mParts_Activity_TimeColon
            = new WPartsQXGX7(WatchView.PartsCate.ActivityColon)
            {
                ResId = PartsId.L31_w_activity_colon,
            };

        /// <summary>
        /// Minute tens in slot 2. The four time cells sit at OffsetX -42, -24, 2 and 20 around the
        /// colon.
        /// </summary>
        private static readonly wParts mParts_Activity_TimeM1
            = new WPartsQXGX7(WatchView.PartsCate.ActivityTime)
            {
                ResId = PartsId.L31_w_activity_00,
                AltImages = Digits_SizeMActivity,
                DigitPos = 2,
                OffsetX = 2
            };

        private static readonly wParts mParts_Activity_TimeM0
            = new WPartsQXGX7(WatchView.PartsCate.ActivityTime)
            {
                ResId = PartsId.L31_w_activity_00,
                AltImages = Digits_SizeMActivity,
                DigitPos = 3,
                OffsetX = 20
            };

        /// <summary>
        /// Seconds tens in slot 4, in the smaller Digits_SizeS set and the ActivitySecond category
        /// (OffsetY 9), so the seconds sit lower than the hours and minutes.
        /// </summary>
        private static readonly wParts mParts_Activity_TimeS1
            = new WPartsQXGX7(WatchView.PartsCate.ActivitySecond)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS,
                DigitPos = 4,
                OffsetX = 34
            };

        private static readonly wParts mParts_Activity_TimeS0
            = new WPartsQXGX7(WatchView.PartsCate.ActivitySecond)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS,
                DigitPos = 5,
                OffsetX = 44
            };

        /// <summary>
        /// Month tens in slot 6, using the zero-blanking table so March shows as blank followed by
        /// 3.
        /// </summary>
        private static readonly wParts mParts_Activity_DateM1
            = new WPartsQXGX7(WatchView.PartsCate.ActivityDate)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS_12Hour,
                DigitPos = 6,
                OffsetX = -40
            };

        private static readonly wParts mParts_Activity_DateM0
            = new WPartsQXGX7(WatchView.PartsCate.ActivityDate)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS,
                DigitPos = 7,
                OffsetX = -29
            };

        /// <summary>
        /// A fixed hyphen between month and day. It has no DigitPos, so no update map touches it.
        /// </summary>
        private static readonly wParts mParts_Activity_DateHyphen
            = new WPartsQXGX7(WatchView.PartsCate.ActivityHyphen)
            {
                ResId = PartsId.L31_w_activity_min_bar
            };

        /// <summary>
        /// Day tens in slot 8. Like the month tens, a 0 here comes out blank.
        /// </summary>
        private static readonly wParts mParts_Activity_DateD1
            = new WPartsQXGX7(WatchView.PartsCate.ActivityDate)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS_12Hour,
                DigitPos = 8,
                OffsetX = -9
            };

        private static readonly wParts mParts_Activity_DateD0
            = new WPartsQXGX7(WatchView.PartsCate.ActivityDate)
            {
                ResId = PartsId.L31_w_activity_min_00,
                AltImages = Digits_SizeS,
                DigitPos = 9,
                OffsetX = 2
            };

        /// <summary>
        /// Weekday cell in slot 10. No OffsetX is given, so it keeps the ActivityWeek default of
        /// 28.
        /// </summary>
        private static readonly wParts mParts_Activity_DateWeek
            = new WPartsQXGX7(WatchView.PartsCate.ActivityWeek)
            {
                ResId = PartsId.L31_w_activity_sunday,
                AltImages = WeekDays_Activity,
                DigitPos = 10
            };


        // Face
        private static readonly wParts mParts_Face_DateM1
            = new WPartsQXGX7(WatchView.PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeS_12Hour,
                DigitPos = 6,
                OffsetX = -19
            };

        /// <summary>
        /// Face cells start on the blank id. Until ChangeDigitArrayImage supplies an index they
        /// show nothing, and a later index of -1 sends them back to this blank id.
        /// </summary>
        private static readonly wParts mParts_Face_DateM0
            = new WPartsQXGX7(WatchView.PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeS,
                DigitPos = 7,
                OffsetX = -9
            };

        /// <summary>
        /// The DateHyphen category shares OffsetY -51 with FaceDate, which keeps the hyphen on the
        /// same row as the month and day digits.
        /// </summary>
        private static readonly wParts mParts_Face_DateHyphen
            = new WPartsQXGX7(WatchView.PartsCate.DateHyphen)
            {
                ResId = PartsId.L31_w_activity_min_bar
            };

        private static readonly wParts mParts_Face_DateD1
            = new WPartsQXGX7(WatchView.PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeS_12Hour,
                DigitPos = 8,
                OffsetX = 9
            };

        private static readonly wParts mParts_Face_DateD0
            = new WPartsQXGX7(WatchView.PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeS,
                DigitPos = 9,
                OffsetX = 19
            };

        private static readonly wParts mParts_Face_DateWeek
            = new WPartsQXGX7(WatchView.PartsCate.FaceWeek)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = WeekDays,
                DigitPos = 10
            };

        /// <summary>
        /// The large hour-tens cell in slot 0 uses the 12-hour table. It can show blank, 1, 2, P or
        /// P1 depending on the clock setting and the designator.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1
            = new WPartsQXGX7(WatchView.PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL_12Hour,
                DigitPos = 0,
                OffsetX = -42
            };

        private static readonly wParts mParts_Face_TimeH0
            = new WPartsQXGX7(WatchView.PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 1,
                OffsetX = -17
            };

        private static readonly wParts mParts_Face_TimeColon
            = new WPartsQXGX7(WatchView.PartsCate.TimeColon)
            {
                ResId = PartsId.L31_w_num_colon,
            };

        private static readonly wParts mParts_Face_TimeM1
            = new WPartsQXGX7(WatchView.PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 2,
                OffsetX = 17
            };

        private static readonly wParts mParts_Face_TimeM0
            = new WPartsQXGX7(WatchView.PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 3,
                OffsetX = 42
            };

        /// <summary>
        /// The face seconds use the Digits_SizeM set in the FaceSecond category, 16 by 21 at
        /// OffsetY 10, below the large hour and minute digits.
        /// </summary>
        private static readonly wParts mParts_Face_TimeS1
            = new WPartsQXGX7(WatchView.PartsCate.FaceSecond)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeM,
                DigitPos = 4,
                OffsetX = 8
            };

        private static readonly wParts mParts_Face_TimeS0
            = new WPartsQXGX7(WatchView.PartsCate.FaceSecond)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeM,
                DigitPos = 5,
                OffsetX = 30
            };

        /// <summary>
        /// The face DST icon. It sits in the TimeDST category, anchored left and top like the
        /// activity DST part.
        /// </summary>
        private static readonly wParts mParts_Face_DST
            = new WPartsQXGX7(WatchView.PartsCate.TimeDST)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = DSTIcons
            };

        /// <summary>
        /// This definition appears both in the Default face list and in the WorldTimeTop list.
        /// Because it is one static object, those views share one AltIndex. ChangeBatteryLevelImage
        /// resets it to -1 after each write so the shared cache never blocks the other view.
        /// </summary>
        private static readonly wParts mParts_Face_Battery
            = new WPartsQXGX7(WatchView.PartsCate.BatteryLine)
            {
                ResId = PartsId.L31_w_batt_empty,
                AltImages = BatteryLevels_Line
            };

        

        // Face-Filter
        private static readonly wParts mParts_Filter_Gray
            = new WPartsQXGX7(WatchView.PartsCate.Face)
            {
                ResId = PartsId.L32_w_filter_gray
            };
        /// <summary>
        /// Filter overlays use the Face category, a 120 by 120 square at zero offset. This white
        /// one is the Default mode filter.
        /// </summary>
        private static readonly wParts mParts_Filter_White
            = new WPartsQXGX7(WatchView.PartsCate.Face)
            {
                ResId = PartsId.L32_w_filter_white
            };
        /// <summary>
        /// The red filter, added for WorldTimeTop by InitWatchParts.
        /// </summary>
        private static readonly wParts mParts_Filter_Red
            = new WPartsQXGX7(WatchView.PartsCate.Face)
            {
                ResId = PartsId.L32_w_filter_red
            };

        // WT Mode
        private static readonly wParts mParts_WT_Title
            = new WPartsQXGX7(WatchView.PartsCate.WTTitle)
            {
                ResId = PartsId.L31_w_wt_title
            };

        /// <summary>
        /// First of eleven city letter cells (DigitPos 0 to 10), spaced 7.5 apart from -35 to 40.
        /// The WTCity category makes each 6.5 by 6 at OffsetY -33.
        /// </summary>
        private static readonly wParts mParts_WT_City0
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 0,
                OffsetX = -35
            };

        private static readonly wParts mParts_WT_City1
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 1,
                OffsetX = -27.5
            };
        private static readonly wParts mParts_WT_City2
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 2,
                OffsetX = -20
            };
        private static readonly wParts mParts_WT_City3
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 3,
                OffsetX = -12.5
            };
        private static readonly wParts mParts_WT_City4
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 4,
                OffsetX = -5
            };
        private static readonly wParts mParts_WT_City5
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 5,
                OffsetX = 2.5
            };
        private static readonly wParts mParts_WT_City6
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 6,
                OffsetX = 10
            };
        private static readonly wParts mParts_WT_City7
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 7,
                OffsetX = 17.5
            };
        private static readonly wParts mParts_WT_City8
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 8,
                OffsetX = 25
            };
        private static readonly wParts mParts_WT_City9
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 9,
                OffsetX = 32.5
            };
        /// <summary>
        /// DigitPos 10 is the last slot of the 11-slot city array. ChangeCityNameImage stops after
        /// eleven recognised characters, so longer names are cut here.
        /// </summary>
        private static readonly wParts mParts_WT_City10
            = new WPartsQXGX7(WatchView.PartsCate.WTCity)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=00:Blank
                AltImages = Letters_SizeSS,
                DigitPos = 10,
                OffsetX = 40
            };

        /// <summary>
        /// World hour tens in slot 11. This large cell reuses the face's digit tables and
        /// horizontal offsets in the WTTime category.
        /// </summary>
        private static readonly wParts mParts_WT_TimeH1
            = new WPartsQXGX7(WatchView.PartsCate.WTTime)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=0 : blank
                AltImages = Digits_SizeL_12Hour,
                DigitPos = 11,
                OffsetX = -42
            };

        private static readonly wParts mParts_WT_TimeH0
            = new WPartsQXGX7(WatchView.PartsCate.WTTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 12,
                OffsetX = -17
            };

        private static readonly wParts mParts_WT_TimeColon
            = new WPartsQXGX7(WatchView.PartsCate.WTTimeColon)
            {
                ResId = PartsId.L31_w_num_colon,
            };

        private static readonly wParts mParts_WT_TimeM1
            = new WPartsQXGX7(WatchView.PartsCate.WTTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 13,
                OffsetX = 17
            };

        private static readonly wParts mParts_WT_TimeM0
            = new WPartsQXGX7(WatchView.PartsCate.WTTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_SizeL,
                DigitPos = 14,
                OffsetX = 42
            };

        /// <summary>
        /// The only DST part in the WorldTimeTop list, so it is the entry ChangeDSTIconImage(true,
        /// ...) updates. It draws from DSTIcons_WT rather than DSTIcons.
        /// </summary>
        private static readonly wParts mParts_WT_DST
            = new WPartsQXGX7(WatchView.PartsCate.WTTZDSTIcon)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=0 : blank
                AltImages = DSTIcons_WT
            };

        /// <summary>
        /// A fixed label with no DigitPos and no alternative images.
        /// </summary>
        private static readonly wParts mParts_WT_UTC
            = new WPartsQXGX7(WatchView.PartsCate.WTTZUTCLabel)
            {
                ResId = PartsId.L31_w_wt_utc
            };

        /// <summary>
        /// Slot 0 of the 5-slot time-zone array. The WTTZSign category puts it at OffsetX 13, and
        /// it takes index sign + 1.
        /// </summary>
        private static readonly wParts mParts_WT_TZSign
            = new WPartsQXGX7(WatchView.PartsCate.WTTZSign)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=0:-,1:+0,2:+
                AltImages = Digits_SizeSS_Sign,
                DigitPos = 0
            };

        /// <summary>
        /// Hour tens of the time zone in slot 1. It uses the zero-suppressing table, so offsets
        /// below 10 hours show a blank tens place.
        /// </summary>
        private static readonly wParts mParts_WT_TZH1
            = new WPartsQXGX7(WatchView.PartsCate.WTTZTime)
            {
                ResId = PartsId.L0_w_blank,         //=> AltIndex=0 : blank
                AltImages = Digits_SizeSS_0Suppress,
                DigitPos = 1,
                OffsetX = 20
            };

        private static readonly wParts mParts_WT_TZH0
            = new WPartsQXGX7(WatchView.PartsCate.WTTZTime)
            {
                ResId = PartsId.L31_w_wt_num_min_00,//=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeSS,
                DigitPos = 2,
                OffsetX = 27
            };

        /// <summary>
        /// A fixed colon between the time-zone hours and minutes. IsTimeZone excludes the WTTZColon
        /// category, so it is never rewritten.
        /// </summary>
        private static readonly wParts mParts_WT_TZColon
            = new WPartsQXGX7(WatchView.PartsCate.WTTZColon)
            {
                ResId = PartsId.L31_w_wt_num_colon
            };

        private static readonly wParts mParts_WT_TZM1
            = new WPartsQXGX7(WatchView.PartsCate.WTTZTime)
            {
                ResId = PartsId.L31_w_wt_num_min_00,//=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeSS,
                DigitPos = 3,
                OffsetX = 41
            };

        private static readonly wParts mParts_WT_TZM0
            = new WPartsQXGX7(WatchView.PartsCate.WTTZTime)
            {
                ResId = PartsId.L31_w_wt_num_min_00,//=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeSS,
                DigitPos = 4,
                OffsetX = 48
            };

        /// <summary>
        /// World month tens in slot 15. Its ResId is the 00 image, so an index of -1 falls back to
        /// a zero here rather than to blank.
        /// </summary>
        private static readonly wParts mParts_WT_DateM1
            = new WPartsQXGX7(WatchView.PartsCate.WTDate)
            {
                ResId = PartsId.L31_w_wt_num_min_00,    //=> AltIndex=0 : blank
                AltImages = Digits_SizeSS_0Suppress,
                DigitPos = 15,
                OffsetX = -6
            };

        private static readonly wParts mParts_WT_DateM0
            = new WPartsQXGX7(WatchView.PartsCate.WTDate)
            {
                ResId = PartsId.L31_w_wt_num_min_00,
                AltImages = Digits_SizeSS,
                DigitPos = 16,
                OffsetX = 0
            };

        /// <summary>
        /// A fixed slash between world month and day.
        /// </summary>
        private static readonly wParts mParts_WT_DateSlash
            = new WPartsQXGX7(WatchView.PartsCate.WTDateSlash)
            {
                ResId = PartsId.L31_w_wt_num_slash
            };

        private static readonly wParts mParts_WT_DateD1
            = new WPartsQXGX7(WatchView.PartsCate.WTDate)
            {
                ResId = PartsId.L31_w_wt_num_min_00,    //=> AltIndex=0 : blank
                AltImages = Digits_SizeSS_0Suppress,
                DigitPos = 17,
                OffsetX = 12
            };

        private static readonly wParts mParts_WT_DateD0
            = new WPartsQXGX7(WatchView.PartsCate.WTDate)
            {
                ResId = PartsId.L31_w_wt_num_min_00,    //=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeSS,
                DigitPos = 18,
                OffsetX = 18
            };

        /// <summary>
        /// Slot 19, the first weekday letter. ChangeDigitArrayImage writes the same weekday index
        /// to slots 19 and 20.
        /// </summary>
        private static readonly wParts mParts_WT_DateWeekL
            = new WPartsQXGX7(WatchView.PartsCate.WTWeek)
            {
                ResId = PartsId.L31_w_wt_s,             //=> AltIndex = 0:S 1:M 2:T 3:W 4:T 5:F 6:S
                AltImages = WeekDays_WT_L,
                DigitPos = 19,
                OffsetX = 34
            };

        /// <summary>
        /// Slot 20, the second weekday letter, taken from WeekDays_WT_R.
        /// </summary>
        private static readonly wParts mParts_WT_DateWeekR
            = new WPartsQXGX7(WatchView.PartsCate.WTWeek)
            {
                ResId = PartsId.L31_w_wt_u,             //=> AltIndex = 0:U 1:O 2:U 3:E 4:H 5:R 6:A
                AltImages = WeekDays_WT_R,
                DigitPos = 20,
                OffsetX = 41
            };


        // Home WT Mode
        private static readonly wParts mParts_HT_TimeH1
            = new WPartsQXGX7(WatchView.PartsCate.HTTime)
            {
                ResId = PartsId.L31_w_activity_min_00,          //=> AltIndex=0 : blank
                AltImages = Digits_SizeS_12Hour,
                DigitPos = 0,
                OffsetX = -17
            };

        /// <summary>
        /// Home-time cells on the world-time page use DigitPos 0 to 3, the same positions
        /// ChangeDigitArrayImage fills with the home hour and minute digits.
        /// </summary>
        private static readonly wParts mParts_HT_TimeH0
            = new WPartsQXGX7(WatchView.PartsCate.HTTime)
            {
                ResId = PartsId.L31_w_activity_min_00,          //=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeS,
                DigitPos = 1,
                OffsetX = -6
            };

        /// <summary>
        /// HTTimeColon already defaults OffsetX to 1.0, so this initializer restates the category
        /// value.
        /// </summary>
        private static readonly wParts mParts_HT_TimeColon
            = new WPartsQXGX7(WatchView.PartsCate.HTTimeColon)
            {
                ResId = PartsId.L31_w_activity_min_colon,
                OffsetX = 1
            };

        // Home WT Mode
        private static readonly wParts mParts_HT_TimeM1
            = new WPartsQXGX7(WatchView.PartsCate.HTTime)
            {
                ResId = PartsId.L31_w_activity_min_00,          //=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeS,
                DigitPos = 2,
                OffsetX = 8
            };

        private static readonly wParts mParts_HT_TimeM0
            = new WPartsQXGX7(WatchView.PartsCate.HTTime)
            {
                ResId = PartsId.L31_w_activity_min_00,          //=> AltIndex=0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9
                AltImages = Digits_SizeS,
                DigitPos = 3,
                OffsetX = 18
            };


        // variables
        private static readonly List<DORDARIO_Lib.HandType> mHandTypes = new List<DORDARIO_Lib.HandType>();
        /// <summary>
        /// Both hand-type lists are created empty, and this class only hands them out through
        /// HandTypes and FlashHandTypes.
        /// </summary>
        private static readonly List<DORDARIO_Lib.HandType> mFlashHandTypes = new List<DORDARIO_Lib.HandType>();

        /// <summary>
        /// Matches the 270 by 500 size given to mParts_Body_Bg.
        /// </summary>
        internal override double BODY_WIDTH { get { return 270; } }
        internal override double BODY_HEIGHT { get { return 500; } }

        protected override List<DORDARIO_Lib.HandType> HandTypes()
        {
            return mHandTypes;
        }

        protected override List<DORDARIO_Lib.HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// A fixed size this model reports for the flash layer.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 118;
        }

        #region first, update watch

        /// <summary>
        /// constructor, the first initiation  when casio menu mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        public WatchViewQXGX7(WatchView.WatchMode aWatchMode)
        {
            // The resource table must exist and be filled before any view is created.
            // GetImageSource and ChangeAlternativeImage both resolve part ids through it.
            mPartsResources = new Dictionary<WatchView.PartsId, string>();
            InitWatchModelResources();
            // The listed menu, hand-adjust and guide modes build nothing here beyond the resource
            // table. mCurrentWatchMode is not set, and the body, parts and mode maps are not
            // created.
            switch (aWatchMode)
            {
                case WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_MissionStamp: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_ActivityTop: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_StatusTop: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_WorldTimeTop: /*FALLTHRU*/
                case WatchView.WatchMode.DordarioMenu_Utility: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Select: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand1: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand1_2: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand2_3_4_7: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand2_4: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand3: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand5: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand5_7_8: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand6: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand6_8_10: /*FALLTHRU*/
                case WatchView.WatchMode.AdjustHand_Execute_Hand9: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_WorldTime: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_StopWatch: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_Timer: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_Alarm: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_DataRecall: /*FALLTHRU*/
                case WatchView.WatchMode.GuideCate_WatchMode:
                    break;

                default:
                    mCurrentWatchMode = aWatchMode;
                    // The per-mode maps are created before InitWatchParts and InitWatch because
                    // AppendModeChangeDigitList adds to them while each part's view is created.
                    mActivityLogView = null;
                    mModeChangeCityNameMap = new Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]>();
                    mModeChangeDSTIconMap = new Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView>();
                    mModeChangeTimeZoneMap = new Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]>();
                    mModeChangeBatteryLevelMap = new Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView>();
                    mModeChangeDigitArrayMap = new Dictionary<WatchView.WatchMode, WatchViewQXGX7.PartAndView[]>();

                    // Runs before the InitWatch calls so the DordarioMenu lists and filters exist
                    // when InitWatch_forDordarioMenu reads them. For other modes it adds nothing.
                    InitWatchParts(mCurrentWatchMode);

                    switch (mCurrentWatchMode)
                    {
                        case WatchView.WatchMode.DordarioMenu:
                            // The body image is built and attached first in both branches. The
                            // parts created afterwards are attached through
                            // AddChildrenRelativeWatchBody.
                            mWatchBody = new BraroVex.DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            // The menu path creates parts for all five menu display modes at once
                            // and registers them for visibility switching and fading.
                            this.InitWatch_forDordarioMenu();
                            break;

                        default:
                            mWatchBody = new BraroVex.DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            // Any other mode builds only that mode's own face and filter, with no
                            // mode-change list.
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // Called in both branches, after the body and every part have been added.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    double scale;
                    // Only DordarioMenu has an entry, so Scale becomes 0.9 there. Every other mode
                    // leaves Scale as it was.
                    if (mMaxScales.TryGetValue(mCurrentWatchMode, out scale)) Scale = scale;
                    break;
            }
        }

        /// <summary>
        /// updates the displayed home and world time
        /// </summary>
        /// <param name="aHomeTime"></param>
        /// <param name="aWorldTime"></param>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            // Both times are stored so Prepare4Transition can redraw another mode later without
            // being passed the time again.
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            // Only the current display mode's cells are rewritten. Cells whose index has not
            // changed are skipped by the AltIndex check.
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        /// <summary>
        /// the model when transition is started
        /// </summary>
        /// <param name="aWatchMode"></param>
        internal override void Prepare4Transition(WatchView.WatchMode aWatchMode)
        {
            Log.Debug(TAG, "WatchViewQXGX7.Prepare4Transition({0})", aWatchMode);
            // Resetting AltIndex to -1 first makes every cell of the target mode redraw, even a
            // cell that happens to share its current index with the new one.
            InitDigitArrayIndex(aWatchMode);
            // Uses the times stored by the last Update, so the incoming mode shows the same time
            // as the outgoing one.
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// updates the world city name, DST icon and time zone
        /// </summary>
        /// <param name="aCity"></param>
        internal override void AdjustWorldCity(City aCity)
        {
            // A null city leaves all images unchanged.
            if (aCity == null) return;
            Log.Debug(TAG, "WatchViewQXGX7.AdjustWorldCity() : CityName={0}", aCity.CityName);
            // Writes the city name, DST icon and time zone for every mode that registered those
            // parts, not only the visible one.
            ChangeCityNameImage(aCity.WatchCityName);
            CityTimeInfo cityTimeInfo = aCity.CityTimeInfo;
            // true sends the DST state only to the WorldTimeTop icon.
            ChangeDSTIconImage(true, cityTimeInfo.Dst);
            ChangeTimeZoneImage(cityTimeInfo.TimeZone);
        }

        /// <summary>
        /// updates the home city DST icon
        /// </summary>
        /// <param name="aCity"></param>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null) return;
            Log.Debug(TAG, "WatchViewQXGX7.AdjustHomeCity() : CityName={0}", aCity.CityName);
            // false sends the DST state to every DST icon except WorldTimeTop's, for example the
            // activity and face icons.
            ChangeDSTIconImage(false, aCity.CityTimeInfo.Dst);
        }

        /// <param name="aBatteryLevel"></param>
        internal override void AdjustBatteryLevel(DORDARIO_Lib.WatchConstants.BatteryLevel aBatteryLevel)
        {
            Log.Debug(TAG, "WatchViewQXGX7.AdjustBatteryLevel({0})", aBatteryLevel);
            // Battery stages with no entry in mBatteryLevels leave the icons unchanged.
            ChangeBatteryLevelImage(aBatteryLevel);
        }
        
        /// <param name="aLogList"></param>
        /// <param name="aPointMemoryList"></param>
        internal void SetActivityLog(List<ActivityLogViewQXGX7.LogData> aLogList, List<ActivityLogViewQXGX7.LogData> aPointMemoryList)
        {
            // Does nothing when no activity log view exists, for example when the current parts
            // include none.
            mActivityLogView?.SetLog(aLogList, aPointMemoryList);
        }

        #endregion
        #region second, change mode

        /// <param name="aWatchMode"></param>
        internal override void ChangeDordarioMenuMode(WatchView.WatchMode aWatchMode)
        {
            // Only an instance built in DordarioMenu reacts. Other instances ignore mode changes.
            switch (mCurrentWatchMode)
            {
                case WatchMode.DordarioMenu:
                    Log.Debug(TAG, "WatchViewQXGX7.ChangeCasioMenuMode({0})", aWatchMode);
                    // The new mode becomes the display mode that later Update and fade calls start
                    // from.
                    mCurrentWatchDisplayMode = aWatchMode;
                    // Shows only this mode's registered views at its full opacity and hides the
                    // rest, which ends any partial fade.
                    ChangePartsVisibleProperty(aWatchMode);

                    // Resetting both modes to Default and dropping the dictionaries makes the next
                    // FadeWatchMode see a new pair and rebuild its view sets.
                    mWatchModeFrom = WatchMode.Default;
                    mWatchModeTo = WatchMode.Default;
                    mImageFrom?.Clear();
                    mImageFrom = null;
                    mImageTo?.Clear();
                    mImageTo = null;

                    // Forces the new mode's digits to redraw on the next Update.
                    InitDigitArrayIndex(aWatchMode);
                    break;
            }
        }

        /// <param name="aWatchMode"></param>
        /// <param name="aProgress"></param>
        internal override void FadeDordarioMenuMode(WatchView.WatchMode aWatchMode, double aProgress)
        {
            // Fades from the current display mode, which changes only when ChangeDordarioMenuMode
            // ends the transition.
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <param name="aDisplayModeFrom"></param>
        /// <param name="aDisplayModeTo"></param>
        /// <param name="aProgress"></param>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The view sets are rebuilt only when the mode pair changes. Repeated calls for one
            // transition, with only aProgress rising, reuse them.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                // A mode with no registered views gives an empty set, so nothing fades on that
                // side.
                if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out var viewListFrom))
                {
                    for (int idx = 0; idx < viewListFrom.Count; idx++)
                    {
                        var partAndView = viewListFrom[idx];
                        mImageFrom.Add(partAndView.View.GetHashCode(), partAndView.View);
                    }
                }

                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out var viewListTo))
                {
                    for (int idx = 0; idx < viewListTo.Count; idx++)
                    {
                        var partAndView = viewListTo[idx];
                        mImageTo.Add(partAndView.View.GetHashCode(), partAndView.View);
                        // Incoming views are made visible once, when the pair is set up. Their
                        // opacity then rises from the value set below.
                        partAndView.View.IsVisible = true;
                    }
                }
            }

            // Both sets are null after ChangeDordarioMenuMode until a pair has been set up here.
            if (mImageFrom != null && mImageTo != null)
            {
                // For example, fading from Utility (0.5) to ActivityTop (1.0) at progress 0.4 puts
                // outgoing views at 0.5 × 0.6 = 0.3 and incoming views at 1.0 × 0.4 = 0.4.
                double maxValueFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (KeyValuePair<int, View> kvFrom in mImageFrom)
                {
                    // Views registered for both modes keep their opacity, so shared parts do not
                    // flicker during the fade.
                    if (!mImageTo.ContainsKey(kvFrom.Key))
                    {
                        kvFrom.Value.Opacity = maxValueFrom * (1.0 - aProgress);
                    }
                }

                double maxValueTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (KeyValuePair<int, View> kvTo in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(kvTo.Key))
                    {
                        kvTo.Value.Opacity = maxValueTo * (aProgress);
                    }
                }
            }
        }

        /// <param name="aWatchMode"></param>
        /// <param name="aProgress"></param>
        internal override void ZoomDordarioMenuMode(WatchView.WatchMode aWatchMode, double aProgress)
        {
            // Missing entries read as 0, so for two menu display modes without entries both sides
            // are 0 and Scale stays untouched.
            double scaleFrom = mMaxScales.GetValueOrDefault(mCurrentWatchDisplayMode);
            double scaleTo = mMaxScales.GetValueOrDefault(aWatchMode);
            // Linear blend. Between 0.9 and a target of 0, progress 0.5 gives 0.45.
            if (scaleFrom != scaleTo) Scale = scaleFrom * (1.0 - aProgress) + scaleTo * aProgress;
        }

        /// <param name="aWatchMode"></param>
        internal override void ChangeGuideCategory(WatchView.WatchMode aWatchMode)
        {
        }

        #endregion

        /// <summary>
        /// setup "ActivityLog" and each of parts
        /// </summary>
        /// <param name="aWatchMode"></param>
        protected override void InitWatch(WatchView.WatchMode aWatchMode)
        {
            // Sets the display mode that Update uses to pick its digit array.
            mCurrentWatchDisplayMode = aWatchMode;

            // Faces and then the filter are created for this single mode. Nothing is added to
            // mModeChangeListMap, which stays null on this path.
            CreatePartsFromList(aWatchMode, mBody_Faces);
            CreateParts(aWatchMode, mFace_Filter);

            // Marks every digit cell of this mode as not yet drawn, so the first Update writes
            // each one.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// creates the parts of every casio menu mode and registers them for mode changes
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // Created here, and only here, because only the menu path registers views for mode
            // changes.
            mModeChangeListMap = new Dictionary<WatchView.WatchMode, List<WatchViewQXGX7.PartAndView>>();

            // Button parts come first, then faces, then one filter per mode. A mode with no entry
            // in a map gets nothing from that step.
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_ActivityTop, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_WorldTimeTop, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_Utility, mBody_Buttons);

            // The same face definitions may be requested for several modes. Each call creates a
            // separate view, so modes never share a view even when they share a definition.
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Faces);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Faces);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_ActivityTop, mBody_Faces);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_WorldTimeTop, mBody_Faces);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.DordarioMenu_Utility, mBody_Faces);

            // One filter view per mode for WorldTimeTop and Utility. The other modes have no
            // filter entry to create.
            CreatePartsAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_Filter);
            CreatePartsAndSetModChgLst(WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_Filter);
            CreatePartsAndSetModChgLst(WatchView.WatchMode.DordarioMenu_ActivityTop, mFace_Filter);
            CreatePartsAndSetModChgLst(WatchView.WatchMode.DordarioMenu_WorldTimeTop, mFace_Filter);
            CreatePartsAndSetModChgLst(WatchView.WatchMode.DordarioMenu_Utility, mFace_Filter);
        }

        /// <summary>
        /// no operation
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
        }

        /// <summary>
        /// no operation
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
        }

        /// <summary>
        /// resets the shown image index of the digit cells of the mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            // A mode with no digit array is left as it is.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out var parts))
            {
                InitChangeArrayIndex(parts);
            }
        }

        /// <param name="aParts"></param>
        private void InitChangeArrayIndex(WatchViewQXGX7.PartAndView[] aParts)
        {
            foreach (var item in aParts)
            {
                if (item != null)
                {
                    // Resets the shared definition's cache. Empty slots (null) in the fixed-size
                    // arrays are skipped.
                    item.Part.AltIndex = -1;
                }
            }
        }

        /// <summary>
        /// emblem parts Visible property and opacity are updated for the display mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            // Every registered mode is visited, so views of all other modes are hidden in the same
            // pass.
            List<WatchMode> keyList = new List<WatchMode>(mModeChangeListMap.Keys);
            double maxValue = mMaxOpacities.GetValueOrDefault(aWatchMode);
            for (int idx = 0; idx < keyList.Count; idx++)
            {
                WatchMode wm = keyList[idx];
                if (mModeChangeListMap.TryGetValue(wm, out var viewList))
                {
                    foreach (var pv in viewList)
                    {
                        // Only the chosen mode's views stay visible. They get its maximum opacity,
                        // or 0 when the mode has no entry in mMaxOpacities.
                        pv.View.IsVisible = (wm == aWatchMode);
                        if (wm == aWatchMode)
                        {
                            pv.View.Opacity = maxValue;
                        }
                    }
                }
            }
        }

        /// <param name="aName"></param>
        private void ChangeCityNameImage(String aName)
        {
            #region cast int index[]
            // Eleven cells, one per city letter. After the loop, every unfilled cell holds 0, the
            // blank letter.
            int[] indexs = new int[11];
            int idx = 0;
            if (aName != null)
            {
                // Upper-casing makes lower-case input match the capital-only lookup string.
                var name = aName.ToUpper();
                for (int i = 0; i < name.Length; i++)
                {
                    // The position in this string equals the index in Letters_SizeSS. For example,
                    // "NEW YORK" gives 14, 5, 23, 0, 25, 15, 18, 11, and the remaining three cells
                    // stay 0.
                    var index = " ABCDEFGHIJKLMNOPQRSTUVWXYZ'-.()".IndexOf(name[i]);
                    // Characters missing from the string (-1) are dropped rather than shown as
                    // blanks, so later letters move left.
                    if (index >= 0) indexs[idx++] = index;
                    // Stops at eleven accepted characters, the number of city cells.
                    if (idx >= 11) break;
                }
            }
            // Pads the remaining cells with 0 so shorter names clear letters left over from a
            // longer earlier name.
            for (; idx < 11; idx++)
            {
                indexs[idx] = 0;
            }
            #endregion
            // Every mode's city cells are written, not only the visible mode's.
            foreach (var parts in mModeChangeCityNameMap.Values)
            {
                ChangeAlternativeImage(parts, indexs);
                // Because the definitions are shared, the cache is cleared after writing. The next
                // mode's views for the same part are then always written instead of skipped as
                // already showing that index.
                InitChangeArrayIndex(parts);
            }
        }

        /// <param name="aDST"></param>
        private void ChangeDSTIconImage(bool aWT, bool aDST)
        {
            // Index 1 selects the DST-on image and 0 the off image, in whichever DST table the
            // part holds.
            int index = aDST ? 1 : 0;
            if (aWT)
            {
                // update the DST icon of the W.T page
                if (mModeChangeDSTIconMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out var pv))
                {
                    ChangeAlternativeImage(pv, index);
                    // Clearing the shared cache means a later call with the same state still
                    // rewrites the view.
                    pv.Part.AltIndex = -1;
                }
            }
            else
            {
                // update the DST icons of all other modes
                foreach (KeyValuePair<WatchMode, PartAndView> kvp in mModeChangeDSTIconMap)
                {
                    // Every mode except WorldTimeTop shows the home city's DST state.
                    if (kvp.Key != WatchMode.DordarioMenu_WorldTimeTop)
                    {
                        ChangeAlternativeImage(kvp.Value, index);
                        kvp.Value.Part.AltIndex = -1;
                    }
                }
            }
        }

        /// <param name="aTimeZone"></param>
        private void ChangeTimeZoneImage(Int32 aTimeZone)
        {
            int[] indexs = new int[5];
            // C# % keeps the dividend's sign, so Math.Abs is taken. For -330 minutes, offset = 30,
            // hour = 5 and sign = -1.
            int offset = Math.Abs(aTimeZone % 60);
            int hour = Math.Abs(aTimeZone / 60);
            int sign = Math.Sign(aTimeZone);
            // Two-digit fields around a space, giving a 5-character string: hour 5 and minute 30
            // become "05 30". Character 2 is the space and is not read.
            String timeZone = String.Format("{0:00} {1:00}", hour, offset);
            // Math.Sign gives -1, 0 or 1. Adding 1 turns that into an index of 0, 1 or 2 for
            // Digits_SizeSS_Sign.
            indexs[0] = sign + 1;
            // Each character's position in "0123456789" is its digit. "05 30" yields 0, 5, 3, 0
            // for slots 1 to 4, and slot 1's 0 shows blank in the zero-suppressing table.
            indexs[1] = "0123456789".IndexOf(timeZone[0]);
            indexs[2] = "0123456789".IndexOf(timeZone[1]);
            indexs[3] = "0123456789".IndexOf(timeZone[3]);
            indexs[4] = "0123456789".IndexOf(timeZone[4]);
            // Written to every mode's time-zone cells, then the cache is cleared for the same
            // reason as for city names.
            foreach (var parts in mModeChangeTimeZoneMap.Values)
            {
                ChangeAlternativeImage(parts, indexs);
                InitChangeArrayIndex(parts);
            }
        }

        /// <param name="aLevel"></param>
        private void ChangeBatteryLevelImage(DORDARIO_Lib.WatchConstants.BatteryLevel aLevel)
        {
            // The six device stages collapse onto five icons: stages 6 and 5 map to High, 4 and 3
            // to Mid1, 2 to Mid2, 1 to Low, and 0 and Unknown to Empty.
            if (mBatteryLevels.TryGetValue(aLevel, out var level))
            {
                foreach (var parts in mModeChangeBatteryLevelMap.Values)
                {
                    // The enum value indexes the part's own table. Stage 3 becomes Mid1 (3), which
                    // picks the mid1 image from either the line or the activity table.
                    ChangeAlternativeImage(parts, (int)level);
                    parts.Part.AltIndex = -1;
                }
            }
        }

        /// <summary>
        /// set the digit-array image of the given display mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            String lckHomeCityTimeLbl, lckWorldCityTimeLbl;
            // Invariant abbreviations run Sun to Sat, so a day's position here is the weekday
            // index the weekday tables expect.
            String[] days = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            // One index per digit slot, in the layout of the 21-slot digit array. Slots not
            // written below stay 0.
            int[] appliIds = new int[21];

            if (Is24HourClock)
            {
                // The fixed layout puts the AM/PM initial at 0, hours at 2-3, minutes at 5-6,
                // seconds at 8-9, month at 11-12, day at 14-15 and the weekday from 17. For
                // 14:05:09 on Tuesday 7 March this gives "P 14 05 09 03 07 Tue".
                lckHomeCityTimeLbl = aHomeTime.ToString("t HH mm ss MM dd ddd",
                    System.Globalization.CultureInfo.InvariantCulture);
                lckWorldCityTimeLbl = aWorldTim.ToString("t HH mm ss MM dd ddd",
                    System.Globalization.CultureInfo.InvariantCulture);
                // On a 24-hour clock, the hour tens (0, 1 or 2) indexes the 12-hour table
                // directly, so 0 shows blank.
                appliIds[0] = "0123456789".IndexOf(lckHomeCityTimeLbl[2]);
                appliIds[11] = "0123456789".IndexOf(lckWorldCityTimeLbl[2]);
            }
            else
            {
                // With hh, hours run 01 to 12. At 14:05 the string is "P 02 05 09 03 07 Tue".
                lckHomeCityTimeLbl = aHomeTime.ToString("t hh mm ss MM dd ddd",
                    System.Globalization.CultureInfo.InvariantCulture);
                lckWorldCityTimeLbl = aWorldTim.ToString("t hh mm ss MM dd ddd",
                    System.Globalization.CultureInfo.InvariantCulture);

                // Afternoon hours add 10, moving the tens digit onto the P entries: 2 PM gives 0 +
                // 10 = 10 (P), and 12 noon gives 1 + 10 = 11 (P1). Morning hours keep blank or 1.
                if (lckHomeCityTimeLbl[0] == 'P')
                {
                    appliIds[0] = "0123456789".IndexOf(lckHomeCityTimeLbl[2]) + 10;
                }
                else
                {
                    appliIds[0] = "0123456789".IndexOf(lckHomeCityTimeLbl[2]);
                }
                if (lckWorldCityTimeLbl[0] == 'P')
                {
                    appliIds[11] = "0123456789".IndexOf(lckWorldCityTimeLbl[2]) + 10;
                }
                else
                {
                    appliIds[11] = "0123456789".IndexOf(lckWorldCityTimeLbl[2]);
                }
            }

            // The remaining home digits keep their values, so "05 09 03 07" fills slots 1 to 9 as
            // 2 (in the 14:05 example), 0, 5, 0, 9, 0, 3, 0, 7.
            appliIds[1] = "0123456789".IndexOf(lckHomeCityTimeLbl[3]);
            appliIds[2] = "0123456789".IndexOf(lckHomeCityTimeLbl[5]);
            appliIds[3] = "0123456789".IndexOf(lckHomeCityTimeLbl[6]);
            appliIds[4] = "0123456789".IndexOf(lckHomeCityTimeLbl[8]);
            appliIds[5] = "0123456789".IndexOf(lckHomeCityTimeLbl[9]);
            appliIds[6] = "0123456789".IndexOf(lckHomeCityTimeLbl[11]);
            appliIds[7] = "0123456789".IndexOf(lckHomeCityTimeLbl[12]);
            appliIds[8] = "0123456789".IndexOf(lckHomeCityTimeLbl[14]);
            appliIds[9] = "0123456789".IndexOf(lckHomeCityTimeLbl[15]);
            // The weekday text is looked up in the invariant names. "Tue" gives 2, and a failed
            // match gives -1, which ChangeAlternativeImage shows as the part's ResId.
            appliIds[10] = Array.IndexOf(days, lckHomeCityTimeLbl.Substring(17));

            // World time skips the seconds at positions 8-9. Its hour, minute, month and day go to
            // slots 12 to 18.
            appliIds[12] = "0123456789".IndexOf(lckWorldCityTimeLbl[3]);
            appliIds[13] = "0123456789".IndexOf(lckWorldCityTimeLbl[5]);
            appliIds[14] = "0123456789".IndexOf(lckWorldCityTimeLbl[6]);
            appliIds[15] = "0123456789".IndexOf(lckWorldCityTimeLbl[11]);
            appliIds[16] = "0123456789".IndexOf(lckWorldCityTimeLbl[12]);
            appliIds[17] = "0123456789".IndexOf(lckWorldCityTimeLbl[14]);
            appliIds[18] = "0123456789".IndexOf(lckWorldCityTimeLbl[15]);
            // Both weekday letter cells get the same index. Each reads a different letter table.
            var index = Array.IndexOf(days, lckWorldCityTimeLbl.Substring(17));
            appliIds[19] = index;
            appliIds[20] = index;

            // Only the requested mode's array is written. Other modes are refreshed when
            // Prepare4Transition resets and redraws them.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out var parts))
            {
                ChangeAlternativeImage(parts, appliIds);
            }
        }

        /// <param name="aParts"></param>
        /// <param name="aIndexes"></param>
        private void ChangeAlternativeImage(WatchViewQXGX7.PartAndView[] aParts, int[] aIndexes)
        {
            // Stops at the shorter array. An empty slot in aParts is ignored by the single-part
            // overload.
            for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        /// <param name="aPart"></param>
        /// <param name="aIndex"></param>
        private void ChangeAlternativeImage(WatchViewQXGX7.PartAndView aPart, int aIndex)
        {
            // Slots in the fixed-size arrays with no registered part are null and skipped.
            if (aPart != null)
            {
                var wp = aPart.Part;
                // AltIndex caches what the shared definition last showed. An equal index skips the
                // resource lookup and the image assignment.
                if (wp.AltIndex != aIndex)
                {
                    // A negative index, whether from a reset or a failed IndexOf, falls back to
                    // the part's own ResId. Otherwise the index selects from AltImages, so it must
                    // stay below that table's length.
                    var ind = (aIndex < 0) ? wp.ResId : wp.AltImages[aIndex];
                    // Ids missing from the resource table, and views that are not DordarioImage
                    // such as the activity log view, leave both the image and AltIndex untouched.
                    if (mPartsResources.TryGetValue(ind, out var src) && aPart.View is BraroVex.DordarioImage img)
                    {
                        img.Source = src;
                        // AltIndex is recorded only after the image is set. A skipped lookup is
                        // retried on the next call.
                        wp.AltIndex = aIndex;
                    }
                }
            }
        }

        /// <summary>
        /// called from initiation ofWatch mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        protected override BraroVex.DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Returns the created image, or null when the mode has no part, the part is not this
            // model's type, or it is an activity log.
            if (GetParts(aWatchMode, aPartMap) is WPartsQXGX7 parts)
            {
                // An activity log part becomes a separate log view, not an image, and replaces any
                // earlier log view as the target of SetActivityLog.
                if (parts.IsActivityLog)
                {
                    ActivityLogViewQXGX7 newView = new ActivityLogViewQXGX7();
                    AddChildrenRelativeWatchBody(parts, newView);

                    mActivityLogView = newView;
                }
                else
                {
                    DordarioImage newImage = CreatePartsImage(parts);
                    AddChildrenRelativeWatchBody(parts, newImage);
                    
                    // The view joins the digit, city, time-zone, DST or battery maps, but not
                    // mModeChangeListMap, which may be null on this path.
                    AppendModeChangeDigitList(aWatchMode, parts, newImage);

                    return newImage;
                }
            }
            return null;
        }

        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // A null list is skipped. Each item of this model's part type gets its own view.
            var lstParts = GetPartsList(aWatchMode, aPartMap);
            if (lstParts != null)
            {
                for (int i = 0; i < lstParts.Count; i++)
                {
                    if (lstParts[i] is WPartsQXGX7 parts)
                    {
                        if (parts.IsActivityLog)
                        {
                            ActivityLogViewQXGX7 newView = new ActivityLogViewQXGX7();
                            AddChildrenRelativeWatchBody(parts, newView);

                            mActivityLogView = newView;
                        }
                        else
                        {
                            DordarioImage newImage = CreatePartsImage(parts);
                            AddChildrenRelativeWatchBody(parts, newImage);
                            
                            AppendModeChangeDigitList(aWatchMode, parts, newImage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// called from initiation ofWatch mode
        /// </summary>
        /// <param name="aWatchMode"></param>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Same as CreateParts, but also records the view in mModeChangeListMap for visibility
            // and fading. That map must already exist.
            if (GetParts(aWatchMode, aPartMap) is WPartsQXGX7 parts)
            {
                if (parts.IsActivityLog)
                {
                    ActivityLogViewQXGX7 newView = new ActivityLogViewQXGX7();
                    AddChildrenRelativeWatchBody(parts, newView);
                    // The log view fades and hides with its mode but joins no digit map, since it
                    // is not an image.
                    AppendModeChangeImageList(aWatchMode, parts, newView);

                    mActivityLogView = newView;
                }
                else
                {
                    DordarioImage newImage = CreatePartsImage(parts);
                    AddChildrenRelativeWatchBody(parts, newImage);

                    // Registered for visibility first, then for content updates according to its
                    // category.
                    AppendModeChangeImageList(aWatchMode, parts, newImage);
                    AppendModeChangeDigitList(aWatchMode, parts, newImage);

                    return newImage;
                }
            }
            return null;
        }

        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // The list form of CreatePartsAndSetModChgLst. Each part in aPartMap's entry for the
            // mode gets a view registered both ways.
            var lstParts = GetPartsList(aWatchMode, aPartMap);
            if (lstParts != null)
            {
                for (int i = 0; i < lstParts.Count; i++)
                {
                    if (lstParts[i] is WPartsQXGX7 parts)
                    {
                        if (parts.IsActivityLog)
                        {
                            ActivityLogViewQXGX7 newView = new ActivityLogViewQXGX7();
                            AddChildrenRelativeWatchBody(parts, newView);

                            AppendModeChangeImageList(aWatchMode, parts, newView);
                            mActivityLogView = newView;
                        }
                        else
                        {
                            DordarioImage newImage = CreatePartsImage(parts);
                            AddChildrenRelativeWatchBody(parts, newImage);

                            AppendModeChangeImageList(aWatchMode, parts, newImage);
                            AppendModeChangeDigitList(aWatchMode, parts, newImage);
                        }
                    }
                }
            }
        }

        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXGX7 aPart, View aView)
        {
            // A mode's list is created on its first view.
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out var list))
            {
                list = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, list);
            }
            PartAndView partAndView = new PartAndView(aPart, aView);
            list.Add(partAndView);
        }

        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXGX7 aPart, DordarioImage aImage)
        {
            // The checks run in order and only the first match applies. DST comes first, then
            // city, time zone, battery, and finally general digit cells, so a part never lands in
            // two maps.
            if (aPart.IsDSTPart)
            {
                PartAndView partAndView = new PartAndView(aPart, aImage);
                mModeChangeDSTIconMap.Add(aWatchMode, partAndView);
            }
            else if (aPart.IsCityName && aPart.DigitPos >= 0)
            {
                // The array for a mode is created on its first city part. Its slot is the part's
                // DigitPos, and a DigitPos of 11 or more would fall outside the array.
                if (!mModeChangeCityNameMap.TryGetValue(aWatchMode, out var parts))
                {
                    parts = new PartAndView[11];
                    mModeChangeCityNameMap.Add(aWatchMode, parts);
                }
                PartAndView partAndView = new PartAndView(aPart, aImage);
                // Slots with no part stay null and are skipped on writes.
                parts[aPart.DigitPos] = partAndView;
            }
            else if (aPart.IsTimeZone && aPart.DigitPos >= 0)
            {
                if (!mModeChangeTimeZoneMap.TryGetValue(aWatchMode, out var parts))
                {
                    parts = new PartAndView[5];
                    mModeChangeTimeZoneMap.Add(aWatchMode, parts);
                }
                PartAndView partAndView = new PartAndView(aPart, aImage);
                parts[aPart.DigitPos] = partAndView;
            }
            else if (aPart.IsBattery)
            {
                // Battery parts are excluded from IsDigitalDigit and caught here first.
                PartAndView partAndView = new PartAndView(aPart, aImage);
                mModeChangeBatteryLevelMap.Add(aWatchMode, partAndView);
            }
            else if (aPart.IsDigitalDigit && aPart.DigitPos >= 0)
            {
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out var parts))
                {
                    // Sized for slots 0 to 20, the highest DigitPos used by the world-time weekday
                    // letters.
                    parts = new PartAndView[21];    // aParts.Length = digit callの総数
                    mModeChangeDigitArrayMap.Add(aWatchMode, parts);
                }
                PartAndView partAndView = new PartAndView(aPart, aImage);
                parts[aPart.DigitPos] = partAndView;
            }
        }
        #region static parts definisiton

        /// <summary>
        /// emblem guide is defined
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Only DordarioMenu adds lists. The entries go into instance dictionaries with Add, so
            // this must run once per instance, as the constructor does.
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // ActivityTop is the only mode given a guide button list.
                    mBody_Buttons.Add(WatchMode.DordarioMenu_ActivityTop,
                        new List<WatchView.wParts>(new WatchView.wParts[]{
                            mParts_Body_ButtonR}));

                    // The activity log comes first in the ActivityTop list. The battery, divider,
                    // time, DST, seconds and date cells follow, using DigitPos 0 to 10.
                    System.Collections.Generic.List<wParts> TokijiGghLst1
                        = new List<WatchView.wParts>(new WatchView.wParts[]{
                            mParts_Activity_Log,
                            mParts_Activity_Batttery,
                            mParts_Activity_Line,
                            mParts_Activity_TimeH1,
                            mParts_Activity_TimeH0,
                            mParts_Activity_TimeColon,
                            mParts_Activity_TimeM1,
                            mParts_Activity_TimeM0,
                            mParts_Activity_DST,
                            mParts_Activity_TimeS1,
                            mParts_Activity_TimeS0,
                            mParts_Activity_DateM1,
                            mParts_Activity_DateM0,
                            mParts_Activity_DateHyphen,
                            mParts_Activity_DateD1,
                            mParts_Activity_DateD0,
                            mParts_Activity_DateWeek});
                    // ActivityTop now has a face list beside the Default entry from the field
                    // initializer.
                    mBody_Faces.Add(WatchMode.DordarioMenu_ActivityTop, TokijiGghLst1);
                    
                    // The world-time page holds the city letters, the large world time, the
                    // time-zone fields, the shared battery line, the world date and weekday
                    // letters, and a small home time.
                    List<wParts> WTGghLst2 =
                        new List<WatchView.wParts>(new WatchView.wParts[]{
                            mParts_WT_Title,
                            mParts_WT_City0,
                            mParts_WT_City1,
                            mParts_WT_City2,
                            mParts_WT_City3,
                            mParts_WT_City4,
                            mParts_WT_City5,
                            mParts_WT_City6,
                            mParts_WT_City7,
                            mParts_WT_City8,
                            mParts_WT_City9,
                            mParts_WT_City10,
                            mParts_WT_TimeH1,
                            mParts_WT_TimeH0,
                            mParts_WT_TimeColon,
                            mParts_WT_TimeM1,
                            mParts_WT_TimeM0,
                            mParts_WT_DST,
                            mParts_WT_UTC,
                            mParts_WT_TZSign,
                            mParts_WT_TZH1,
                            mParts_WT_TZH0,
                            mParts_WT_TZColon,
                            mParts_WT_TZM1,
                            mParts_WT_TZM0,
                            mParts_Face_Battery,
                            mParts_WT_DateM1,
                            mParts_WT_DateM0,
                            mParts_WT_DateSlash,
                            mParts_WT_DateD1,
                            mParts_WT_DateD0,
                            mParts_WT_DateWeekL,
                            mParts_WT_DateWeekR,
                            mParts_HT_TimeH1,
                            mParts_HT_TimeH0,
                            mParts_HT_TimeColon,
                            mParts_HT_TimeM1,
                            mParts_HT_TimeM0
                        });
                    // WorldTimeTop gets its face list and, below, the red filter. Utility gets
                    // only the gray filter.
                    mBody_Faces.Add(WatchMode.DordarioMenu_WorldTimeTop, WTGghLst2);
                    mFace_Filter.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Filter_Red);
                    mFace_Filter.Add(WatchMode.DordarioMenu_Utility, mParts_Filter_Gray);
                    break;
            }
        }

        /// <summary>
        /// image resources of the model are set
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Maps each part id to an image resource name. Dictionary.Add rejects duplicates, so
            // this must run once per instance, as the constructor does.
            mPartsResources.Add(WatchView.PartsId.L32_w_filter_gray,              "qx_gx7_watch_filter_gray");
            mPartsResources.Add(WatchView.PartsId.L32_w_filter_white,             "qx_gx7_watch_filter_white");
            mPartsResources.Add(WatchView.PartsId.L32_w_filter_red,               "qx_gx7_watch_filter_red");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_title,                 "qx_gx7_face_wt_title");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_dst,                   "qx_gx7_face_wt_dst");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_utc,                   "qx_gx7_face_wt_utc");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_plus,                  "qx_gx7_face_wt_plus");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_minus,                 "qx_gx7_face_wt_minus");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_a,                     "qx_gx7_face_wt_a");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_b,                     "qx_gx7_face_wt_b");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_c,                     "qx_gx7_face_wt_c");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_d,                     "qx_gx7_face_wt_d");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_e,                     "qx_gx7_face_wt_e");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_f,                     "qx_gx7_face_wt_f");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_g,                     "qx_gx7_face_wt_g");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_h,                     "qx_gx7_face_wt_h");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_i,                     "qx_gx7_face_wt_i");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_j,                     "qx_gx7_face_wt_j");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_k,                     "qx_gx7_face_wt_k");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_l,                     "qx_gx7_face_wt_l");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_m,                     "qx_gx7_face_wt_m");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_n,                     "qx_gx7_face_wt_n");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_o,                     "qx_gx7_face_wt_o");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_p,                     "qx_gx7_face_wt_p");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_q,                     "qx_gx7_face_wt_q");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_r,                     "qx_gx7_face_wt_r");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_s,                     "qx_gx7_face_wt_s");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_t,                     "qx_gx7_face_wt_t");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_u,                     "qx_gx7_face_wt_u");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_v,                     "qx_gx7_face_wt_v");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_w,                     "qx_gx7_face_wt_w");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_x,                     "qx_gx7_face_wt_x");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_y,                     "qx_gx7_face_wt_y");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_z,                     "qx_gx7_face_wt_z");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_apostrophe,            "qx_gx7_face_wt_apo");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_hyphen,                "qx_gx7_face_wt_bar");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_period,                "qx_gx7_face_wt_dot");
            mPartsResources.Add(WatchView.PartsId.L31_w_brackets_left,            "qx_gx7_face_brackets_left");
            mPartsResources.Add(WatchView.PartsId.L31_w_brackets_right,           "qx_gx7_face_brackets_right");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_colon,             "qx_gx7_face_wt_num_colon");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_slash,             "qx_gx7_face_wt_num_slash");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_00,            "qx_gx7_face_wtnum_min_00");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_01,            "qx_gx7_face_wtnum_min_01");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_02,            "qx_gx7_face_wtnum_min_02");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_03,            "qx_gx7_face_wtnum_min_03");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_04,            "qx_gx7_face_wtnum_min_04");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_05,            "qx_gx7_face_wtnum_min_05");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_06,            "qx_gx7_face_wtnum_min_06");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_07,            "qx_gx7_face_wtnum_min_07");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_08,            "qx_gx7_face_wtnum_min_08");
            mPartsResources.Add(WatchView.PartsId.L31_w_wt_num_min_09,            "qx_gx7_face_wtnum_min_09");

            mPartsResources.Add(WatchView.PartsId.L31_w_activity_batt_empty,      "qx_gx7_face_activitybatt_empty");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_batt_low,        "qx_gx7_face_activitybatt_low");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_batt_mid2,       "qx_gx7_face_activitybatt_mid2");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_batt_mid1,       "qx_gx7_face_activitybatt_mid1");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_batt_high,       "qx_gx7_face_activitybatt_high");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_line,            "qx_gx7_face_activity_line");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_colon,           "qx_gx7_face_activitynum_colon");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_p,               "qx_gx7_face_activitynum_p");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_p1,              "qx_gx7_face_activitynum_p1");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_00,              "qx_gx7_face_activitynum_00");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_01,              "qx_gx7_face_activitynum_01");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_02,              "qx_gx7_face_activitynum_02");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_03,              "qx_gx7_face_activitynum_03");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_04,              "qx_gx7_face_activitynum_04");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_05,              "qx_gx7_face_activitynum_05");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_06,              "qx_gx7_face_activitynum_06");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_07,              "qx_gx7_face_activitynum_07");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_08,              "qx_gx7_face_activitynum_08");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_09,              "qx_gx7_face_activitynum_09");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_bar,         "qx_gx7_face_activitynum_min_bar");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_colon,       "qx_gx7_face_activitynum_min_colon");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_p,           "qx_gx7_face_activitynum_min_p");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_p1,          "qx_gx7_face_activitynum_min_p1");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_00,          "qx_gx7_face_activitynum_min_00");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_01,          "qx_gx7_face_activitynum_min_01");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_02,          "qx_gx7_face_activitynum_min_02");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_03,          "qx_gx7_face_activitynum_min_03");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_04,          "qx_gx7_face_activitynum_min_04");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_05,          "qx_gx7_face_activitynum_min_05");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_06,          "qx_gx7_face_activitynum_min_06");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_07,          "qx_gx7_face_activitynum_min_07");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_08,          "qx_gx7_face_activitynum_min_08");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_min_09,          "qx_gx7_face_activitynum_min_09");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_sunday,          "qx_gx7_face_sunday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_monday,          "qx_gx7_face_monday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_tuesday,         "qx_gx7_face_tuesday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_wednesday,       "qx_gx7_face_wednesday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_thursday,        "qx_gx7_face_thursday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_friday,          "qx_gx7_face_friday_min");
            mPartsResources.Add(WatchView.PartsId.L31_w_activity_saturday,        "qx_gx7_face_saturday_min");

            mPartsResources.Add(WatchView.PartsId.L31_w_lcd_dst,                  "qx_gx7_face_dst");

            mPartsResources.Add(WatchView.PartsId.L31_w_sunday,                   "qx_gx7_face_sunday");
            mPartsResources.Add(WatchView.PartsId.L31_w_monday,                   "qx_gx7_face_monday");
            mPartsResources.Add(WatchView.PartsId.L31_w_tuesday,                  "qx_gx7_face_tuesday");
            mPartsResources.Add(WatchView.PartsId.L31_w_wednesday,                "qx_gx7_face_wednesday");
            mPartsResources.Add(WatchView.PartsId.L31_w_thursday,                 "qx_gx7_face_thursday");
            mPartsResources.Add(WatchView.PartsId.L31_w_friday,                   "qx_gx7_face_friday");
            mPartsResources.Add(WatchView.PartsId.L31_w_saturday,                 "qx_gx7_face_saturday");
            mPartsResources.Add(WatchView.PartsId.L31_w_batt_empty,               "qx_gx7_face_batt_empty");
            mPartsResources.Add(WatchView.PartsId.L31_w_batt_low,                 "qx_gx7_face_batt_low");
            mPartsResources.Add(WatchView.PartsId.L31_w_batt_mid2,                "qx_gx7_face_batt_mid2");
            mPartsResources.Add(WatchView.PartsId.L31_w_batt_mid1,                "qx_gx7_face_batt_mid1");
            mPartsResources.Add(WatchView.PartsId.L31_w_batt_high,                "qx_gx7_face_batt_high");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_colon,                "qx_gx7_face_num_colon");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_p,                    "qx_gx7_face_num_p");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_p1,                   "qx_gx7_face_num_p1");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_00,                   "qx_gx7_face_num_00");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_01,                   "qx_gx7_face_num_01");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_02,                   "qx_gx7_face_num_02");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_03,                   "qx_gx7_face_num_03");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_04,                   "qx_gx7_face_num_04");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_05,                   "qx_gx7_face_num_05");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_06,                   "qx_gx7_face_num_06");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_07,                   "qx_gx7_face_num_07");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_08,                   "qx_gx7_face_num_08");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_09,                   "qx_gx7_face_num_09");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_00,               "qx_gx7_face_num_min_00");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_01,               "qx_gx7_face_num_min_01");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_02,               "qx_gx7_face_num_min_02");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_03,               "qx_gx7_face_num_min_03");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_04,               "qx_gx7_face_num_min_04");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_05,               "qx_gx7_face_num_min_05");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_06,               "qx_gx7_face_num_min_06");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_07,               "qx_gx7_face_num_min_07");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_08,               "qx_gx7_face_num_min_08");
            mPartsResources.Add(WatchView.PartsId.L31_w_num_min_09,               "qx_gx7_face_num_min_09");

            mPartsResources.Add(WatchView.PartsId.L28_w_guide_btns1,              "qx_gx7_watch_guide_btns1");
            mPartsResources.Add(WatchView.PartsId.L27_w_guide_btns2,              "qx_gx7_watch_guide_btns2");
            mPartsResources.Add(WatchView.PartsId.L26_w_guide_btns3,              "qx_gx7_watch_guide_btns3");
            mPartsResources.Add(WatchView.PartsId.L25_w_guide_btns4,              "qx_gx7_watch_guide_btns4");
            mPartsResources.Add(WatchView.PartsId.L25_w_guide_btnsr,              "qx_gx7_watch_guide_btnsr");

            mPartsResources.Add(WatchView.PartsId.L1_w_bg,                        "qx_gx7_watch_bg");
            mPartsResources.Add(WatchView.PartsId.L0_w_blank,                     "");
        }
        #endregion
        #region for property values

        /// <summary>
        /// Values 0 to 4 index the two battery image tables directly. The device stages are reduced
        /// to these five levels by mBatteryLevels.
        /// </summary>
        private enum BatteryLevel
        {
            Empty = 0,
            Low = 1,
            Mid2 = 2,
            Mid1 = 3,
            High = 4
        };

        /// <summary>
        /// Pairs a shared static part definition with one view this instance created from it. The
        /// maps hold these so a write can reach both the cache and the image.
        /// </summary>
        private class PartAndView
        {
            internal WPartsQXGX7 Part { get; private set; }
            internal View View { get; private set; }

            internal PartAndView(WPartsQXGX7 aPart = null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }

        /// <summary>
        /// Adds alternative-image selection and slot numbers to the base part, plus category tests
        /// that decide which update map a part joins. Layout defaults are set per category in the
        /// constructor, and object initializers at each definition may override them.
        /// </summary>
        private class WPartsQXGX7 : WatchView.wParts
        {
            /// <summary>
            /// The images a cell can switch between. An index from the update methods selects one.
            /// </summary>
            internal PartsId[] AltImages { get; set; }

            /// <summary>
            /// -1 means nothing cached, so the next ChangeAlternativeImage always writes. Being on
            /// the static definition, it is shared by every view made from it.
            /// </summary>
            internal int AltIndex { get; set; } = -1;
            /// <summary>
            /// The slot in a mode's update array. Parts left at -1 are kept out of the city,
            /// time-zone and digit arrays.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            internal override bool IsFlashHands { get { return false; } }
            internal bool IsActivityLog { get { return mPartsCategory == WatchView.PartsCate.ActivityLog; } }

            internal bool IsCityName
            {
                get { return mPartsCategory == WatchView.PartsCate.WTCity; }
            }

            internal bool IsTimeZone
            {
                get { return mPartsCategory == WatchView.PartsCate.WTTZSign || mPartsCategory == WatchView.PartsCate.WTTZTime; }
            }

            internal bool IsBattery
            {
                get { return mPartsCategory == WatchView.PartsCate.ActivityBattery || mPartsCategory == WatchView.PartsCate.BatteryLine; }
            }

            internal bool IsDSTPart
            {
                get { return mPartsCategory == WatchView.PartsCate.WTTZDSTIcon || mPartsCategory == WatchView.PartsCate.ActivityDST || mPartsCategory == PartsCate.TimeDST; }
            }

            internal bool IsDigitalDigit
            {
                // Categories whose numeric value lies from ActivityTime to WTDate inclusive count
                // as digit cells, except battery categories. Reordering the category enum changes
                // which parts qualify.
                get { return ((int)mPartsCategory >= (int)WatchView.PartsCate.ActivityTime && (int)mPartsCategory <= (int)WatchView.PartsCate.WTDate) && !IsBattery; }
            }

            /// <summary>
            /// Sets position and size defaults for the category. Values given in an object
            /// initializer at a definition override these, because initializers run after the
            /// constructor.
            /// </summary>
            internal WPartsQXGX7(WatchView.PartsCate aPartCategory)
                : base(aPartCategory)
            {
                switch(mPartsCategory)
                {
                    // Filters are a 120-unit square centred on the body, matching the BatteryLine
                    // size.
                    case PartsCate.Face:
                        mSize = 120.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.GuideButton:
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = 270;
                        Height = 160;
                        break;

                    // The activity log is sized from the log view's own specified dimensions and
                    // placed 43 units above the reference point.
                    case PartsCate.ActivityLog:
                        OffsetX = 0.0;
                        OffsetY = -43.0;
                        Width = ActivityLogViewQXGX7.SpecifiedWidth;
                        Height = ActivityLogViewQXGX7.SpecifiedHeight;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTitle:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -44.0;
                        Width = 65.0;
                        Height = 7.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTZDSTIcon:
                        mSize = 0.0;
                        OffsetX = -30.0;
                        OffsetY = 13.0;
                        Width = 20.0;
                        Height = 8.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTZUTCLabel:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 13.0;
                        Width = 20.0;
                        Height = 7.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTZSign:
                        mSize = 0.0;
                        OffsetX = 13.0;
                        OffsetY = 13.0;
                        Width = 4.5;
                        Height = 6.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTZColon:
                        mSize = 0.0;
                        OffsetX = 34.0;
                        OffsetY = 13.0;
                        Width = 6.0;
                        Height = 7.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTimeColon:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -21.0;
                        Width = 10.0;
                        Height = 30.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTDateSlash:
                        mSize = 0.0;
                        OffsetX = 6.0;
                        OffsetY = 23.0;
                        Width = 6.0;
                        Height = 7.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTCity:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -33.0;
                        Width = 6.5;
                        Height = 6.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTZTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 13.0;
                        Width = 4.5;
                        Height = 6.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTWeek:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 23.0;
                        Width = 6.5;
                        Height = 6.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -21.0;
                        Width = 21.0;
                        Height = 30.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.WTDate:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 23.0;
                        Width = 4.5;
                        Height = 6.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.HTTimeColon:
                        mSize = 0.0;
                        OffsetX = 1.0;
                        OffsetY = 43.0;
                        Width = 4.0;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.HTTimeP1:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 43.0;
                        Width = 11.0;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.HTTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 43.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityLine:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -10.0;
                        Width = 102.0;
                        Height = 3.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityColon:
                        mSize = 0.0;
                        OffsetX = -11.0;
                        OffsetY = -2.0;
                        Width = 8.0;
                        Height = 21.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityHyphen:
                        mSize = 0.0;
                        OffsetX = -19.0;
                        OffsetY = 25.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityBattery:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -54.0;
                        Width = 18.0;
                        Height = 9.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityWeek:
                        mSize = 0.0;
                        OffsetX = 28.0;
                        OffsetY = 25.0;
                        Width = 26.0;
                        Height = 11.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityDST:
                        mSize = 0.0;
                        OffsetX = 30.0;
                        OffsetY = -2.0;
                        Width = 19.0;
                        Height = 8.0;
                        // The DST icons are the only categories that also set IsLeftOrigin.
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivitySecond:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 9.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -2.0;
                        Width = 16.0;
                        Height = 21.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.ActivityDate:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 25.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.DateHyphen:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -51.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.TimeColon:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -23.0;
                        Width = 10.0;
                        Height = 30.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.TimeDST:
                        mSize = 0.0;
                        OffsetX = -40.5;
                        OffsetY = 14.0;
                        Width = 19.0;
                        Height = 8.0;
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;

                    // The battery line is a full 120-unit square like the filters, so its image
                    // covers the whole face area.
                    case PartsCate.BatteryLine:
                        mSize = 120.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.FaceWeek:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -37.0;
                        Width = 84.5;
                        Height = 11.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.FaceSecond:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 10.0;
                        Width = 16.0;
                        Height = 21.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.FaceTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -23.0;
                        Width = 21.0;
                        Height = 30.0;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.FaceDate:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = -51.0;
                        Width = 7.5;
                        Height = 10.0;
                        IsTopOrigin = true;
                        break;

                    // Categories not listed here, such as Outer, keep the base class defaults. The
                    // body background sets its own size in its initializer.
                    default:
                        break;
                }
            }

            /// <summary>
            /// Mixes the category, ResId, DigitPos and OffsetX hash. AltIndex is left out, so
            /// changing the shown image does not change the hash.
            /// </summary>
            public override int GetHashCode()
            {
                // The category goes into the top byte and ResId from bit 8, keeping them apart
                // from small DigitPos values. For example, category 3, ResId 5 and DigitPos 2 give
                // 0x03000000 ^ 0x500 ^ 2, XORed with OffsetX's hash.
                int cat = (int)mPartsCategory << 24;
                int resid = (int)ResId << 8;
                int digit = DigitPos;
                int ooff = OffsetX.GetHashCode();
                return cat ^ resid ^ digit ^ ooff;
            }
        }
        #endregion
    }
}
