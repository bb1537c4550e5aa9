/*
 * Draws a watch face of rotating hands and swappable LCD digit images as stacked Xamarin.Forms
 * image views. Static part descriptors fix each image's resource, size, offset and opacity, and
 * per-instance tables keyed by WatchMode choose which descriptors each screen mode uses. The
 * constructor fills the resource-name table, adds mode-specific entries with InitWatchParts, then
 * builds one set of views per sub-mode of the top-level mode it was given, recording them in
 * lookup maps: hand sets for rotation, view lists for showing and hiding, twelve-slot digit
 * arrays, and DST markers for image swaps. Later calls rotate hands or swap digit images in the
 * displayed sub-mode, while the Change* methods switch which sub-mode's views show and
 * FadeDordarioMenuMode cross-fades two menu sub-modes. Part descriptors are static and shared by
 * every instance and sub-mode, so their AltIndex caches the last image written to any view built
 * from them and is reset to -1 whenever a different view must be redrawn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Each instance is built for one top-level WatchMode, kept in mCurrentWatchMode and not
    /// changed afterwards. mCurrentWatchDisplayMode tracks the sub-mode now on screen, and Update,
    /// AdjustHand and AdjustWeek draw into it. The Change* methods act only when mCurrentWatchMode
    /// matches their family, so an instance built for one family ignores switches meant for
    /// another.
    /// </summary>
    internal class WatchViewQXTF6 : WatchView
    {
        #region Propaties

        /// <summary>
        /// The body size equals the 290 by 504 given to both body background parts, so the
        /// background image spans the whole body.
        /// </summary>
        internal override double BODY_WIDTH => 290;
        internal override double BODY_HEIGHT => 504;

        /// <summary>
        /// Returns the shared static list, which includes HandType.Border alongside the three time
        /// hands; the flash list below leaves Border out.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        /// <summary>
        /// Same as HandTypes minus Border, so the flash hand list covers only the second, minute
        /// and 12-hour hands.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// 171 matches the square size WPartsQXTF6 gives FaceBaseLayer parts, the dial face.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 171;
        }
        #endregion

        #region Transition Data

        /// <summary>
        /// Views of the mode being faded out, keyed by View.GetHashCode(). FadeWatchMode rebuilds
        /// it whenever the from/to pair changes, and ChangeDordarioMenuMode clears it and sets it
        /// to null. The fade leaves alone any view whose key is also in mImageTo.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Views of the mode being faded in, keyed the same way. FadeWatchMode changes no opacity
        /// while either dictionary is null, which only happens when the pair was never built.
        /// </summary>
        private Dictionary<int, View> mImageTo;
        /// <summary>
        /// Per sub-mode list of part/view pairs whose IsVisible is switched on for that sub-mode
        /// and off for every other one. Each InitWatch_for* method creates it before any
        /// CreatePartsAndSetModChgLst call, and AppendModeChangeImageList fills it; the
        /// constructor's default branch never creates it.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// Per sub-mode twelve-slot array indexed by a part's DigitPos: 0 AM/PM, 1-2 hour, 3-4
        /// minute, 5-6 second, 7-8 month, 9-10 day, 11 weekday. Slots a sub-mode does not use stay
        /// null, and every writer skips null slots.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// At most one DST marker per sub-mode; a second DST part in the same sub-mode makes
        /// Dictionary.Add throw.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;
        #endregion

        #region Parts Data

        //-----------------------------------------------------
        // Parts List
        //-----------------------------------------------------

        private static readonly List<HandType> mHandTypes = new List<HandType>()
        {
            HandType.Second,
            HandType.Minute,
            HandType.Hour12Deg,
            HandType.Border,
        };

        private static readonly List<HandType> mFlashHandTypes = new List<HandType>()
        {
            HandType.Second,
            HandType.Minute,
            HandType.Hour12Deg,
        };

        // for Change Hand Mode
        private static readonly List<HandType> mHandTypes4Copy = new List<HandType>()
        {
            HandType.Second,
            HandType.Minute,
            HandType.Hour12Deg,
        };

        //-----------------------------------------------------
        // Parts Info
        //-----------------------------------------------------
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles = new Dictionary<WatchConstants.BatteryLevel, double>()
        {
            { WatchConstants.BatteryLevel.Level0,  306 },
            { WatchConstants.BatteryLevel.Level1,  306 },
            { WatchConstants.BatteryLevel.Level2,  288 },
            { WatchConstants.BatteryLevel.Level3,  270 },
            { WatchConstants.BatteryLevel.Level4,  270 },
            { WatchConstants.BatteryLevel.Level5,  252 },
            { WatchConstants.BatteryLevel.Level6,  234 },
            { WatchConstants.BatteryLevel.Level7,  234 },
        };


        //位置によって透過度を変える設定
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect,  1   },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1   },
            { WatchMode.DordarioMenu_WorldTimeTop,         1   },
            { WatchMode.DordarioMenu_Utility,              1   },
        };

        /// <summary>
        /// Alternate images for the DST marker. ChangeAlternativeImage(PartAndView, bool) picks
        /// index 0 for false and 1 for true, so L31_w_lcd_dst is chosen only when the city reports
        /// DST.
        /// </summary>
        private static readonly PartsId[] DSTParts = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst,
        };

        /// <summary>
        /// Red counterpart used only by the WorldTimeTop marker, which AdjustWorldCity drives
        /// separately from the home-city markers.
        /// </summary>
        private static readonly PartsId[] DSTParts_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst_red,
        };

        /// <summary>
        /// Indexed by "AP".IndexOf of the first character of the formatted world time: 'A' gives 0
        /// (L0_w_blank) and 'P' gives 1. In 24-hour display ChangeDigitArrayImage forces 0.
        /// </summary>
        private static readonly PartsId[] Time_AMPM_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_p_red,
        };

        /// <summary>
        /// The Sunday-to-Saturday order matches CultureInfo.InvariantCulture AbbreviatedDayNames,
        /// so Array.IndexOf on the formatted weekday indexes this array directly. AdjustWeek's
        /// modulo-7 value maps 0 to Sunday the same way.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[]
        {
            PartsId.L31_w_sunday,
            PartsId.L31_w_monday,
            PartsId.L31_w_tuesday,
            PartsId.L31_w_wednesday,
            PartsId.L31_w_thursday,
            PartsId.L31_w_friday,
            PartsId.L31_w_saturday,
        };

        /// <summary>
        /// Used for tens digits: a digit value indexes the array directly, and 0 selects L0_w_blank
        /// instead of a zero image. Month 3 therefore takes index 0 here and gets no leading-zero
        /// image.
        /// </summary>
        private static readonly PartsId[] Digits_Date_0Suppress = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_left_01,
            PartsId.L31_w_num_left_02,
            PartsId.L31_w_num_left_03,
            PartsId.L31_w_num_left_04,
            PartsId.L31_w_num_left_05,
            PartsId.L31_w_num_left_06,
            PartsId.L31_w_num_left_07,
            PartsId.L31_w_num_left_08,
            PartsId.L31_w_num_left_09,
        };

        /// <summary>
        /// Ones-digit table where 0 selects the zero image; the array index equals the digit value.
        /// </summary>
        private static readonly PartsId[] Digits_Date = new PartsId[]
        {
            PartsId.L31_w_num_left_00,
            PartsId.L31_w_num_left_01,
            PartsId.L31_w_num_left_02,
            PartsId.L31_w_num_left_03,
            PartsId.L31_w_num_left_04,
            PartsId.L31_w_num_left_05,
            PartsId.L31_w_num_left_06,
            PartsId.L31_w_num_left_07,
            PartsId.L31_w_num_left_08,
            PartsId.L31_w_num_left_09,
        };

        /// <summary>
        /// Red tens-of-hour table with L0_w_blank at index 0. A 3 o'clock hour writes indexes 0 and
        /// 3, so only the 3 gets a digit image.
        /// </summary>
        private static readonly PartsId[] Digits_Time_0Suppress_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_left_01_red,
            PartsId.L31_w_num_left_02_red,
            PartsId.L31_w_num_left_03_red,
            PartsId.L31_w_num_left_04_red,
            PartsId.L31_w_num_left_05_red,
            PartsId.L31_w_num_left_06_red,
            PartsId.L31_w_num_left_07_red,
            PartsId.L31_w_num_left_08_red,
            PartsId.L31_w_num_left_09_red,
        };

        /// <summary>
        /// Full red digit table for the hour ones place and for all minute and second digits, so
        /// minute 05 keeps its zero.
        /// </summary>
        private static readonly PartsId[] Digits_Time_Red = new PartsId[]
        {
            PartsId.L31_w_num_left_00_red,
            PartsId.L31_w_num_left_01_red,
            PartsId.L31_w_num_left_02_red,
            PartsId.L31_w_num_left_03_red,
            PartsId.L31_w_num_left_04_red,
            PartsId.L31_w_num_left_05_red,
            PartsId.L31_w_num_left_06_red,
            PartsId.L31_w_num_left_07_red,
            PartsId.L31_w_num_left_08_red,
            PartsId.L31_w_num_left_09_red,
        };

        /// <summary>
        /// Object initializer values are assigned after the WPartsQXTF6 constructor runs, so these
        /// 290 by 504 dimensions replace the 172 square that the Outer category sets.
        /// </summary>
        private static readonly wParts mParts_Body_Bg = new WPartsQXTF6(PartsCate.Outer)
        {
            ResId       = PartsId.L1_w_bg,

            Width       = 290,
            Height      = 504,
        };

        /// <summary>
        /// Body background for guide screens; the constructor uses it for GuideCategory and for the
        /// default branch instead of L1_w_bg.
        /// </summary>
        private static readonly wParts mParts_Body_Guide = new WPartsQXTF6(PartsCate.Outer)
        {
            ResId       = PartsId.L1_w_guide_base,

            Width       = 290,
            Height      = 504,
        };
        /// <summary>
        /// Full-opacity dial face stored as the Default entry of mFace_MojibanLayer; AdjustHand
        /// uses the half-opacity copy below instead.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece = new WPartsQXTF6(PartsCate.FaceBaseLayer)
        {
            ResId       = PartsId.L2_w_base,
        };

        /// <summary>
        /// Same image as the dial face with Opacity 0.5; InitWatchParts registers it for the
        /// AdjustHand mode only.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXTF6(PartsCate.FaceBaseLayer)
        {
            ResId       = PartsId.L2_w_base,

            Opacity     = 0.5,
        };

        /// <summary>
        /// Function window background. It is the Default of mFace_FuncBaseLayer and also appears
        /// inside the AdjustHand and BtOnGuidance function-base lists.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase = new WPartsQXTF6(PartsCate.FunctionWindow)
        {
            ResId       = PartsId.L8_w_base_mode,
        };

        /// <summary>
        /// Half-opacity function window used for the AdjustHand Select, Execute_Hand1_2 and
        /// Execute_Hand3 sub-modes.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase_Half = new WPartsQXTF6(PartsCate.FunctionWindow)
        {
            ResId       = PartsId.L8_w_base_mode,

            Opacity     = 0.5,
        };

        /// <summary>
        /// Default function hand. The FunctionHand category gives it the 76 square at OffsetY 39.5
        /// and makes IsFlashHands true. Views built from mHand_Function parts are what the hand
        /// maps store under HandType.Border.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L9_w_hand_mode,
        };

        /// <summary>
        /// White function hand for the GuideTop and WorldTimeTop menu sub-modes, for BtOnGuidance,
        /// and for AdjustHand Select and Execute_Hand4.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L9_w_hand_mode_white,
        };

        /// <summary>
        /// Half-opacity function hand for AdjustHand Execute_Hand1_2 and Execute_Hand3.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_Half = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L9_w_hand_mode,

            Opacity     = 0.5,
        };

        /// <summary>
        /// Non-white hand base, used only in the Utility function-base list; the other lists use
        /// the white variant.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_Base = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L9_w_hand_mode_base,

        };
        private static readonly wParts mParts_Hand_FuncHand_Base_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L9_w_hand_mode_base_white,
        };

        private static readonly wParts mParts_Base_FuncHand_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L8_w_base_mode_white,
        };

        /// <summary>
        /// The function-base icons are declared with the FunctionHand category. They therefore take
        /// its 76 square at OffsetY 39.5, and IsFlashHands is true for them as well. They are never
        /// put in a hand map, so nothing rotates them.
        /// </summary>
        private static readonly wParts mParts_Base_WT = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_wt,
        };

        private static readonly wParts mParts_Base_WT_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_wt_white,
        };

        private static readonly wParts mParts_Base_ST = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_st,
        };

        private static readonly wParts mParts_Base_ST_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_st_white,
        };

        private static readonly wParts mParts_Base_TR = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_tr,
        };

        private static readonly wParts mParts_Base_TR_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_tr_white,
        };

        private static readonly wParts mParts_Base_AL = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_al,
        };

        private static readonly wParts mParts_Base_AL_White = new WPartsQXTF6(PartsCate.FunctionHand)
        {
            ResId       = PartsId.L12_w_base_al_white,
        };

        /// <summary>
        /// The Connect category gives this part its own 40 by 84 box at offset (-52, -15). It is
        /// the last entry of every mode-specific function-base list that InitWatchParts builds.
        /// </summary>
        private static readonly wParts mParts_Base_Connect = new WPartsQXTF6(PartsCate.Connect)
        {
            ResId       = PartsId.L12_w_base_connect,
        };

        /// <summary>
        /// LCD background, 105 by 30 and bottom-anchored through the LCDWindow category; it is the
        /// Default entry of mFace_LCD_Base.
        /// </summary>
        private static readonly wParts mParts_Face_LCD = new WPartsQXTF6(PartsCate.LCDWindow)
        {
            ResId       = PartsId.L30_w_lcd_base,
        };

        /// <summary>
        /// Red LCD background registered only for DordarioMenu_WorldTimeTop.
        /// </summary>
        private static readonly wParts mParts_Face_LCD_Red = new WPartsQXTF6(PartsCate.LCDWindow)
        {
            ResId       = PartsId.L30_w_lcd_base_red,
        };

        /// <summary>
        /// Half-opacity LCD background registered for the AdjustHand mode. That mode creates it
        /// with CreateParts, so a sub-mode switch never hides it.
        /// </summary>
        private static readonly wParts mParts_Face_LCD_Half = new WPartsQXTF6(PartsCate.LCDWindow)
        {
            ResId       = PartsId.L30_w_lcd_base,

            Opacity     = 0.5,
        };

        /// <summary>
        /// DST marker for the home-time LCD. Its ResId is the image for AltIndex -1, and AltImages
        /// holds the false/true images. IsDSTPart sends it to mDSTImageMap instead of the digit
        /// arrays.
        /// </summary>
        private static readonly wParts mParts_Face_DST = new WPartsQXTF6(PartsCate.TimeDST)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = DSTParts,
        };

        /// <summary>
        /// Red marker placed in the WorldTimeTop digit list, so the WorldTimeTop entry of
        /// mDSTImageMap is this part.
        /// </summary>
        private static readonly wParts mParts_Face_DST_Red = new WPartsQXTF6(PartsCate.TimeDST)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = DSTParts_Red,
        };

        /// <summary>
        /// Slot 0 of the WorldTimeTop digit array; TimeP is one of the categories IsDigitalDigit
        /// accepts.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP_Red = new WPartsQXTF6(PartsCate.TimeP)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Time_AMPM_Red,

            DigitPos   = 0,
        };

        /// <summary>
        /// Month tens digit, slot 7. The explicit OffsetX replaces the 0 set by the FaceDate
        /// constructor case. The date parts step by 10 from -25 to 10, with the separator between
        /// the month and day pairs.
        /// </summary>
        private static readonly wParts mParts_Face_DateM1 = new WPartsQXTF6(PartsCate.FaceDate)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Date_0Suppress,

            DigitPos    = 7,
            OffsetX     = -25,
        };

        /// <summary>
        /// Month ones digit in slot 8, drawn from the full table so a 0 stays visible.
        /// </summary>
        private static readonly wParts mParts_Face_DateM0 = new WPartsQXTF6(PartsCate.FaceDate)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Date,

            DigitPos    = 8,
            OffsetX     = -15,
        };

        /// <summary>
        /// Date separator. It has no DigitPos, so it is created with the other date parts but never
        /// registered in a digit array and never changes image.
        /// </summary>
        private static readonly wParts mParts_Face_DateDot = new WPartsQXTF6(PartsCate.DateHyphen)
        {
            ResId       = PartsId.L31_w_num_dot,

            OffsetX     = -10,
        };

        /// <summary>
        /// Day tens digit, slot 9; the suppress table gives days 1 to 9 no leading-zero image.
        /// </summary>
        private static readonly wParts mParts_Face_DateD1 = new WPartsQXTF6(PartsCate.FaceDate)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Date_0Suppress,

            DigitPos    = 9,
            OffsetX     = 0,
        };

        /// <summary>
        /// Day ones digit, slot 10.
        /// </summary>
        private static readonly wParts mParts_Face_DateD0 = new WPartsQXTF6(PartsCate.FaceDate)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Date,

            DigitPos    = 10,
            OffsetX     = 10,
        };

        /// <summary>
        /// Weekday image in slot 11, written either by ChangeDigitArrayImage from the formatted
        /// date or by AdjustWeek.
        /// </summary>
        private static readonly wParts mParts_Face_Week = new WPartsQXTF6(PartsCate.FaceWeek)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = WeekDays,

            DigitPos    = 11,
            OffsetX     = 48,
        };

        /// <summary>
        /// Red hour tens digit in slot 1. AdjustHand and ChangeDigitArrayImage both write here, and
        /// index 0 selects L0_w_blank.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1_Red = new WPartsQXTF6(PartsCate.FaceTime)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_0Suppress_Red,

            DigitPos    = 1,
            OffsetX     = -25,
        };

        /// <summary>
        /// Red hour ones digit, slot 2.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH0_Red = new WPartsQXTF6(PartsCate.FaceTime)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_Red,

            DigitPos    = 2,
            OffsetX     = -15,
        };

        /// <summary>
        /// Fixed red colon. With no DigitPos it is never swapped, only shown and hidden with the
        /// other WorldTimeTop views.
        /// </summary>
        private static readonly wParts mParts_Face_TimeColon_Red = new WPartsQXTF6(PartsCate.TimeColon)
        {
            ResId       = PartsId.L31_w_num_colon_red,

            OffsetX     = -15,
        };

        /// <summary>
        /// Minute tens, slot 3.
        /// </summary>
        private static readonly wParts mParts_Face_TimeM1_Red = new WPartsQXTF6(PartsCate.FaceTime)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_Red,

            DigitPos    = 3,
            OffsetX     = 0,
        };

        /// <summary>
        /// Minute ones, slot 4.
        /// </summary>
        private static readonly wParts mParts_Face_TimeM0_Red = new WPartsQXTF6(PartsCate.FaceTime)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_Red,

            DigitPos    = 4,
            OffsetX     = 10,
        };

        /// <summary>
        /// Seconds tens in slot 5. FaceTimeRight gives the two second digits an 11 by 15 box
        /// instead of the 10 by 18 used for hour and minute digits.
        /// </summary>
        private static readonly wParts mParts_Face_TimeS1_Red = new WPartsQXTF6(PartsCate.FaceTimeRight)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_Red,

            DigitPos    = 5,

            OffsetX     = 37,
        };

        /// <summary>
        /// Seconds ones, slot 6. The WorldTimeTop list added in InitWatchParts thus fills only
        /// slots 0 to 6 with time parts.
        /// </summary>
        private static readonly wParts mParts_Face_TimeS0_Red = new WPartsQXTF6(PartsCate.FaceTimeRight)
        {
            ResId       = PartsId.L0_w_blank,
            AltImages   = Digits_Time_Red,

            DigitPos    = 6,

            OffsetX     = 47,
        };

        /// <summary>
        /// Dial markers at full opacity, the Default entry of mFace_TokijiLayer, used by the menu
        /// and BtOnGuidance faces.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXTF6(PartsCate.Face)
        {
            ResId       = PartsId.L17_w_tokiji,
        };

        /// <summary>
        /// White variant for AdjustHand Execute_Hand1_2 and Execute_Hand3.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_White = new WPartsQXTF6(PartsCate.Face)
        {
            ResId       = PartsId.L17_w_tokiji_white,
        };

        /// <summary>
        /// Half-opacity variant for AdjustHand Select and Execute_Hand4.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXTF6(PartsCate.Face)
        {
            ResId       = PartsId.L17_w_tokiji,

            Opacity     = 0.5,
        };

        /// <summary>
        /// Default hour hand. The HomeTimeHands category gives it the same 172 square as the minute
        /// and second hands, so all three time hands share one box.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L18_w_hand_main_h,
        };

        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L18_w_hand_main_h_white,
        };

        /// <summary>
        /// Half-opacity hour hand for AdjustHand Execute_Hand3 and Execute_Hand4.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L18_w_hand_main_h,

            Opacity     = 0.5,
        };

        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L19_w_hand_main_m,
        };

        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L19_w_hand_main_m_white,
        };

        /// <summary>
        /// Half-opacity minute hand, also for Execute_Hand3 and Execute_Hand4.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L19_w_hand_main_m,

            Opacity     = 0.5,
        };

        private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L24_w_hand_main_s,
        };

        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L24_w_hand_main_s_white,
        };

        /// <summary>
        /// Half-opacity second hand, used for Execute_Hand1_2 and Execute_Hand4; Execute_Hand3
        /// keeps the white second hand.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXTF6(PartsCate.HomeTimeHands)
        {
            ResId       = PartsId.L24_w_hand_main_s,

            Opacity     = 0.5,
        };

        /// <summary>
        /// All guide button overlays share the GuideButton 268 square at offset zero;
        /// InitWatchParts combines them into per-category sets.
        /// </summary>
        private static readonly wParts mParts_Body_Button1 = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L28_w_guide_btns1,
        };

        private static readonly wParts mParts_Body_Button2 = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L27_w_guide_btns2,
        };

        private static readonly wParts mParts_Body_Button3 = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L26_w_guide_btns3,
        };

        private static readonly wParts mParts_Body_Button4 = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L25_w_guide_btns4,
        };

        private static readonly wParts mParts_Body_ButtonR = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L25_w_guide_btnsr,
        };

        private static readonly wParts mParts_Body_ButtonButton = new WPartsQXTF6(PartsCate.GuideButton)
        {
            ResId       = PartsId.L25_w_guide_btnsbottom,
        };
        #endregion

        #region Parts Info

        // Face - Moziban
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Face_Timepiece },
        };

        // Face - LCD背景
        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Face_LCD },
        };

        // Face - LCD Digital
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>()
        {
            { WatchMode.Default,    new List<wParts>()
                                    {
                                        mParts_Face_DST,
                                        mParts_Face_DateM1,
                                        mParts_Face_DateM0,
                                        mParts_Face_DateDot,
                                        mParts_Face_DateD1,
                                        mParts_Face_DateD0,
                                        mParts_Face_Week,
                                    }
            },
        };

        // Face - Function Window
        private readonly Dictionary<WatchMode, wParts> mFace_FuncBaseLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Face_FuncBase },
        };

        // Face - 時辰
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Face_Tokiji_Inactive },
        };

        // Hand - Function
        private readonly Dictionary<WatchMode, wParts> mHand_Function = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Hand_FuncHand }
        };

        // Base - Function
        private readonly Dictionary<WatchMode, List<wParts>> mBase_Function = new Dictionary<WatchMode, List<wParts>>()
        {
            { WatchMode.Default,
                                    new List<wParts>()
                                    {
                                        mParts_Base_WT,
                                        mParts_Base_ST,
                                        mParts_Base_TR,
                                        mParts_Base_AL,
                                    }
            },
        };

        // Hand - ホームタイム時
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Hand_HomeTimeHour12 }
        };

        // Hand - ホームタイム分
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Hand_HomeTimeMinute }
        };

        // Hand - ホームタイム秒
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default,    mParts_Hand_HomeTimeSecond }
        };

        // ガイド画面用ボタン画像
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();
        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: resource names first, then the mode tables, then view creation, then the
        /// flash layer, because each step reads what the previous one produced. Passing a sub-mode
        /// value instead of a top-level mode returns right after the resource table is built,
        /// leaving no body, views or lookup maps.
        /// </summary>
        public WatchViewQXTF6(WatchMode aWatchMode)
        {
            // Created before InitWatchModelResources fills it; every later image swap resolves its
            // PartsId through this table.
            mPartsResources = new Dictionary<WatchViewQXTF6.PartsId, string>();

            // パーツリソース名称設定
            InitWatchModelResources();

            //
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu_GuideTop_Preconnect:
                case WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchMode.DordarioMenu_MissionStamp:
                case WatchMode.DordarioMenu_ActivityTop:
                case WatchMode.DordarioMenu_StatusTop:
                case WatchMode.DordarioMenu_WorldTimeTop:
                case WatchMode.DordarioMenu_TimeAndPlace:
                case WatchMode.DordarioMenu_CountdownAlarm:
                case WatchMode.DordarioMenu_Utility:

                case WatchMode.AdjustHand_Select:
                case WatchMode.AdjustHand_Execute_Hand1:
                case WatchMode.AdjustHand_Execute_Hand1_2:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_7:
                case WatchMode.AdjustHand_Execute_Hand2_4:
                case WatchMode.AdjustHand_Execute_Hand3:
                case WatchMode.AdjustHand_Execute_Hand4:
                case WatchMode.AdjustHand_Execute_Hand5:
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                case WatchMode.AdjustHand_Execute_Hand6:
                case WatchMode.AdjustHand_Execute_Hand6_8_10:
                case WatchMode.AdjustHand_Execute_Hand9:

                case WatchMode.GuideCate_WorldTime:
                case WatchMode.GuideCate_StopWatch:
                case WatchMode.GuideCate_Timer:
                case WatchMode.GuideCate_Alarm:
                case WatchMode.GuideCate_DataRecall:
                case WatchMode.GuideCate_WatchMode:
                    // Constructing with any of these sub-mode values stops here.
                    // mCurrentWatchMode, the lookup maps and all views are left unassigned, and
                    // only mPartsResources is filled.
                    return;
                default:
                    break;
            }

            // 取り付くWatchModeの保持
            mCurrentWatchMode = aWatchMode;

            // モード切替手段の生成
            mModeChangeHandSetMap       = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
            // Both maps must exist before the view creation below, because
            // AppendModeChangeDigitList adds to them for every created part.
            mModeChangeDigitArrayMap    = new Dictionary<WatchMode, PartAndView[]>();
            mDSTImageMap                = new Dictionary<WatchMode, PartAndView>();

            // パーツ生成
            InitWatchParts(mCurrentWatchMode);

            // ビューへのパーツ追加
            switch (mCurrentWatchMode)
            {
                // A menu instance builds views for the four menu sub-modes at once and later
                // switches or fades between them; the body uses L1_w_bg at the part's own opacity.
                case WatchMode.DordarioMenu:
                    // 背景
                    mWatchBody = new DordarioImage()
                    {
                        Source  = GetImageSource(mParts_Body_Bg),
                    };

                    mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    // Watch
                    InitWatch_forDordarioMenu();
                    break;
                // AdjustHand dims the body to a fixed 0.5 instead of using the part's opacity, the
                // same value the half-opacity face parts of this mode carry.
                case WatchMode.AdjustHand:
                    // 背景
                    mWatchBody = new DordarioImage()
                    {
                        Source  = GetImageSource(mParts_Body_Bg),
                    };

                    mWatchBody.Opacity = 0.5;

                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    // Watch
                    InitWatch_forAdjustHand();
                    break;
                // GuideCategory uses the guide body and leaves its opacity unset; each category's
                // buttons come from InitWatch_forGuideCategory.
                case WatchMode.GuideCategory:
                    // 背景
                    mWatchBody = new DordarioImage()
                    {
                        Source  = GetImageSource(mParts_Body_Guide),
                    };

                    AddChildrenOrigin(mParts_Body_Guide, mWatchBody);

                    // フォーカスチェンジ対象WatchModeに定義無いパーツがあるためアサーション回避
                    InitWatch_forGuideCategory();
                    break;
                // Bluetooth guidance builds one face like the menu's, but for a single display
                // mode.
                case WatchMode.BtOnGuidance:
                    // 背景
                    mWatchBody = new DordarioImage()
                    {
                        Source  = GetImageSource(mParts_Body_Bg),
                    };

                    mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    // Watch
                    InitWatch_forBlutoothOn();
                    break;
                // Remaining modes, such as GuideDetail_TimeRecept, get only the guide body and
                // whatever button set InitWatchParts registered for that mode.
                default:
                    // 背景
                    mWatchBody = new DordarioImage()
                    {
                        Source  = GetImageSource(mParts_Body_Guide),
                    };

                    AddChildrenOrigin(mParts_Body_Guide, mWatchBody);

                    // Watch
                    InitWatch(mCurrentWatchMode);
                    break;
            }

            // Flash用レイヤーの追加
            AddChildrenRelativeWatchBodyForFlashLayer();
        }
        #endregion

        #region Public
        /// <summary>
        ///     Update Home Time.
        /// </summary>
        /// <param name="aHomeTime"> Hone Time</param>
        /// <param name="aWorldTime"> World Time</param>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            // Both times are kept so Prepare4Transition can redraw the digits of another sub-mode
            // without waiting for the next Update.
            mHomeCityDateTime   = aHomeTime;
            mWorldCityDateTime  = aWorldTime;
            // Hands and digits are written only for mCurrentWatchDisplayMode. Views of other
            // sub-modes keep their old values until Prepare4Transition or the fade's hand copy
            // touches them.
            AdJustHandsHomeTime(mCurrentWatchDisplayMode, aHomeTime);
            // The home time feeds the date and weekday slots and the world time the WorldTimeTop
            // clock; the display mode decides which is used.
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        /// <summary>
        /// Digital hour, minute and second hand types are sent to LCD digit images of the current
        /// display mode; every other hand type rotates the matching image in that mode's hand map.
        /// </summary>
        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch(aHandType)
            {
                case HandType.Hour24Deg:
                    {
                        int aValInt     = (int)aValue;
                        // AM/PM slot value: 0 below 12 and for 24, otherwise 1. For example, 15
                        // gives 1 and 24 gives 0.
                        int aAmPmValue  = ((aValInt < 12) || aValInt == 24) ? 0 : 1;
                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, aAmPmValue);
                        // Folds a 0-24 value to 12-hour form while keeping 0: 13 becomes ((12 %
                        // 12) + 1) = 1, 12 stays 12, and 24 becomes 12. The Hour slot then formats
                        // it as two digits, so 3 writes indexes 0 and 3.
                        aValInt = (aValInt == 0) ? aValInt : (((aValInt - 1) % 12) + 1);
                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, aValInt);
                    }
                    break;
                case HandType.Hour48Deg:
                    // Shows hours modulo 24 without touching the AM/PM slot, so 30 displays as 6.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, (int)aValue % 24);
                    break;
                case HandType.DigitalMinute:
                    // The minute value wraps at 60 before being split into two digits, so 75 shows
                    // 15.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, (int)aValue % 60);
                    break;
                case HandType.DigitalSecond:
                    // Seconds wrap the same way.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, (int)aValue % 60);
                    break;
                default:
                    // When GetHandMap returns null, no hand is rotated.
                    Dictionary<HandType, DordarioImage> aMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (aMap != null)
                    {
                        ChangeImageAngle(aMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adjust Watch City by Mdl-developer
        /// </summary>
        /// <param name="aCity">選択都市</param>
        internal override void AdjustWorldCity(City aCity)
        {
            // A null city leaves every DST marker unchanged.
            if (aCity == null)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF6.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            PartAndView aPart;
            // Only the WorldTimeTop marker follows the world city, and AdjustHomeCity handles the
            // rest. An instance whose map has no WorldTimeTop entry changes nothing.
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out aPart))
            {
                ChangeAlternativeImage(aPart, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// Adjust Watch City by Mdl-developer
        /// </summary>
        /// <param name="aCity">選択都市</param>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF6.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            bool aValue = aCity.CityTimeInfo.Dst;

            // Every DST marker except the WorldTimeTop one follows the home city, covering the
            // other menu sub-modes and BtOnGuidance in one pass.
            foreach (KeyValuePair<WatchMode, PartAndView> lKvp in mDSTImageMap)
            {
                if (lKvp.Key != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    ChangeAlternativeImage(lKvp.Value, aValue);
                }
            }
        }

        /// <summary>
        /// Adjust Battery Level by Mdl-developer
        /// </summary>
        /// <param name="aBatteryLevel">バッテリー状態</param>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            // バッテリー状態色　土星針動作
            foreach (WatchMode lMode in mModeChangeHandSetMap.Keys)
            {
                // WorldTime Disactive
                if (lMode != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    // The battery angle is applied to every registered hand set, not only the
                    // visible one, so a later sub-mode switch shows the current level without
                    // another call. Skipping WorldTimeTop keeps its function hand at the 54-degree
                    // start set in InitWatch_forDordarioMenu.
                    Dictionary<HandType, DordarioImage> aMap = GetHandMap(lMode);
                    if (aMap != null)
                    {
                        // The Border key holds the function hand. Its angle comes from
                        // mBatteryAngles: Level2 gives 288, Level5 gives 252, and a level missing
                        // from the table gives 0.
                        ChangeImageAngle(aMap, HandType.Border, mBatteryAngles.GetValueOrDefault(aBatteryLevel));
                    }
                }
            }
        }

        internal override void AdjustWeek(double aValue)
        {
            // Rounds to the nearest whole day before wrapping: 2.6 becomes 3 (Wednesday) and 6.6
            // becomes 7 % 7 = 0 (Sunday). The Week case of ChangeDigitalPartImage then writes that
            // index into slot 11.
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, ((int)(aValue + 0.5) % 7));
        }

        /// <summary>
        ///     Prepare to Transition Change
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            // Digital Time to non-index
            InitDigitArrayIndex(aWatchMode);

            // Update Digital Time
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Change Casio Menu Mode
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // Only an instance built for DordarioMenu has menu sub-mode views to switch.
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF6.ChangeCasioMenuMode({0})", aWatchMode);

            // This sub-mode becomes the target of later Update, AdjustHand and AdjustWeek calls.
            mCurrentWatchDisplayMode = aWatchMode;
            // Shows this sub-mode's registered views at opacity 1 and hides all others, finishing
            // any fade that only changed opacities.
            ChangePartsVisibleProperty(aWatchMode);

            // Transition Temporary Variables Refresh
            mWatchModeFrom  = WatchMode.Default;
            // Resetting the pair to Default forces the next FadeWatchMode call to rebuild both
            // view sets from the new starting mode.
            mWatchModeTo    = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom      = null;
            mImageTo?.Clear();
            mImageTo        = null;

            // Digital Time to non-index
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Transition Fading
        /// </summary>
        /// <param name="aWatchMode">hWatch Mode</param>
        /// <param name="aProgress">遷移進捗状態</param>
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            // Hour, minute and second rotations are copied into the target mode before fading, so
            // its hands match the current ones; the function hand keeps its own angle.
            CopyHandsRotationWOFunction(mCurrentWatchDisplayMode, aWatchMode);
            // The source is the current display mode. mCurrentWatchDisplayMode is not changed
            // here; only ChangeDordarioMenuMode changes it.
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        ///     Change Adjust Hand Mode
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // Ignored unless this instance was built for AdjustHand.
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF6.ChangeAdjustHandMode({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            // 調整時、バッテリ針を時刻と同一に更新
            // 時刻の更新時だけでは、調整時にバッテリ針が位置が補正されない
            Dictionary<HandType, DordarioImage> aMap    = GetHandMap(mCurrentWatchDisplayMode);
            // Built with HWType.HomeTime and handed to AdjustHandAnglesHomeTime together with the
            // new sub-mode's hand map, so that sub-mode's hands are set as soon as the mode
            // changes.
            HandAngles batteryHand = new HandAngles(HandAngles.HWType.HomeTime);
            AdjustHandAnglesHomeTime(aMap, batteryHand);

            // ハンドモード　時計針動作
            switch (mCurrentWatchDisplayMode)
            {
                // Execute_Hand4 keeps the function hand where it was. Every other sub-mode sets it
                // to 288, the same angle mBatteryAngles gives Level2.
                case WatchMode.AdjustHand_Execute_Hand4:
                    // 2時調整　ファンクションモード透過度50％
                    break;
                default:
                    // 12時時刻　地獄針動作
                    ChangeImageAngle(aMap, HandType.Border, 288);

                    Log.Debug("", "WatchViewQXTF6.ChangeAdjustHandMode() : Function1={0}", 288d);
                    break;
            }

            // Switches visibility but leaves view opacities untouched, unlike
            // ChangePartsVisibleProperty, which would reset the shown views to 1.0.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

            // Digital Time to non-index
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Guide Categoty Mode
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Only a GuideCategory instance has per-category button sets to switch.
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF6.ChangeGuideCategory({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;
            // Shows the chosen category's button set and hides the others. A category without a
            // set, such as GuideCate_DataRecall, hides every button.
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }
        #endregion

        #region Private

        /// <summary>
        /// Init Watch Model to WatchView by Mdl-developer
        /// Result In > mWatchBody
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // Current Watch Mode
            mCurrentWatchDisplayMode = aWatchMode;

            // Buttons 
            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        /// <summary>
        /// Builds the views of all four menu sub-modes in one pass. Layers made with CreateParts
        /// under DordarioMenu stay visible across sub-mode switches. Layers made with the
        /// SetModChgLst variants are registered per sub-mode, so ChangePartsVisibleProperty and
        /// FadeWatchMode can show, hide and fade them.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // モード切替時の表示状態切替手段生成
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            // Moziban Layer
            CreateParts(WatchMode.DordarioMenu, mFace_MojibanLayer);

            // LCD Layer - Base
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base);
            // Each call makes a separate view. WorldTimeTop receives the red LCD base from its own
            // table entry, while the other three use the Default base.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base);

            // LCD Layer - Digital
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            // As a side effect, these calls register digit slots in mModeChangeDigitArrayMap and
            // DST markers in mDSTImageMap for each sub-mode.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);

            // Function Window Base
            CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);

            // 時辰
            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);

            // Function Base
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBase_Function);
            // Utility gets the list with the non-white hand base, and the two GuideTop modes share
            // one list object.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBase_Function);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBase_Function);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBase_Function);

            // Function Hand
            DordarioImage aHandFunctionGM = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_Function);
            // InitWatchParts adds no Utility key to mHand_Function, so the Default entry is the
            // only one available for Utility.
            DordarioImage aHandFunctionGP = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_Function);
            DordarioImage aHandFunctionWT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_Function);
            DordarioImage aHandFunctionUT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_Function);

            // Time Hour(Hour12)
            DordarioImage aHomeTimeHour12GM = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            // Each sub-mode gets its own hour, minute and second hand views, so their rotations
            // stay independent until CopyHandsRotationWOFunction copies them.
            DordarioImage aHomeTimeHour12GP = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage aHomeTimeHour12WT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage aHomeTimeHour12UT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            // Time Minute
            DordarioImage aHomeTimeMinuteGM = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteGP = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteWT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteUT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);

            // Time Second
            DordarioImage aHomeTimeSecondGM = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondGP = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondWT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondUT = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // モード切替手段の生成
            Dictionary<HandType, DordarioImage> aMap4GuideMenu = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionGM },
                { HandType.Hour12Deg,   aHomeTimeHour12GM },
                { HandType.Minute,      aHomeTimeMinuteGM },
                { HandType.Second,      aHomeTimeSecondGM },
            };
            // HandType.Border maps to the function hand, which AdjustBatteryLevel and
            // ChangeAdjustHandMode rotate; AdJustHandsHomeTime sets the other three keys from the
            // time.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, aMap4GuideMenu);

            Dictionary<HandType, DordarioImage> aMap4GuidePostconnectMenu = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionGP },
                { HandType.Hour12Deg,   aHomeTimeHour12GP },
                { HandType.Minute,      aHomeTimeMinuteGP },
                { HandType.Second,      aHomeTimeSecondGP },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, aMap4GuidePostconnectMenu);

            Dictionary<HandType, DordarioImage> aMap4WorldTime = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionWT },
                { HandType.Hour12Deg,   aHomeTimeHour12WT },
                { HandType.Minute,      aHomeTimeMinuteWT },
                { HandType.Second,      aHomeTimeSecondWT },
            };
            // After this registration, the WorldTimeTop function hand is preset to 54 degrees.
            // AdjustBatteryLevel skips this mode, so the preset survives battery updates.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, aMap4WorldTime);

            // コンテンツ切替時に用いる土星針の初期位置（移動で廻転する土星数が逆転することがある）
            aHandFunctionWT.Rotation = 54;

            Dictionary<HandType, DordarioImage> aMap4Utility = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionUT },
                { HandType.Hour12Deg,   aHomeTimeHour12UT },
                { HandType.Minute,      aHomeTimeMinuteUT },
                { HandType.Second,      aHomeTimeSecondUT },
            };
            // The closing ChangeAlternativeImage sets every DST marker to its false image,
            // L0_w_blank, until a city call arrives. It then resets AltIndex to -1, so the next
            // city call always writes.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, aMap4Utility);

            // Alternative image change
            ChangeAlternativeImage(mDSTImageMap, false);
        }

        /// <summary>
        /// Builds the hand-adjust face: the dial and LCD base are shared by all sub-modes, while
        /// the function window, markers, bases and hands are built per sub-mode so each can use its
        /// own half or white variants. Only Select, Execute_Hand1_2, Execute_Hand3 and
        /// Execute_Hand4 get views and hand sets.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // モード切替時の表示状態切替手段生成
            mModeChangeListMap  = new Dictionary<WatchMode, List<PartAndView>>();

            // Layers commn to FaceMode
            CreateParts(WatchMode.AdjustHand, mFace_MojibanLayer);
            // CreateParts registers no visibility entry, so these two layers stay shown for every
            // sub-mode.
            CreateParts(WatchMode.AdjustHand, mFace_LCD_Base);

            // Function Window Base
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            // Execute_Hand1_2 and Execute_Hand3 take the half-opacity window from InitWatchParts.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_FuncBaseLayer);
            // InitWatchParts adds no mode-specific function window for Execute_Hand4, unlike the
            // other three sub-modes.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);

            // 時辰
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);

            // Function Base
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Select, mBase_Function);
            // Only Select and Execute_Hand4 get function-base icons; the other two sub-modes show
            // none.
            CreatePartsFromListAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mBase_Function);

            // Function Hand
            DordarioImage aHandFunctionAS = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function);
            DordarioImage aHandFunctionE1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_Function);
            DordarioImage aHandFunctionE3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_Function);
            DordarioImage aHandFunctionE4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function);

            // Time Hour(Hour12)
            DordarioImage aHomeTimeHour12AS = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage aHomeTimeHour12E1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeHour12);
            DordarioImage aHomeTimeHour12E3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12);
            DordarioImage aHomeTimeHour12E4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);

            // Time Minute
            DordarioImage aHomeTimeMinuteAS = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteE1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteE3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute);
            DordarioImage aHomeTimeMinuteE4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);

            // Time Second
            DordarioImage aHomeTimeSecondAS = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondE1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondE3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond);
            DordarioImage aHomeTimeSecondE4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);

            // モード切替手段の生成
            Dictionary<HandType, DordarioImage> aMap4Select = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionAS },
                { HandType.Hour12Deg,   aHomeTimeHour12AS },
                { HandType.Minute,      aHomeTimeMinuteAS },
                { HandType.Second,      aHomeTimeSecondAS },
            };
            // These four maps are the only hand sets an AdjustHand instance has, so
            // AdjustBatteryLevel visits exactly these keys.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, aMap4Select);

            Dictionary<HandType, DordarioImage> aMap4Execute1 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionE1 },
                { HandType.Hour12Deg,   aHomeTimeHour12E1 },
                { HandType.Minute,      aHomeTimeMinuteE1 },
                { HandType.Second,      aHomeTimeSecondE1 },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2, aMap4Execute1);

            Dictionary<HandType, DordarioImage> aMap4Execute3 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionE3 },
                { HandType.Hour12Deg,   aHomeTimeHour12E3 },
                { HandType.Minute,      aHomeTimeMinuteE3 },
                { HandType.Second,      aHomeTimeSecondE3 },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand3, aMap4Execute3);

            Dictionary<HandType, DordarioImage> aMap4Execute4 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionE4 },
                { HandType.Hour12Deg,   aHomeTimeHour12E4 },
                { HandType.Minute,      aHomeTimeMinuteE4 },
                { HandType.Second,      aHomeTimeSecondE4 },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, aMap4Execute4);
        }

        /// <summary>
        /// Registers each category's button set under its own key so ChangeGuideCategory can show
        /// one set at a time. A button part that appears in several sets gets a separate view in
        /// each.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            // モード切替時の表示状態切替手段生成
            mModeChangeListMap  = new Dictionary<WatchMode, List<PartAndView>>();

            // Body(Buttons)対応
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
        }
        /// <summary>
        /// Builds a single face that never switches. Most layers use CreateParts, and only the
        /// function-base icons go into mModeChangeListMap, under BtOnGuidance.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            // モード切替時の表示状態切替手段生成
            mModeChangeListMap  = new Dictionary<WatchMode, List<PartAndView>>();
            // Set here rather than through InitWatch because the constructor's BtOnGuidance branch
            // never calls InitWatch, and Update draws into this mode.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            // Moziban Layer
            CreateParts(WatchMode.BtOnGuidance, mFace_MojibanLayer);

            // LCD Layer - Base
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base);

            // LCD Layer - Digital
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);

            // Function Window Base
            CreateParts(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);

            // 時辰
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);

            // Function Base
            CreatePartsFromListAndSetModChgLst(WatchMode.BtOnGuidance, mBase_Function);

            // Function Hand
            DordarioImage aHandFunctionG = CreateParts(WatchMode.BtOnGuidance, mHand_Function);

            // Time Hour(Hour12)
            DordarioImage aHomeTimeHour12G = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);

            // Time Minute
            DordarioImage aHomeTimeMinuteG = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);

            // Time Second
            DordarioImage aHomeTimeSecondG = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            // モード切替手段の生成
            Dictionary<HandType, DordarioImage> aMap4GuideMenu = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.Border,      aHandFunctionG },
                { HandType.Hour12Deg,   aHomeTimeHour12G },
                { HandType.Minute,      aHomeTimeMinuteG },
                { HandType.Second,      aHomeTimeSecondG },
            };
            // Slots are reset to -1 so the first Update writes every digit. Without this, the
            // shared date parts might already cache the same index from another instance and skip
            // the write.
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, aMap4GuideMenu);

            // Digital Time to non-index
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        /// <summary>
        /// Update Time by Mdl-developer
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        /// <param name="aDateTime">都市時刻</param>
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            // Rotates only the hour, minute and second hands; the Border entry is left to the
            // battery and adjust code.
            Dictionary<HandType, DordarioImage> aMap    = GetHandMap(aWatchMode);
            if (aMap != null)
            { 
                // HandAngles turns the time into the three angles used below.
                HandAngles aHandAnglesHomeTime = new HandAngles(aDateTime);

                ChangeImageAngle(aMap, HandType.Hour12Deg, aHandAnglesHomeTime.Hour12Angle);
                ChangeImageAngle(aMap, HandType.Minute, aHandAnglesHomeTime.MinuteAngle);
                ChangeImageAngle(aMap, HandType.Second, aHandAnglesHomeTime.SecondAngle);
            }
        }

        /// <summary>
        /// Fade views between two display modes
        /// </summary>
        /// <param name="aDisplayModeFrom">遷移元 Watch Mode</param>
        /// <param name="aDisplayModeTo">遷移先 Watch Mode</param>
        /// <param name="aProgress">遷移進捗状態</param>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // View sets are rebuilt only when the from/to pair changes, so repeated calls during
            // one fade just update opacities.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                // 遷移元ビューの収集
                mWatchModeFrom  = aDisplayModeFrom;
                // Recreated rather than cleared, so a set from an earlier pair is dropped.
                mImageFrom      = new Dictionary<int, View>();
                List<PartAndView> aFromList;
                // With Default as the source nothing fades out, and every target view fades in
                // from 0.
                if (aDisplayModeFrom != WatchMode.Default && mModeChangeListMap.TryGetValue(aDisplayModeFrom, out aFromList))
                {
                    foreach (PartAndView aPartAndView in aFromList)
                    {
                        // Keyed by the view's hash so that membership in both sets can be tested.
                        mImageFrom.Add(aPartAndView.View.GetHashCode(), aPartAndView.View);
                    }
                }

                // 遷移先ビューの収集
                mWatchModeTo    = aDisplayModeTo;
                mImageTo        = new Dictionary<int, View>();
                List<PartAndView> aToList;
                // A target mode with no registered list fades nothing in.
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out aToList))
                {
                    foreach (PartAndView aPartAndView in aToList)
                    {
                        int aKey = aPartAndView.View.GetHashCode();
                        mImageTo.Add(aKey, aPartAndView.View);
                        // Views only in the target are made visible here, once per pair, so they
                        // can fade in; views shared with the source are already showing.
                        if (!mImageFrom.ContainsKey(aKey))
                        {
                            aPartAndView.View.IsVisible = true;
                        }
                    }
                }
            }

            if (mImageFrom != null && mImageTo != null)
            {
                // 遷移元のみのビューはフェードアウト
                double aMaxOpacityFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                // Views only in the source fade from the source mode's maximum opacity down to 0.
                // They stay IsVisible until ChangeDordarioMenuMode hides them.
                foreach (KeyValuePair<int, View> lKvp in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(lKvp.Key))
                    {
                        // With progress 0.25 and a maximum of 1 this gives 0.75. A source mode not
                        // listed in mMaxOpacities has maximum 0, so its views become fully
                        // transparent at once.
                        lKvp.Value.Opacity = aMaxOpacityFrom * (1.0 - aProgress);
                    }
                }

                // 遷移先のみのビューはフェードイン
                double aMaxOpacityTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (KeyValuePair<int, View> lKvp in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(lKvp.Key))
                    {
                        // Views only in the target rise from 0 toward the target maximum, reaching
                        // 0.25 at progress 0.25 when the maximum is 1.
                        lKvp.Value.Opacity = aMaxOpacityTo * aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Covers every sub-mode registered in mModeChangeListMap: views of aWatchMode become
        /// visible at full opacity and all other registered views are hidden. Views created with
        /// plain CreateParts are never touched.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            // The keys are copied before looping; the loop only changes view properties.
            List<WatchMode> aKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < aKeys.Count; i++)
            {
                WatchMode aChangeGuideTopView = aKeys[i];
                List<PartAndView> aPartAndViewList;
                if (mModeChangeListMap.TryGetValue(aChangeGuideTopView, out aPartAndViewList))
                {
                    foreach (PartAndView aPartAndView in aPartAndViewList)
                    {
                        aPartAndView.View.IsVisible = (aChangeGuideTopView == aWatchMode);
                        if (aChangeGuideTopView == aWatchMode)
                        {
                            // Opacity is reset to 1.0 because a fade may have left these views
                            // partly transparent.
                            aPartAndView.View.Opacity = 1.0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same visibility switch as ChangePartsVisibleProperty, but every opacity is left as it
        /// is; ChangeAdjustHandMode uses this variant.
        /// </summary>
        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            List<WatchMode> aKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < aKeys.Count; i++)
            {
                WatchMode aChangeGuideTopView = aKeys[i];
                List<PartAndView> aPartAndViewList;
                if (mModeChangeListMap.TryGetValue(aChangeGuideTopView, out aPartAndViewList))
                {
                    foreach (PartAndView aPartAndView in aPartAndViewList)
                    {
                        aPartAndView.View.IsVisible = (aChangeGuideTopView == aWatchMode);
                    }
                }
            }
        }

        /// <summary>
        /// Copy Hands Rotation expect of function hand
        /// Copy ModelFrom -> ModelTo
        /// </summary>
        /// <param name="aModeFrom"></param>
        /// <param name="aModeTo"></param>
        private void CopyHandsRotationWOFunction(WatchMode aModeFrom, WatchMode aModeTo)
        {
            // Copying a mode onto itself would change nothing, so the method returns early.
            if (aModeFrom == aModeTo)
            {
                return;
            }

            Dictionary<HandType, DordarioImage> aMapFrom = GetHandMap(aModeFrom);
            Dictionary<HandType, DordarioImage> aMapTo   = GetHandMap(aModeTo);
            // If either mode has no hand set, nothing is copied.
            if (aMapFrom == null || aMapTo == null)
            {
                return;
            }
            // mHandTypes4Copy leaves out HandType.Border, so each mode's function hand keeps its
            // own angle, such as the 54-degree WorldTimeTop preset.
            foreach (HandType lHandType in mHandTypes4Copy)
            {
                DordarioImage aHandFrom = aMapFrom.GetValueOrDefault(lHandType);
                DordarioImage aHandTo   = aMapTo.GetValueOrDefault(lHandType);
                // Skips missing hands and the case where both maps hold the same image object.
                if (aHandFrom != null && aHandTo != null && !aHandFrom.Equals(aHandTo))
                {
                    aHandTo.Rotation = aHandFrom.Rotation;
                }
            }
        }

        /// <summary>
        /// Marks every digit slot of the mode as stale by setting AltIndex to -1 without touching
        /// its image. A part object is static and shared by the views of several sub-modes, so its
        /// AltIndex may record an index written to a different view. Without this reset,
        /// ChangeAlternativeImage would skip this mode's view whenever the new index matches.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                foreach (PartAndView lPart in aParts)
                {
                    if (lPart != null)
                    {
                        lPart.Part.AltIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a twelve-entry index array from formatted times and writes it into the mode's
        /// digit slots. WorldTimeTop fills entries 0-6 from the world time; every other mode fills
        /// entries 7-11 from the home date. Entries left at 0 land on slots that are null for that
        /// mode and are skipped.
        /// </summary>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            string aHomeTimeString, aWorldTimeString;

            // The invariant abbreviations run Sun to Sat, matching the WeekDays order.
            string[] aWeekAbbrs = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            // One entry per digit slot; the array starts with every entry at 0.
            int[] aIndexes = new int[12];

            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop)
            {
                if (Is24HourClock)
                {
                    // In this custom format, t is the first letter of the invariant AM/PM
                    // designator. 15:07:09 gives "P 15 07 09", so characters 2-3, 5-6 and 8-9 are
                    // the hour, minute and second digits.
                    aWorldTimeString = aWorldTim.ToString("t HH mm ss", CultureInfo.InvariantCulture);
                    aIndexes[0]      = 0;             // 24時間の時は「AMPM」の表示は無し(上位桁ゼロサプレス)
                }
                else
                {
                    aWorldTimeString = aWorldTim.ToString("t hh mm ss", CultureInfo.InvariantCulture);
                    // 'A' gives 0 and 'P' gives 1. In 12-hour form, 15:07:09 gives "P 03 07 09"
                    // and indexes 1, 0, 3, 0, 7, 0, 9, with the hour tens 0 selecting L0_w_blank.
                    aIndexes[0]      = "AP".IndexOf(aWorldTimeString[0]);
                }
                // IndexOf on "0123456789" turns a digit character into its value; a non-digit
                // gives -1, which selects the part's ResId image.
                aIndexes[1] = "0123456789".IndexOf(aWorldTimeString[2]);
                aIndexes[2] = "0123456789".IndexOf(aWorldTimeString[3]);
                aIndexes[3] = "0123456789".IndexOf(aWorldTimeString[5]);
                aIndexes[4] = "0123456789".IndexOf(aWorldTimeString[6]);
                aIndexes[5] = "0123456789".IndexOf(aWorldTimeString[8]);
                aIndexes[6] = "0123456789".IndexOf(aWorldTimeString[9]);

            }
            else
            {
                // A home date of 5 March on a Thursday formats as "03 05 Thu": characters 0-1 are
                // the month, 3-4 the day, and the text from 6 the weekday. This gives indexes 0,
                // 3, 0, 5 and 4 for slots 7 to 11.
                aHomeTimeString = aHomeTime.ToString("MM dd ddd", CultureInfo.InvariantCulture);
                aIndexes[7] = "0123456789".IndexOf(aHomeTimeString[0]);
                aIndexes[8] = "0123456789".IndexOf(aHomeTimeString[1]);
                aIndexes[9] = "0123456789".IndexOf(aHomeTimeString[3]);
                aIndexes[10] = "0123456789".IndexOf(aHomeTimeString[4]);
                // Array.IndexOf gives -1 when the abbreviation is not found, which selects the
                // part's ResId image.
                aIndexes[11] = Array.IndexOf(aWeekAbbrs, aHomeTimeString.Substring(6));
            }

            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                // A mode without a digit array, such as any AdjustHand sub-mode, is left
                // unchanged.
                ChangeAlternativeImage(aParts, aIndexes);
            }
        }

        /// <summary>
        /// Writes one two-digit field, or the single AM/PM or weekday slot, of a mode's digit array
        /// from an integer. The value is first formatted as "00", so 7 gives indexes 0 and 7; a
        /// three-digit value such as 123 writes only 1 and 2.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            string aValString    = aValue.ToString("00");
            int[] aIndexes       = new int[2];
            aIndexes[0]          = "0123456789".IndexOf(aValString[0]);
            aIndexes[1]          = "0123456789".IndexOf(aValString[1]);

            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                PartAndView[] chkMaps = new PartAndView[2];
                switch (aPart)
                {
                    case DigitalPart.AmPm:
                        // AM/PM uses the raw value as the image index (0 or 1) and only slot 0;
                        // the second entry is null and is skipped.
                        aIndexes[0] = aValue;
                        aIndexes[1] = 0;
                        chkMaps[0]  = aParts[0];
                        chkMaps[1]  = null;
                        break;
                    case DigitalPart.Hour:
                        // Hour digits sit in slots 1 and 2, and the tens slot uses the table with
                        // L0_w_blank at 0.
                        chkMaps[0]  = aParts[1];
                        chkMaps[1]  = aParts[2];
                        break;
                    case DigitalPart.Minute:
                        chkMaps[0]  = aParts[3];
                        chkMaps[1]  = aParts[4];
                        break;
                    case DigitalPart.Second:
                        chkMaps[0]  = aParts[5];
                        chkMaps[1]  = aParts[6];
                        break;
                    // Month and day use slots 7-8 and 9-10, the same slots ChangeDigitArrayImage
                    // fills from the home date.
                    case DigitalPart.Month:
                        chkMaps[0]  = aParts[7];
                        chkMaps[1]  = aParts[8];
                        break;
                    case DigitalPart.Day:
                        chkMaps[0]  = aParts[9];
                        chkMaps[1]  = aParts[10];
                        break;
                    case DigitalPart.Week:
                        // Weekday passes the 0-6 value straight through as the WeekDays index for
                        // slot 11.
                        aIndexes[0] = aValue;
                        aIndexes[1] = 0;
                        chkMaps[0]  = aParts[11];
                        chkMaps[1]  = null;
                        break;
                }

                // Writes both chosen slots; a null entry, or a slot the mode lacks, is ignored.
                ChangeAlternativeImage(chkMaps, aIndexes);
            }
        }

        /// <summary>
        /// Sets every DST marker in the map from one flag; menu setup calls it once with false.
        /// </summary>
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            foreach (KeyValuePair<WatchMode, PartAndView> lKvp in aPartMap)
            {
                ChangeAlternativeImage(lKvp.Value, aValue);
            }
        }

        /// <summary>
        /// Pairs slot i with index i up to the shorter length, so the twelve indexes and twelve
        /// slots line up by DigitPos.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        /// <summary>
        /// Boolean form for DST markers: false selects AltImages[0] and true selects AltImages[1].
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                int aIndex  = (aValue) ? 1 : 0;
                ChangeAlternativeImage(aPart, aIndex);
                // AltIndex is reset after the write because several sub-modes' marker views share
                // one part object. Keeping the cached index would make the next marker with the
                // same flag skip its write.
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Core image swap: index -1 shows the part's ResId and any other index shows
        /// AltImages[index]. The write is skipped when the part's AltIndex already equals the
        /// index. AltIndex is updated only after a successful write, so a missing resource name or
        /// a non-image view leaves the cache unchanged and the next call tries again.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null)
            {
                WPartsQXTF6 aChkPart = aPart.Part;
                if(aChkPart.AltIndex != aIndex)
                {
                    PartsId aAltId;
                    if (aIndex < 0)
                    {
                        aAltId = aChkPart.ResId;
                    }
                    else
                    {
                        // Indexes of 0 or more must fall within AltImages. Callers derive them
                        // from a digit (0-9), the AM/PM letter (0-1), the DST flag (0-1) or the
                        // weekday (0-6).
                        aAltId = aChkPart.AltImages[aIndex];
                    }

                    string aPartResString;
                    if (mPartsResources.TryGetValue(aAltId, out aPartResString))
                    {
                        DordarioImage aView = aPart.View as DordarioImage;
                        if (aView != null)
                        {
                            aView.Source = aPartResString;

                            aChkPart.AltIndex   = aIndex;
                        }
                    }
                }
            }
        }
        #endregion
        #region Create Part

        /// <summary>
        /// BodyにView生成　モード切替でも使う
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        /// <param name="aPartMap">Parts Dictionary</param>
        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Creates and attaches one view for the part chosen for this mode and registers it
            // only in the digit and DST maps, so mode switches never change its visibility.
            // Returns null when no WPartsQXTF6 part is found.
            WPartsQXTF6 aPart = GetParts(aWatchMode, aPartMap) as WPartsQXTF6;
            if (aPart != null)
            {
                DordarioImage aView = CreatePartsImage(aPart);
                AddChildrenRelativeWatchBody(aPart, aView);

                // Every creation method performs digit and DST registration, so the digit arrays
                // stay complete whichever method built the view.
                AppendModeChangeDigitList(aWatchMode, aPart, aView);

                return aView;
            }
            return null;
        }

        /// <summary>
        /// BodyにView生成　モード切替でも使う
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        /// <param name="aPartMap">Parts Dictionary List</param>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // List form of CreateParts: each part in the mode's list becomes its own view. Entries
            // that are not WPartsQXTF6 are skipped, and a missing list creates nothing.
            List<wParts> aParts = GetPartsList(aWatchMode, aPartMap);
            if (aParts != null)
            {
                for (int i = 0; i < aParts.Count; i++)
                {
                    WPartsQXTF6 aPart = aParts[i] as WPartsQXTF6;
                    if (aPart != null)
                    {
                        DordarioImage aView = CreatePartsImage(aPart);
                        AddChildrenRelativeWatchBody(aPart, aView);

                        AppendModeChangeDigitList(aWatchMode, aPart, aView);
                    }
                }
            }
        }

        /// <summary>
        /// BodyにView生成　モード切替でも使う
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        /// <param name="aPartMap">Parts Dictionary</param>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Same as CreateParts, but the view is also recorded under aWatchMode in
            // mModeChangeListMap, which must already exist.
            WPartsQXTF6 aPart = GetParts(aWatchMode, aPartMap) as WPartsQXTF6;
            if (aPart != null)
            {
                DordarioImage aView = CreatePartsImage(aPart);
                AddChildrenRelativeWatchBody(aPart, aView);

                AppendModeChangeImageList(aWatchMode, aPart, aView);
                AppendModeChangeDigitList(aWatchMode, aPart, aView);

                return aView;
            }
            return null;
        }

        /// <summary>
        /// BodyにView生成　モード切替でも使う
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        /// <param name="aPartMap">Parts Dictionary List</param>
        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // List form of CreatePartsAndSetModChgLst, handling each entry as the single-part
            // version does.
            List<wParts> aParts = GetPartsList(aWatchMode, aPartMap);
            if (aParts != null)
            {
                for (int i = 0; i < aParts.Count; i++)
                {
                    WPartsQXTF6 aPart = aParts[i] as WPartsQXTF6;
                    if (aPart != null)
                    {
                        DordarioImage aView = CreatePartsImage(aPart);
                        AddChildrenRelativeWatchBody(aPart, aView);

                        AppendModeChangeImageList(aWatchMode, aPart, aView);
                        AppendModeChangeDigitList(aWatchMode, aPart, aView);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the mode's list on first use; each caller passes a freshly created view, so a
        /// view is added once.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXTF6 aPart, View aView)
        {
            // モード切替時の表示状態切替手段生成
            List<PartAndView>   aPartAndViewList;
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out aPartAndViewList))
            {
                aPartAndViewList    = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, aPartAndViewList);
            }

            PartAndView aPartAndView    = new PartAndView(aPart, aView);
            aPartAndViewList.Add(aPartAndView);
        }

        /// <summary>
        /// Sends a new view into the lookup maps: DST parts go by mode into mDSTImageMap, and digit
        /// parts go into slot DigitPos of the mode's twelve-slot array. Every other part is
        /// ignored.
        /// </summary>
        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXTF6 aPart, DordarioImage aImage)
        {
            // 時刻変化通知取得対応　デジタル表示系
            if (aPart.IsDSTPart)
            { 
                PartAndView lPart = new PartAndView(aPart, aImage);
                // Dictionary.Add throws if the mode already has a DST marker.
                mDSTImageMap.Add(aWatchMode, lPart);
            }
            else if (aPart.IsDigitalDigit && (aPart.DigitPos >= 0))
            {
                PartAndView[] lPartArray;
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out lPartArray))
                {
                    // Twelve slots cover DigitPos 0-11.
                    lPartArray  = new PartAndView[12];
                    mModeChangeDigitArrayMap.Add(aWatchMode, lPartArray);
                }
                PartAndView lPart = new PartAndView(aPart, aImage);
                // A second part with the same DigitPos in the same mode replaces the earlier one.
                lPartArray[aPart.DigitPos]     = lPart;
            }
        }
        #endregion

        #region Parts Setting

        /// <summary>
        /// WatchMode毎のパーツ設定
        /// </summary>
        /// <param name="aWatchMode">Watch Mode</param>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Adds the mode-specific entries to the per-instance tables before any view is built.
            // The tables are instance fields, so each instance adds its keys once. Modes not
            // listed in this switch add nothing and have only the Default entries.
            List<wParts> aButtons;
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // LCD
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);
                    // Red world-time parts replace the Default date list for WorldTimeTop: AM/PM,
                    // DST marker, hour, colon, minute and second.
                    List<wParts> aWorldTimeDigits = new List<wParts>()
                    {
                        mParts_Face_TimeP_Red,
                        mParts_Face_DST_Red,
                        mParts_Face_TimeH1_Red,
                        mParts_Face_TimeH0_Red,
                        mParts_Face_TimeColon_Red,
                        mParts_Face_TimeM1_Red,
                        mParts_Face_TimeM0_Red,
                        mParts_Face_TimeS1_Red,
                        mParts_Face_TimeS0_Red,
                    };
                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, aWorldTimeDigits);

                    // Function Hand
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_FuncHand_White);

                    // Function Base
                    List<wParts> aGuideTopBase = new List<wParts>()
                    {
                        mParts_Base_WT,
                        mParts_Base_ST,
                        mParts_Base_TR,
                        mParts_Base_AL,
                        mParts_Hand_FuncHand_Base_White,
                        mParts_Base_Connect,
                    };
                    // Both GuideTop modes share this list object, though each still gets its own
                    // views.
                    mBase_Function.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, aGuideTopBase);
                    mBase_Function.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, aGuideTopBase);
                    // WorldTimeTop uses a separate list with the same contents.
                    List<wParts> aWorldTimeBase = new List<wParts>()
                    {
                        mParts_Base_WT,
                        mParts_Base_ST,
                        mParts_Base_TR,
                        mParts_Base_AL,
                        mParts_Hand_FuncHand_Base_White,
                        mParts_Base_Connect,
                    };
                    mBase_Function.Add(WatchMode.DordarioMenu_WorldTimeTop, aWorldTimeBase);
                    // Utility's list differs only in its non-white hand base.
                    List<wParts> aUtilityBase = new List<wParts>()
                    {
                        mParts_Base_WT,
                        mParts_Base_ST,
                        mParts_Base_TR,
                        mParts_Base_AL,
                        mParts_Hand_FuncHand_Base,
                        mParts_Base_Connect,
                    };
                    mBase_Function.Add(WatchMode.DordarioMenu_Utility, aUtilityBase);

                    // Home Time Hands
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    break;

                // BtOnGuidance uses the white hand set and a base list that also contains the
                // function window part.
                case WatchMode.BtOnGuidance:
                    mHand_Function.Add(WatchMode.BtOnGuidance, mParts_Hand_FuncHand_White);
                    List<wParts> aBtOnBase = new List<wParts>()
                    {
                        mParts_Face_FuncBase,
                        mParts_Base_WT,
                        mParts_Base_ST,
                        mParts_Base_TR,
                        mParts_Base_AL,
                        mParts_Hand_FuncHand_Base_White,
                        mParts_Base_Connect,
                    };
                    mBase_Function.Add(WatchMode.BtOnGuidance, aBtOnBase);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;

                case WatchMode.AdjustHand:
                    // Layers commn to FaceMode
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, mParts_Face_Timepiece_Half);
                    // AdjustHand registers the half-opacity dial and LCD base under its top-level
                    // key, because InitWatch_forAdjustHand creates them with WatchMode.AdjustHand.
                    mFace_LCD_Base.Add(WatchMode.AdjustHand, mParts_Face_LCD_Half);

                    // Function Window Base
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_FuncBase_Half);

                    // 時辰
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    // Execute_Hand1_2 and Execute_Hand3 use the white markers; Select and
                    // Execute_Hand4 use the half-opacity ones.
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_Tokiji_Half);

                    // Function Hand
                    mHand_Function.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    // The function hand is half-opacity in Execute_Hand1_2 and Execute_Hand3 and
                    // white in Select and Execute_Hand4.
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_FuncHand_Half);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_FuncHand_Half);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_FuncHand_White);

                    // Function Base
                    List<wParts> aAdjustBase = new List<wParts>()
                    {
                        mParts_Face_FuncBase,
                        mParts_Base_WT,
                        mParts_Base_ST,
                        mParts_Base_TR,
                        mParts_Base_AL,
                        mParts_Hand_FuncHand_Base_White,
                        mParts_Base_Connect,
                    };
                    // Select and Execute_Hand4 share one base list object.
                    mBase_Function.Add(WatchMode.AdjustHand_Select, aAdjustBase);
                    mBase_Function.Add(WatchMode.AdjustHand_Execute_Hand4, aAdjustBase);

                    // Home Time Hands
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    // Hand variants differ per sub-mode: Execute_Hand1_2 dims only the second
                    // hand, Execute_Hand3 dims hour and minute, Execute_Hand4 dims all three, and
                    // Select keeps all three white.
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeSecond_Half);
                    break;

                case WatchMode.GuideCategory:
                    // Each guide category gets its own button list; StopWatch, Timer and Alarm
                    // share one list object below.
                    aButtons = new List<wParts>()
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_ButtonR,
                        mParts_Body_ButtonButton,
                    };
                    // The watch-mode set is the only one with the bottom button, and it lacks
                    // button 4.
                    mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, aButtons);

                    aButtons = new List<wParts>()
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_Button4,
                        mParts_Body_ButtonR,
                    };
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, aButtons);

                    // This set lacks button 1.
                    aButtons = new List<wParts>()
                    {
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_Button4,
                        mParts_Body_ButtonR,
                    };
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, aButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, aButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, aButtons);
                    break;

                // A single-screen guide mode built by the constructor's default branch; it gets
                // buttons 4 and R.
                case WatchMode.GuideDetail_TimeRecept:
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>()
                    {
                        mParts_Body_Button4,
                        mParts_Body_ButtonR,
                    });
                    break;
            }
        }

        /// <summary>
        /// パーツリソース名称設定
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // LCD - Week
            mPartsResources.Add(PartsId.L31_w_sunday,           "qx_tf6_watch_lcd_right_su");
            // Every PartsId a part or AltImages entry can resolve to needs an entry here.
            // ChangeAlternativeImage leaves a view as it is when a lookup fails, and a duplicate
            // Add throws.
            mPartsResources.Add(PartsId.L31_w_monday,           "qx_tf6_watch_lcd_right_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday,          "qx_tf6_watch_lcd_right_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday,        "qx_tf6_watch_lcd_right_we");
            mPartsResources.Add(PartsId.L31_w_thursday,         "qx_tf6_watch_lcd_right_th");
            mPartsResources.Add(PartsId.L31_w_friday,           "qx_tf6_watch_lcd_right_fr");
            mPartsResources.Add(PartsId.L31_w_saturday,         "qx_tf6_watch_lcd_right_sa");
            mPartsResources.Add(PartsId.L31_w_sunday_red,       "qx_tf6_watch_lcd_right_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red,       "qx_tf6_watch_lcd_right_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red,      "qx_tf6_watch_lcd_right_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red,    "qx_tf6_watch_lcd_right_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red,     "qx_tf6_watch_lcd_right_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red,       "qx_tf6_watch_lcd_right_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red,     "qx_tf6_watch_lcd_right_sa_red");

            // LCD - Left Digits
            mPartsResources.Add(PartsId.L31_w_num_left_00,      "qx_tf6_watch_lcd_left_00");
            mPartsResources.Add(PartsId.L31_w_num_left_01,      "qx_tf6_watch_lcd_left_01");
            mPartsResources.Add(PartsId.L31_w_num_left_02,      "qx_tf6_watch_lcd_left_02");
            mPartsResources.Add(PartsId.L31_w_num_left_03,      "qx_tf6_watch_lcd_left_03");
            mPartsResources.Add(PartsId.L31_w_num_left_04,      "qx_tf6_watch_lcd_left_04");
            mPartsResources.Add(PartsId.L31_w_num_left_05,      "qx_tf6_watch_lcd_left_05");
            mPartsResources.Add(PartsId.L31_w_num_left_06,      "qx_tf6_watch_lcd_left_06");
            mPartsResources.Add(PartsId.L31_w_num_left_07,      "qx_tf6_watch_lcd_left_07");
            mPartsResources.Add(PartsId.L31_w_num_left_08,      "qx_tf6_watch_lcd_left_08");
            mPartsResources.Add(PartsId.L31_w_num_left_09,      "qx_tf6_watch_lcd_left_09");
            mPartsResources.Add(PartsId.L31_w_num_left_00_red,  "qx_tf6_watch_lcd_left_00_red");
            mPartsResources.Add(PartsId.L31_w_num_left_01_red,  "qx_tf6_watch_lcd_left_01_red");
            mPartsResources.Add(PartsId.L31_w_num_left_02_red,  "qx_tf6_watch_lcd_left_02_red");
            mPartsResources.Add(PartsId.L31_w_num_left_03_red,  "qx_tf6_watch_lcd_left_03_red");
            mPartsResources.Add(PartsId.L31_w_num_left_04_red,  "qx_tf6_watch_lcd_left_04_red");
            mPartsResources.Add(PartsId.L31_w_num_left_05_red,  "qx_tf6_watch_lcd_left_05_red");
            mPartsResources.Add(PartsId.L31_w_num_left_06_red,  "qx_tf6_watch_lcd_left_06_red");
            mPartsResources.Add(PartsId.L31_w_num_left_07_red,  "qx_tf6_watch_lcd_left_07_red");
            mPartsResources.Add(PartsId.L31_w_num_left_08_red,  "qx_tf6_watch_lcd_left_08_red");
            mPartsResources.Add(PartsId.L31_w_num_left_09_red,  "qx_tf6_watch_lcd_left_09_red");

            // LCD - Right Digits
            mPartsResources.Add(PartsId.L31_w_num_right_00,     "qx_tf6_watch_lcd_right_00");
            mPartsResources.Add(PartsId.L31_w_num_right_01,     "qx_tf6_watch_lcd_right_01");
            mPartsResources.Add(PartsId.L31_w_num_right_02,     "qx_tf6_watch_lcd_right_02");
            mPartsResources.Add(PartsId.L31_w_num_right_03,     "qx_tf6_watch_lcd_right_03");
            mPartsResources.Add(PartsId.L31_w_num_right_04,     "qx_tf6_watch_lcd_right_04");
            mPartsResources.Add(PartsId.L31_w_num_right_05,     "qx_tf6_watch_lcd_right_05");
            mPartsResources.Add(PartsId.L31_w_num_right_06,     "qx_tf6_watch_lcd_right_06");
            mPartsResources.Add(PartsId.L31_w_num_right_07,     "qx_tf6_watch_lcd_right_07");
            mPartsResources.Add(PartsId.L31_w_num_right_08,     "qx_tf6_watch_lcd_right_08");
            mPartsResources.Add(PartsId.L31_w_num_right_09,     "qx_tf6_watch_lcd_right_09");
            mPartsResources.Add(PartsId.L31_w_num_right_00_red, "qx_tf6_watch_lcd_right_00_red");
            mPartsResources.Add(PartsId.L31_w_num_right_01_red, "qx_tf6_watch_lcd_right_01_red");
            mPartsResources.Add(PartsId.L31_w_num_right_02_red, "qx_tf6_watch_lcd_right_02_red");
            mPartsResources.Add(PartsId.L31_w_num_right_03_red, "qx_tf6_watch_lcd_right_03_red");
            mPartsResources.Add(PartsId.L31_w_num_right_04_red, "qx_tf6_watch_lcd_right_04_red");
            mPartsResources.Add(PartsId.L31_w_num_right_05_red, "qx_tf6_watch_lcd_right_05_red");
            mPartsResources.Add(PartsId.L31_w_num_right_06_red, "qx_tf6_watch_lcd_right_06_red");
            mPartsResources.Add(PartsId.L31_w_num_right_07_red, "qx_tf6_watch_lcd_right_07_red");
            mPartsResources.Add(PartsId.L31_w_num_right_08_red, "qx_tf6_watch_lcd_right_08_red");
            mPartsResources.Add(PartsId.L31_w_num_right_09_red, "qx_tf6_watch_lcd_right_09_red");

            // LCD - Symbols
            mPartsResources.Add(PartsId.L31_w_num_colon_red,    "qx_tf6_watch_lcd_left_colon_red");
            mPartsResources.Add(PartsId.L31_w_num_p_red,        "qx_tf6_watch_lcd_p_red");
            mPartsResources.Add(PartsId.L31_w_num_dot,          "qx_tf6_watch_lcd_left_dot");
            mPartsResources.Add(PartsId.L31_w_num_dot_red,      "qx_tf6_watch_lcd_left_dot_red");
            mPartsResources.Add(PartsId.L31_w_lcd_dst,          "qx_tf6_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red,      "qx_tf6_face_dst_red");

            // LCD - Base
            mPartsResources.Add(PartsId.L30_w_lcd_base,         "qx_tf6_watch_base_lcd");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red,     "qx_tf6_watch_base_lcd_red");

            // Guide Buttons
            mPartsResources.Add(PartsId.L28_w_guide_btns1,      "qx_tf6_watch_guide_btn_s1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2,      "qx_tf6_watch_guide_btn_s2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3,      "qx_tf6_watch_guide_btn_s3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4,      "qx_tf6_watch_guide_btn_s4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr,      "qx_tf6_watch_guide_btn_ryuzu");
            mPartsResources.Add(PartsId.L25_w_guide_btnsbottom, "qx_tf6_watch_guide_btn_bottom");

            // Home Time Hands
            mPartsResources.Add(PartsId.L24_w_hand_main_s,          "qx_tf6_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white,    "qx_tf6_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red,      "qx_tf6_watch_hand_main_s_red");
            mPartsResources.Add(PartsId.L19_w_hand_main_m,          "qx_tf6_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white,    "qx_tf6_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red,      "qx_tf6_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h,          "qx_tf6_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white,    "qx_tf6_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red,      "qx_tf6_watch_hand_main_h_red");

            // 時辰
            mPartsResources.Add(PartsId.L17_w_tokiji,               "qx_tf6_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white,         "qx_tf6_watch_tokiji_white");

            // Function Hand / Window
            mPartsResources.Add(PartsId.L9_w_hand_mode,             "qx_tf6_watch_hand_mode");
            mPartsResources.Add(PartsId.L9_w_hand_mode_white,       "qx_tf6_watch_hand_mode_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode_red,         "qx_tf6_watch_hand_mode_red");
            mPartsResources.Add(PartsId.L9_w_hand_mode_base,        "qx_tf6_watch_hand_mode_base");
            mPartsResources.Add(PartsId.L9_w_hand_mode_base_white,  "qx_tf6_watch_hand_mode_base_white");
            mPartsResources.Add(PartsId.L8_w_base_mode,             "qx_tf6_watch_base_mode");
            mPartsResources.Add(PartsId.L8_w_base_mode_white,       "qx_tf6_watch_base_mode_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_red,         "qx_tf6_watch_base_mode_red");

            // Face
            mPartsResources.Add(PartsId.L2_w_base,                  "qx_tf6_watch_base");

            // Function Base
            mPartsResources.Add(PartsId.L12_w_base_wt,              "qx_tf6_watch_mode_wt");
            mPartsResources.Add(PartsId.L12_w_base_wt_white,        "qx_tf6_watch_mode_wt_white");
            mPartsResources.Add(PartsId.L12_w_base_st,              "qx_tf6_watch_mode_st");
            mPartsResources.Add(PartsId.L12_w_base_st_white,        "qx_tf6_watch_mode_st_white");
            mPartsResources.Add(PartsId.L12_w_base_tr,              "qx_tf6_watch_mode_tr");
            mPartsResources.Add(PartsId.L12_w_base_tr_white,        "qx_tf6_watch_mode_tr_white");
            mPartsResources.Add(PartsId.L12_w_base_al,              "qx_tf6_watch_mode_al");
            mPartsResources.Add(PartsId.L12_w_base_al_white,        "qx_tf6_watch_mode_al_white");
            mPartsResources.Add(PartsId.L12_w_base_connect,         "qx_tf6_watch_9window_base");

            // Body
            mPartsResources.Add(PartsId.L1_w_bg,                    "qx_tf6_watch_bg");
            mPartsResources.Add(PartsId.L1_w_guide_base,            "qx_tf6_guide_base");
            mPartsResources.Add(PartsId.L0_w_blank,                 "");
        }
        #endregion

        #region Part Class

        /// <summary>
        /// Part descriptor for this model: the category sets default geometry in the constructor,
        /// and the digit properties support LCD image swapping. Instances are static fields of the
        /// outer class, so every view and every instance built from the same descriptor shares one
        /// AltIndex.
        /// </summary>
        private class WPartsQXTF6 : wParts
        {
            /// <summary>
            /// True for function hands and time hands; the L12 base icons also qualify because they
            /// are declared with the FunctionHand category.
            /// </summary>
            internal override bool IsFlashHands =>
                                     (mPartsCategory == PartsCate.FunctionHand ||
                                     mPartsCategory == PartsCate.HomeTimeHands);
            /// <summary>
            /// True for TimeP or any category from FaceTime to FaceWeek in PartsCate's declared
            /// order. AppendModeChangeDigitList also requires DigitPos &gt;= 0, so the date
            /// separator and colon are never registered.
            /// </summary>
            internal bool IsDigitalDigit =>
                                    (mPartsCategory == PartsCate.TimeP ||
                                    (mPartsCategory >= PartsCate.FaceTime && mPartsCategory <= PartsCate.FaceWeek));
            /// <summary>
            /// Checked before IsDigitalDigit, so DST markers go to mDSTImageMap.
            /// </summary>
            internal bool IsDSTPart => (mPartsCategory == PartsCate.TimeDST);
            /// <summary>
            /// Images selectable by index. It is null for parts that never swap, and
            /// ChangeAlternativeImage reads it only for indexes of 0 or more.
            /// </summary>
            internal PartsId[] AltImages { get; set; }
            /// <summary>
            /// Index of the image last written to a view of this part. -1 stands both for the ResId
            /// image and for the "redraw next time" mark that InitDigitArrayIndex sets; it lets
            /// ChangeAlternativeImage skip redundant writes.
            /// </summary>
            internal int AltIndex { get; set; } = -1;
            /// <summary>
            /// Slot in the twelve-entry digit array; -1 keeps the part out of the array.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            /// <summary>
            /// Sets category defaults. Object initializers on the static fields run afterwards and
            /// override them, as with the body parts' 290 by 504 and the date digits' OffsetX.
            /// </summary>
            internal WPartsQXTF6(PartsCate aPartCategory) : base(aPartCategory)
            {
                switch (mPartsCategory)
                {
                    case PartsCate.Outer:
                        // Outer parts get a 172 square here, though both body parts override it.
                        mSize               = 172;
                        OffsetX             = 0;
                        OffsetY             = 0;
                        Width               = mSize;
                        Height              = mSize;
                        break;

                    case PartsCate.HomeTimeHands:
                        mSize               = 172;
                        OffsetX             = 0;
                        OffsetY             = 0;
                        Width               = mSize;
                        Height              = mSize;
                        break;

                    case PartsCate.FaceBaseLayer:
                        mSize               = 171;
                        OffsetX             = 0;
                        OffsetY             = 0;
                        Width               = mSize;
                        Height              = mSize;
                        break;

                    // Function window and function hand share a 76 square shifted by OffsetY 39.5.
                    case PartsCate.FunctionWindow:
                    case PartsCate.FunctionHand:
                        mSize               = 76;
                        OffsetX             = 0;
                        OffsetY             = 39.5;
                        Width               = mSize;
                        Height              = mSize;
                        break;

                    // Guide buttons set only width and height, leaving mSize at the base class
                    // value.
                    case PartsCate.GuideButton:
                        OffsetX             = 0;
                        OffsetY             = 0;
                        Width               = 268;
                        Height              = 268;
                        break;

                    // Bottom-anchored 105 by 30 LCD window with OffsetY -18.
                    case PartsCate.LCDWindow:
                        OffsetX             = 0;
                        OffsetY             = -18;
                        Width               = 105;
                        Height              = 30;

                        IsBottomOrigin      = true;
                        break;

                    // The AM/PM mark is a 5 square anchored left and bottom, unlike the
                    // right-anchored digits.
                    case PartsCate.TimeP:
                        mSize               = 5;
                        OffsetX             = -43;
                        OffsetY             = -21;
                        Width               = mSize;
                        Height              = mSize;

                        IsLeftOrigin        = true;
                        IsBottomOrigin      = true;
                        break;

                    // DST marker of 13 by 5, anchored left and bottom like the AM/PM mark.
                    case PartsCate.TimeDST:
                        OffsetX             = -28;
                        OffsetY             = -39;
                        Width               = 13;
                        Height              = 5;

                        IsLeftOrigin        = true;
                        IsBottomOrigin      = true;
                        break;

                    case PartsCate.DateHyphen:
                        OffsetX             = 0;
                        OffsetY             = -21;
                        Width               = 5;
                        Height              = 18;

                        IsRightOrigin       = true;
                        IsBottomOrigin      = true;
                        break;

                    case PartsCate.TimeColon:
                        OffsetX             = 0;
                        OffsetY             = -21;
                        Width               = 5;
                        Height              = 18;

                        IsLeftOrigin        = true;
                        IsBottomOrigin      = true;
                        break;

                    // Date digits and the FaceTime digits below share a 10 by 18 box anchored
                    // right and bottom; each part's own OffsetX sets its horizontal position.
                    case PartsCate.FaceDate:
                        OffsetX             = 0;
                        OffsetY             = -21;
                        Width               = 10;
                        Height              = 18;

                        IsRightOrigin       = true;
                        IsBottomOrigin      = true;
                        break;

                    case PartsCate.FaceTime:
                        OffsetX             = 0;
                        OffsetY             = -21;
                        Width               = 10;
                        Height              = 18;

                        IsRightOrigin       = true;
                        IsBottomOrigin      = true;
                        break;

                    // Seconds digits use a smaller 11 by 15 box.
                    case PartsCate.FaceTimeRight:
                        OffsetX             = 0;
                        OffsetY             = -21;
                        Width               = 11;
                        Height              = 15;

                        IsRightOrigin       = true;
                        IsBottomOrigin      = true;
                        break;

                    // Weekday image of 24 by 15 with OffsetX 48, a value mParts_Face_Week sets
                    // again.
                    case PartsCate.FaceWeek:
                        OffsetX             = 48;
                        OffsetY             = -21;
                        Width               = 24;
                        Height              = 15;

                        IsRightOrigin       = true;
                        IsBottomOrigin      = true;
                        break;
                    // Connect part: 40 by 84 at offset (-52, -15), with no origin flags.
                    case PartsCate.Connect:
                        OffsetX             = -52;
                        OffsetY             = -15;
                        Width               = 40;
                        Height              = 84;
                        break;
                }
            }

            /// <summary>
            /// The hash XORs category, resource, digit slot and horizontal offset, so descriptors
            /// that share a resource but differ in slot or position mostly hash differently. Equals
            /// is not overridden, so equality stays by reference.
            /// </summary>
            public override int GetHashCode()
            {
                // Category goes in the top byte and ResId from bit 8 up; large ResId values
                // overlap the category bits before the XOR.
                int lCateg  = (int)mPartsCategory << 24;
                int lRes    = ((int)ResId) << 8;
                // DigitPos -1 has every bit set, so for non-digit parts it inverts every bit of
                // the other terms.
                int lDigit  = (int)DigitPos;
                int lOffX   = OffsetX.GetHashCode();

                return lCateg ^ lRes ^ lDigit ^ lOffX;
            }
        }
        #endregion

        #region PartsTable
        /// <summary>
        /// Field selector for ChangeDigitalPartImage; each value maps to fixed slots of the digit
        /// array.
        /// </summary>
        private enum DigitalPart
        {
            AmPm, Hour, Minute, Second, Month, Day, Week
        }
        /// <summary>
        /// Pairs a shared part descriptor with one view built from it, so an image swap can update
        /// AltIndex on the part and Source on the view together.
        /// </summary>
        class PartAndView
        {
            internal WPartsQXTF6    Part { get; private set; }
            internal View           View { get; private set; }
            /// <summary>
            /// Every construction in this class passes both the part and its view;
            /// ChangeAlternativeImage reads Part without checking it.
            /// </summary>
            internal PartAndView(WPartsQXTF6 aPart = null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }
        #endregion
    }
}
