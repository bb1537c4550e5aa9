/*
 * Builds and drives an on-screen watch face from layered image views, with a separate set of views
 * for each display sub-mode. The constructor loads the PartsId-to-resource table and adds
 * mode-specific entries to the per-instance part maps through InitWatchParts. It then calls
 * InitWatch or one of the InitWatch_for* methods, which create a view for each part and register
 * it in mModeChangeListMap for show, hide and fade, in mModeChangeDigitArrayMap for digit
 * swapping, or in mDSTImageMap. Later calls such as Update, AdjustHand and the Change*Mode methods
 * find views by sub-mode, then either rotate hands or set a view's Source to one of its part's
 * AltImages.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// mCurrentWatchMode is set once in the constructor. It decides which face is built and which
    /// Change*Mode method responds. mCurrentWatchDisplayMode is the sub-mode whose views Update,
    /// AdjustHand and AdjustWeek modify.
    /// </summary>
    internal class WatchViewQXTF7 : WatchView
    {
        /// <summary>
        /// Views of the sub-mode being faded out, keyed by View.GetHashCode(). FadeWatchMode builds
        /// this on the first call for a new mode pair, and ChangeDordarioMenuMode sets it back to
        /// null.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Views of the sub-mode being faded in, keyed the same way. A key present in both this and
        /// mImageFrom marks a view whose opacity FadeWatchMode does not change.
        /// </summary>
        private Dictionary<int, View> mImageTo;
        /// <summary>
        /// Holds, for each sub-mode, the views created through the *AndSetModChgLst methods. The
        /// visibility methods show one mode's list and hide all the others. Each InitWatch_for*
        /// method creates it anew, so it only contains sub-modes of the branch the constructor
        /// chose.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// Holds a 12-slot array per sub-mode, indexed by a part's DigitPos. Slot 0 takes AM/PM.
        /// Slots 1-2, 3-4, 5-6, 7-8 and 9-10 are the pairs ChangeDigitalPartImage uses for Hour,
        /// Minute, Second, Month and Day, and slot 11 is read for Week. Slots with no registered
        /// part stay null and are skipped.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// Holds at most one TimeDST part per sub-mode. A city's DST flag switches it between
        /// AltImages 0 and 1.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;

        /// <summary>
        /// Matches the body parts mParts_Body_Bg and mParts_Body_Guide, which set Width 270 and
        /// Height 490 explicitly.
        /// </summary>
        internal override double BODY_WIDTH => 270;
        internal override double BODY_HEIGHT => 490;

        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        protected override double FlashGlassSize()
        {
            return 171;
        }

        #region private static

        /// <summary>
        /// Gives the peak opacity FadeWatchMode uses for each menu sub-mode. GetValueOrDefault
        /// returns 0 for a mode not listed, so that mode's views stay at opacity 0 for the whole
        /// fade.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0 },
            { WatchMode.DordarioMenu_WorldTimeTop, 1.0 },
            { WatchMode.DordarioMenu_TimeAndPlace, 1.0 },
            { WatchMode.DordarioMenu_Utility, 1.0 },
        };

        /// <summary>
        /// Indexed by the AM/PM value: 0 selects the blank part and 1 selects the P image.
        /// ChangeDigitArrayImage produces 1 from a 'P' designator.
        /// </summary>
        private static readonly PartsId[] Time_AMPM         = new PartsId[] { PartsId.L0_w_blank, PartsId.L31_w_num_p };
        private static readonly PartsId[] Time_AMPM_Red     = new PartsId[] { PartsId.L0_w_blank, PartsId.L31_w_num_p_red };

        /// <summary>
        /// Leading-digit table. Index 0 maps to the blank part instead of a zero, so a month of 3,
        /// formatted "03", shows only the 3. Indexes 1 to 9 show that digit.
        /// </summary>
        private static readonly PartsId[] Digits_Date_0Suppress = new PartsId[] {
            PartsId.L0_w_blank
            , PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04, PartsId.L31_w_num_05
            , PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };

        /// <summary>
        /// Plain digit table for the second position. Index n shows digit n, zero included, so "03"
        /// shows 0 and then 3.
        /// </summary>
        private static readonly PartsId[] Digits_Date = new PartsId[] {
            PartsId.L31_w_num_00, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04
            , PartsId.L31_w_num_05, PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };

        private static readonly PartsId[] Digits_Time_0Suppress_Red = new PartsId[] {
            PartsId.L0_w_blank
            , PartsId.L31_w_num_01_red, PartsId.L31_w_num_02_red, PartsId.L31_w_num_03_red, PartsId.L31_w_num_04_red, PartsId.L31_w_num_05_red
            , PartsId.L31_w_num_06_red, PartsId.L31_w_num_07_red, PartsId.L31_w_num_08_red, PartsId.L31_w_num_09_red
        };

        private static readonly PartsId[] Digits_Time_Red = new PartsId[] {
            PartsId.L31_w_num_00_red, PartsId.L31_w_num_01_red, PartsId.L31_w_num_02_red, PartsId.L31_w_num_03_red, PartsId.L31_w_num_04_red
            , PartsId.L31_w_num_05_red, PartsId.L31_w_num_06_red, PartsId.L31_w_num_07_red, PartsId.L31_w_num_08_red, PartsId.L31_w_num_09_red
        };

        /// <summary>
        /// Large-digit tables for the seconds pair on the right LCD. Neither suppresses a leading
        /// zero, so 5 seconds shows as 0 and 5.
        /// </summary>
        private static readonly PartsId[] Digits_Time_Second = new PartsId[] {
            PartsId.L31_w_big_num_00, PartsId.L31_w_big_num_01, PartsId.L31_w_big_num_02, PartsId.L31_w_big_num_03, PartsId.L31_w_big_num_04
            , PartsId.L31_w_big_num_05, PartsId.L31_w_big_num_06, PartsId.L31_w_big_num_07, PartsId.L31_w_big_num_08, PartsId.L31_w_big_num_09
        };

        private static readonly PartsId[] Digits_Time_Second_Red = new PartsId[] {
            PartsId.L31_w_big_num_00_red, PartsId.L31_w_big_num_01_red, PartsId.L31_w_big_num_02_red, PartsId.L31_w_big_num_03_red, PartsId.L31_w_big_num_04_red
            , PartsId.L31_w_big_num_05_red, PartsId.L31_w_big_num_06_red, PartsId.L31_w_big_num_07_red, PartsId.L31_w_big_num_08_red, PartsId.L31_w_big_num_09_red
        };

        /// <summary>
        /// Hand types returned by HandTypes(). In every hand map built below, HourOfWorldCity is
        /// the key that stores the function-hand view.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>()
        {
            HandType.HourOfWorldCity, HandType.H, HandType.M
        };

        private static readonly List<HandType> mFlashHandTypes = new List<HandType>()
        {
            HandType.H, HandType.M
        };

        /// <summary>
        /// Hand types that CopyHandsRotationWOFunction copies between sub-modes. HourOfWorldCity is
        /// left out, so each mode keeps its own function-hand angle.
        /// </summary>
        private static readonly List<HandType> mHandTypes4Copy = new List<HandType>()
        {
            HandType.H, HandType.M
        };

        #endregion private static

        #region private -> Watch Parts

        /// <summary>
        /// These static part descriptions are shared by every view built from them and by every
        /// instance of this class. Per-part state such as AltIndex is therefore shared as well.
        /// </summary>
        private static readonly wParts mParts_Body_Bg
            = new WPartsQXTF7(PartsCate.Outer)
            {
                ResId = PartsId.L1_w_bg
                , Width = 270, Height = 490
            };

        private static readonly wParts mParts_Body_Guide
            = new WPartsQXTF7(PartsCate.Outer)
            {
                ResId = PartsId.L1_w_guide_base
                , Width = 270, Height = 490
            };

        private static readonly wParts mParts_Face_BaseLayer
            = new WPartsQXTF7(PartsCate.FaceBaseLayer)
            {
                ResId = PartsId.L2_w_base
            };

        private static readonly wParts mParts_Face_Mojiban
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L6_w_mojiban
            };

        /// <summary>
        /// The _Half variants have the same ResId as their full counterparts and differ only by
        /// Opacity 0.5. InitWatchParts maps them to AdjustHand sub-modes.
        /// </summary>
        private static readonly wParts mParts_Face_Mojiban_Half
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L6_w_mojiban
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Hand_FuncHand
            = new WPartsQXTF7(PartsCate.FunctionHand)
            {
                ResId = PartsId.L17_w_hand_func
            };

        private static readonly wParts mParts_Hand_FuncHand_White
            = new WPartsQXTF7(PartsCate.FunctionHand)
            {
                ResId = PartsId.L17_w_hand_func_white
            };

        private static readonly wParts mParts_Hand_FuncHand_Red
            = new WPartsQXTF7(PartsCate.FunctionHand)
            {
                ResId = PartsId.L17_w_hand_func_red
            };

        private static readonly wParts mParts_Hand_FuncHand_Half
            = new WPartsQXTF7(PartsCate.FunctionHand)
            {
                ResId = PartsId.L17_w_hand_func
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Face_LCD
            = new WPartsQXTF7(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base
            };

        private static readonly wParts mParts_Face_LCD_Red
            = new WPartsQXTF7(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base_red
            };

        private static readonly wParts mParts_Face_LCD_Half
            = new WPartsQXTF7(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Face_LCD_Right
            = new WPartsQXTF7(PartsCate.LCDWindowRight)
            {
                ResId = PartsId.L31_w_right_lcd
            };

        private static readonly wParts mParts_Face_LCD_Right_Red
            = new WPartsQXTF7(PartsCate.LCDWindowRight)
            {
                ResId = PartsId.L31_w_right_lcd_red
            };

        private static readonly wParts mParts_Face_LCD_Right_Half
            = new WPartsQXTF7(PartsCate.LCDWindowRight)
            {
                ResId = PartsId.L31_w_right_lcd
                , Opacity = 0.5
            };

        /// <summary>
        /// AM/PM indicator at DigitPos 0. It starts on its ResId and switches to Time_AMPM[index]
        /// once ChangeAlternativeImage receives an index of 0 or more.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP
            = new WPartsQXTF7(PartsCate.TimeP)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Time_AMPM
               , DigitPos = (int)DigitalPart.AmPm
            };

        private static readonly wParts mParts_Face_TimeP_Red
            = new WPartsQXTF7(PartsCate.TimeP)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Time_AMPM_Red
               , DigitPos = (int)DigitalPart.AmPm
            };

        /// <summary>
        /// The FaceDate constructor defaults apply first: OffsetY 53, 5 by 10, right and bottom
        /// origin, OffsetX 0. This initializer then replaces OffsetX. The four date digits
        /// therefore differ only in OffsetX and in DigitPos 7 to 10.
        /// </summary>
        private static readonly wParts mParts_Face_DateM1
            = new WPartsQXTF7(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Date_0Suppress
               , DigitPos = 7
               , OffsetX = -9
            };

        private static readonly wParts mParts_Face_DateM0
            = new WPartsQXTF7(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Date
               , DigitPos = 8
               , OffsetX = -3.5
            };

        /// <summary>
        /// The dot sets no DigitPos, so it keeps -1. AppendModeChangeDigitList does not register
        /// it, and its image never changes.
        /// </summary>
        private static readonly wParts mParts_Face_DateDot
            = new WPartsQXTF7(PartsCate.DateHyphen)
            {
                ResId = PartsId.L31_w_num_dot
               , OffsetX = 1.5
            };

        private static readonly wParts mParts_Face_DateD1
            = new WPartsQXTF7(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Date_0Suppress
               , DigitPos = 9
               , OffsetX = 6.5
            };

        private static readonly wParts mParts_Face_DateD0
            = new WPartsQXTF7(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Date
               , DigitPos = 10
               , OffsetX = 12.5
            };

        /// <summary>
        /// Red hour and minute digits at DigitPos 1-4 appear only in the WorldTimeTop list that
        /// InitWatchParts adds. The hour tens digit suppresses zero; the minute tens digit does
        /// not.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1_Red
            = new WPartsQXTF7(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_0Suppress_Red
               , DigitPos = 1
               , OffsetX = -8
            };

        private static readonly wParts mParts_Face_TimeH0_Red
            = new WPartsQXTF7(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Red
               , DigitPos = 2
               , OffsetX = -2.5
            };

        private static readonly wParts mParts_Face_TimeColon_Red
            = new WPartsQXTF7(PartsCate.TimeColon)
            {
                ResId = PartsId.L31_w_num_colon_red
               , OffsetX = 2.5
            };

        private static readonly wParts mParts_Face_TimeM1_Red
            = new WPartsQXTF7(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Red
               , DigitPos = 3
               , OffsetX = 7.5
            };

        private static readonly wParts mParts_Face_TimeM0_Red
            = new WPartsQXTF7(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Red
               , DigitPos = 4
               , OffsetX = 13.5
            };

        /// <summary>
        /// Red and plain seconds pairs both use DigitPos 5 and 6. The FaceTimeRight default OffsetX
        /// of 47.5 is replaced here: 47.5 and 56.5 for red, 47 and 56 for plain.
        /// </summary>
        private static readonly wParts mParts_Face_TimeS1_Red
            = new WPartsQXTF7(PartsCate.FaceTimeRight)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Second_Red
               , DigitPos = 5
               , OffsetX = 47.5
            };

        private static readonly wParts mParts_Face_TimeS0_Red
            = new WPartsQXTF7(PartsCate.FaceTimeRight)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Second_Red
               , DigitPos = 6
               , OffsetX = 56.5
            };

        private static readonly wParts mParts_Face_TimeS1
            = new WPartsQXTF7(PartsCate.FaceTimeRight)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Second
               , DigitPos = 5
               , OffsetX = 47
            };

        private static readonly wParts mParts_Face_TimeS0
            = new WPartsQXTF7(PartsCate.FaceTimeRight)
            {
                ResId = PartsId.L0_w_blank
               , AltImages = Digits_Time_Second
               , DigitPos = 6
               , OffsetX = 56
            };

        private static readonly wParts mParts_Face_Tokiji_Inactive
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji
            };

        private static readonly wParts mParts_Face_Tokiji_White
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji_white
            };

        private static readonly wParts mParts_Face_Tokiji_White_2
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji_white2
            };

        private static readonly wParts mParts_Face_Tokiji_Half
            = new WPartsQXTF7(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Hand_HomeTimeHour12
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h
            };

        private static readonly wParts mParts_Hand_HomeTimeHour12_White
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h_white
            };

        private static readonly wParts mParts_Hand_HomeTimeHour12_Half
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Hand_HomeTimeMinute
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m
            };

        private static readonly wParts mParts_Hand_HomeTimeMinute_White
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m_white
            };

        private static readonly wParts mParts_Hand_HomeTimeMinute_Half
            = new WPartsQXTF7(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m
                , Opacity = 0.5
            };

        private static readonly wParts mParts_Body_Button1
            = new WPartsQXTF7(PartsCate.GuideButton)
            {
                ResId = PartsId.L28_w_guide_btns1
            };

        #endregion private -> Watch Parts

        #region private -> Base Map

        /// <summary>
        /// Per-instance layer maps that start with only a Default entry. InitWatchParts adds
        /// sub-mode keys for the chosen branch, and GetParts or GetPartsList looks up the requested
        /// mode in them.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Mojiban},
        };

        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_LCD },
        };

        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base_Right = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_LCD_Right },
        };

        /// <summary>
        /// The Default digit list puts the date at DigitPos 7-10 with the dot between, seconds at
        /// 5-6 and AM/PM at 0. Slots 1-4 are left empty for modes that use this list.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>()
        {
            {
                WatchMode.Default,
                new List<wParts>()
                {
                    mParts_Face_DateM1
                    , mParts_Face_DateM0
                    , mParts_Face_DateDot
                    , mParts_Face_DateD1
                    , mParts_Face_DateD0
                    , mParts_Face_TimeS1
                    , mParts_Face_TimeS0
                    , mParts_Face_TimeP
                }
            },
        };

        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive },
        };

        private readonly Dictionary<WatchMode, wParts> mHand_Function = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_FuncHand },
        };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 },
        };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute },
        };

        /// <summary>
        /// Starts empty. InitWatchParts adds only a DordarioMenu_TimeAndPlace entry, and only in
        /// its DordarioMenu branch.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        #endregion private -> Base Map

        /// <summary>
        /// Needs a top-level mode. For the sub-modes listed in the first switch it returns right
        /// after loading resources, without setting mCurrentWatchMode and without creating any
        /// body, views or lookup maps.
        /// </summary>
        public WatchViewQXTF7(WatchMode aWatchMode)
        {
            // The resource table must be filled before any part looks up an image.
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();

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
                    return;

                default:
                    break;
            }

            mCurrentWatchMode = aWatchMode;


            // These maps must exist before the InitWatch_for* calls. Every CreateParts* call
            // writes into the digit and DST maps through AppendModeChangeDigitList, and the
            // builders add hand sets to mModeChangeHandSetMap.
            mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
            mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();

            mDSTImageMap = new Dictionary<WatchMode, PartAndView>();

            // Adds sub-mode entries to the layer maps before any view is created. The builders
            // below can then resolve red, white or half-opacity parts for those modes.
            InitWatchParts(mCurrentWatchMode);

            // Each branch creates the body image, attaches it, then builds the face. DordarioMenu,
            // AdjustHand and BtOnGuidance use the bg part and add the base layer. GuideCategory
            // and any other mode use the guide base without a base layer.
            switch (mCurrentWatchMode)
            {
                case WatchMode.DordarioMenu:
                    mWatchBody = new DordarioImage()
                    {
                        Source = (string)GetImageSource(mParts_Body_Bg),
                        Opacity = mParts_Body_Bg.Opacity
                    };

                    CreateParts_simple(mParts_Face_BaseLayer);

                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    InitWatch_forDordarioMenu();

                    break;

                // AdjustHand dims the body to a fixed 0.5 instead of using the part's own Opacity.
                case WatchMode.AdjustHand:
                    mWatchBody = new DordarioImage()
                    {
                        Source = (string)GetImageSource(mParts_Body_Bg),
                        Opacity = 0.5
                    };

                    CreateParts_simple(mParts_Face_BaseLayer);

                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    InitWatch_forAdjustHand();

                    break;

                case WatchMode.GuideCategory:
                    mWatchBody = new DordarioImage()
                    {
                        Source = (string)GetImageSource(mParts_Body_Guide),
                    };

                    AddChildrenOrigin(mParts_Body_Guide, mWatchBody);

                    InitWatch_forGuideCategory();

                    break;

                case WatchMode.BtOnGuidance:
                    mWatchBody = new DordarioImage()
                    {
                        Source = (string)GetImageSource(mParts_Body_Bg),
                        Opacity = mParts_Body_Bg.Opacity
                    };

                    CreateParts_simple(mParts_Face_BaseLayer);
                    AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                    InitWatch_forBlutoothOn();

                    break;

                default:
                    mWatchBody = new DordarioImage()
                    {
                        Source = (string)GetImageSource(mParts_Body_Guide),
                    };

                    AddChildrenOrigin(mParts_Body_Guide, mWatchBody);

                    InitWatch(mCurrentWatchMode);

                    break;
            }

            // Runs for every branch after the face has been built.
            AddChildrenRelativeWatchBodyForFlashLayer();
        }

        /// <summary>
        /// Stores both times for Prepare4Transition, then moves hands and rewrites digits of the
        /// current display sub-mode only. Other sub-modes' views keep their old state until they
        /// are prepared or become current.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            AdJustHandsHomeTime(mCurrentWatchDisplayMode, aHomeTime);
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        /// <summary>
        /// Digital hand types rewrite digit images of the current display sub-mode through
        /// ChangeDigitalPartImage. Every other hand type rotates a view from that mode's hand map,
        /// and nothing happens if the mode has none.
        /// </summary>
        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch (aHandType)
            {
                case HandType.DigitalHour:
                    int hour = (int)aValue;
                    // Hours 0-11 and 24 give AM (0); hours 12-23 give PM (1).
                    int apm = (hour < 12 || hour == 24)? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, apm);
                    // Converts to 12-hour form but keeps 0. For example, 13 gives (12 % 12) + 1 =
                    // 1, 12 gives 12 and 24 gives (23 % 12) + 1 = 12. 0 stays 0 and shows as a
                    // blank tens digit and a zero.
                    hour = (hour == 0)? hour : (hour - 1) % 12 + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, hour);
                    break;

                // The value is truncated before the modulo, so 25.7 becomes 25 and shows as hour
                // 1.
                case HandType.HourOf24h:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, (int)(aValue + 0) % 24);
                    break;

                case HandType.DigitalMinute:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, (int)(aValue + 0) % 60);
                    break;

                case HandType.DigitalSecond:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, (int)(aValue + 0) % 60);
                    break;

                default:
                    Dictionary<HandType, DordarioImage> handMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (handMap != null)
                    {
                        ChangeImageAngle(handMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the WorldTimeTop DST part follows the world city. A null city is ignored.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF7.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            // Nothing happens when no DST part was registered for WorldTimeTop.
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out PartAndView aImage))
            {
                ChangeAlternativeImage(aImage, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// The home city's DST flag drives the DST part of every sub-mode except WorldTimeTop,
        /// which AdjustWorldCity handles.
        /// </summary>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF7.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);
            bool dst = aCity.CityTimeInfo.Dst;

            foreach (var pair in mDSTImageMap)
            {
                if (pair.Key != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    ChangeAlternativeImage(pair.Value, dst);
                }
            }
        }

        internal override void AdjustWeek(double aValue)
        {
            // Adding 0.5 before truncation rounds to the nearest whole number. For example, 2.6
            // gives 3, and 6.5 gives 7, which % 7 turns into 0. The result goes to slot 11.
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, (int)(aValue + 0.5) % 7);
        }

        /// <summary>
        /// Clears the cached AltIndex of the target mode's digits. It then fills them from the
        /// times last passed to Update, so the views are correct before they fade in.
        /// </summary>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Does nothing unless the view was built for DordarioMenu. Switches the shown sub-mode at
        /// once, at full opacity, and discards any fade state.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF7.ChangeCasioMenuMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(aWatchMode);
            // Resetting both to Default and nulling the view sets makes the next FadeWatchMode
            // with a different pair rebuild its sets instead of reusing an earlier pair's.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // Digit parts are shared static objects, so their AltIndex may reflect another view.
            // Setting it to -1 lets the next image write go through.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Before each fade step, copies the hand angles of the current mode to the target mode.
        /// The hands then do not jump when the views swap.
        /// </summary>
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            CopyHandsRotationWOFunction(mCurrentWatchDisplayMode, aWatchMode);
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        /// On the first call for a (from, to) pair it collects both modes' views and makes the
        /// incoming-only ones visible. Every call then sets opacities from aProgress. For example,
        /// with both maximum opacities at 1.0 and aProgress 0.25, outgoing-only views get 0.75 and
        /// incoming-only views get 0.25. Views found in both sets are not touched.
        /// </summary>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                // A Default source means there is no outgoing mode, so mImageFrom stays empty and
                // only incoming views fade.
                if (aDisplayModeFrom != WatchMode.Default)
                {
                    if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out List<PartAndView> imageList))
                    {
                        for (int i = 0; i < imageList.Count; i++)
                        {
                            PartAndView image = imageList[i];
                            // Dictionary.Add throws ArgumentException if two views in the list
                            // return the same hash code.
                            mImageFrom.Add(image.View.GetHashCode(), image.View);
                        }
                    }
                }

                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out List<PartAndView> imagePairList))
                {
                    for (int i = 0; i < imagePairList.Count; i++)
                    {
                        PartAndView imagePair = imagePairList[i];
                        int imageHash = imagePair.View.GetHashCode();
                        mImageTo.Add(imageHash, imagePair.View);

                        // Incoming views are made visible here. Outgoing views are only faded, not
                        // hidden; ChangeDordarioMenuMode hides them later through
                        // ChangePartsVisibleProperty.
                        if (!mImageFrom.ContainsKey(imageHash))
                        {
                            imagePair.View.IsVisible = true;
                        }
                    }
                }
            }

            // Both sets are null only when the pair still matches the Default-to-Default state
            // left by ChangeDordarioMenuMode. In that case no opacity changes.
            if (mImageFrom != null && mImageTo != null)
            {
                double opacityFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (var pair in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(pair.Key))
                    {
                        pair.Value.Opacity = opacityFrom * (1.0 - aProgress);
                    }
                }

                double opacityTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (var pair in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(pair.Key))
                    {
                        pair.Value.Opacity = opacityTo * aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the view was built for AdjustHand. Sets hand angles from a HomeTime
        /// HandAngles, pins the HourOfWorldCity view at 270, and shows only this sub-mode's views.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF7.ChangeAdjustHandMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;

            Dictionary<HandType, DordarioImage> handMap = GetHandMap(mCurrentWatchDisplayMode);
            HandAngles angles = new HandAngles(HandAngles.HWType.HomeTime);
            AdjustHandAnglesHomeTime(handMap, angles);

            // Runs after AdjustHandAnglesHomeTime, so 270 is the final angle even if that call
            // also moved this hand.
            ChangeImageAngle(handMap, HandType.HourOfWorldCity, 270);
            Log.Debug("", "WatchViewQXTF7.ChangeAdjustHandMode() : Function1={0}", 270);

            // Unlike ChangePartsVisibleProperty, this keeps each view's current opacity instead of
            // raising it to 1.0.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Does nothing unless the view was built for GuideCategory. Shows only the chosen
        /// category's views, at full opacity.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }

            Log.Debug("", "WatchViewQXTF7.ChangeGuideCategory({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// Used by the constructor's default branch. The given mode becomes the display mode, and
        /// only its button list, if any, gets views.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            mCurrentWatchDisplayMode = aWatchMode;

            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        /// <summary>
        /// Builds one complete face per menu sub-mode. Mojiban and Tokiji layers are created once
        /// with CreateParts and stay out of mModeChangeListMap, so mode switching does not hide
        /// them. LCDs, digits, buttons and hands are created separately for each of the five
        /// sub-modes and registered for show, hide and fade.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.DordarioMenu, mFace_MojibanLayer);

            // Each call creates a new view, even when several modes resolve to the same part.
            // Toggling one mode's list therefore leaves the others unaffected.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base);

            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base_Right);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base_Right);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base_Right);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mFace_LCD_Base_Right);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base_Right);

            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);

            // Only TimeAndPlace has a button entry.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mBody_Buttons);

            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);

            // The returned views are kept to build the per-mode hand maps below. The variable
            // names tie each view to its mode.
            DordarioImage imgHand_Fnc_Pre =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_Function);
            DordarioImage imgHand_Fnc_Pst =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_Function);
            DordarioImage imgHand_Fnc_Wld =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_Function);
            DordarioImage imgHand_Fnc_Hlp =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mHand_Function);
            DordarioImage imgHand_Fnc_Utl =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_Function);

            DordarioImage imgHand_Hour_Pre =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_Pst =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_Wld =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_Hlp =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_Utl =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            DordarioImage imgHand_Minute_Pre =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_Pst =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_Wld =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_Hlp =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_Utl =  CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);

            // Each map stores the function-hand view under HourOfWorldCity. GetHandMap callers and
            // ChangeImageAngle then handle it as a hand of that type.
            Dictionary<HandType, DordarioImage> preHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Pre }
                , { HandType.H, imgHand_Hour_Pre }
                , { HandType.M, imgHand_Minute_Pre }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, preHandMap);
            // Starting function-hand angles are 144 for the two GuideTop modes and WorldTimeTop,
            // and 270 for TimeAndPlace and Utility.
            imgHand_Fnc_Pre.Rotation = 144;

            Dictionary<HandType, DordarioImage> pstHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Pst }
                , { HandType.H, imgHand_Hour_Pst }
                , { HandType.M, imgHand_Minute_Pst }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, pstHandMap);
            imgHand_Fnc_Pst.Rotation = 144;

            Dictionary<HandType, DordarioImage> wldHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Wld }
                , { HandType.H, imgHand_Hour_Wld }
                , { HandType.M, imgHand_Minute_Wld }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, wldHandMap);
            imgHand_Fnc_Wld.Rotation = 144;

            Dictionary<HandType, DordarioImage> hlpHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Hlp }
                , { HandType.H, imgHand_Hour_Hlp }
                , { HandType.M, imgHand_Minute_Hlp }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_TimeAndPlace, hlpHandMap);
            imgHand_Fnc_Hlp.Rotation = 270;

            Dictionary<HandType, DordarioImage> utlHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Utl }
                , { HandType.H, imgHand_Hour_Utl }
                , { HandType.M, imgHand_Minute_Utl }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, utlHandMap);
            imgHand_Fnc_Utl.Rotation = 270;

            // Puts every registered DST part on AltImages[0] before the first city update. The
            // bool overload then resets AltIndex to -1.
            ChangeAlternativeImage(mDSTImageMap, false);
        }

        /// <summary>
        /// Same pattern as the menu build, for three AdjustHand sub-modes. The Tokiji layer is
        /// created per sub-mode instead of once, and no LCD or digit views are created.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.AdjustHand, mFace_MojibanLayer);

            // Because Tokiji is registered per sub-mode, Execute_Hand2_3 can show the white2
            // variant while Select and Execute_Hand1 show the half-opacity one.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3, mFace_TokijiLayer);

            DordarioImage imgHand_Fnc_Slt = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function);
            DordarioImage imgHand_Fnc_Ha1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_Function);
            DordarioImage imgHand_Fnc_234 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3, mHand_Function);

            DordarioImage imgHand_Hour_Slt = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_Hnd = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_HomeTimeHour12);
            DordarioImage imgHand_Hour_234 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3, mHand_HomeTimeHour12);

            DordarioImage imgHand_Minute_Slt = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_Hnd = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1, mHand_HomeTimeMinute);
            DordarioImage imgHand_Minute_234 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand2_3, mHand_HomeTimeMinute);

            Dictionary<HandType, DordarioImage> selectHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Slt }
                , { HandType.H, imgHand_Hour_Slt }
                , { HandType.M, imgHand_Minute_Slt }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, selectHandMap);
            imgHand_Fnc_Slt.Rotation = 270;

            Dictionary<HandType, DordarioImage> hand1HandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_Ha1 }
                , { HandType.H, imgHand_Hour_Hnd }
                , { HandType.M, imgHand_Minute_Hnd }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1, hand1HandMap);
            imgHand_Fnc_Ha1.Rotation = 270;

            Dictionary<HandType, DordarioImage> hand234HandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc_234 }
                , { HandType.H, imgHand_Hour_234 }
                , { HandType.M, imgHand_Minute_234 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand2_3, hand234HandMap);
            imgHand_Fnc_234.Rotation = 270;

        }

        /// <summary>
        /// Creates button views per guide category. Which categories get views depends on the
        /// entries mBody_Buttons holds for them.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
        }

        /// <summary>
        /// Single-mode build in which every part goes through CreateParts. Nothing enters
        /// mModeChangeListMap, which stays empty, so the visibility methods change nothing. Digits
        /// are still registered under BtOnGuidance, and that is also the display mode, so Update
        /// reaches them.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            CreateParts(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base);
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base_Right);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);

            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);

            DordarioImage imgHand_Fnc = CreateParts(WatchMode.BtOnGuidance, mHand_Function);
            DordarioImage imgHand_Hour = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage imgHand_Minute = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);

            Dictionary<HandType, DordarioImage> preHandMap = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.HourOfWorldCity, imgHand_Fnc }
                , { HandType.H, imgHand_Hour }
                , { HandType.M, imgHand_Minute }
            };
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, preHandMap);
            imgHand_Fnc.Rotation = 144;

            // Clears AltIndex so the first Update writes every digit, even if a shared part
            // already records that index.
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        /// <summary>
        /// Does nothing when the mode has no hand map. H gets Hour12Angle, M gets MinuteAngle and S
        /// gets SecondAngle, each computed by HandAngles from the given time.
        /// </summary>
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            Dictionary<HandType, DordarioImage> handMap = GetHandMap(aWatchMode);
            if (handMap != null)
            {
                HandAngles angles = new HandAngles(aDateTime);
                ChangeImageAngle(handMap, HandType.H, angles.Hour12Angle);
                ChangeImageAngle(handMap, HandType.M, angles.MinuteAngle);
                ChangeImageAngle(handMap, HandType.S, angles.SecondAngle);
            }
        }

        /// <summary>
        /// Shows only aWatchMode's views and sets their opacity to 1.0, undoing any partial fade.
        /// Views of other modes are hidden but keep their opacity.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            List<WatchMode> keyList = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < keyList.Count; i++)
            {
                WatchMode mode = keyList[i];
                if (mModeChangeListMap.TryGetValue(mode, out List<PartAndView> viewList))
                {
                    foreach (PartAndView view in viewList)
                    {
                        view.View.IsVisible = (mode == aWatchMode);
                        if (mode == aWatchMode)
                        {
                            view.View.Opacity = 1.0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visibility-only version: shown views keep whatever opacity they already have.
        /// </summary>
        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            List<WatchMode> keyList = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < keyList.Count; i++)
            {
                WatchMode mode = keyList[i];
                if (mModeChangeListMap.TryGetValue(mode, out List<PartAndView> viewList))
                {
                    foreach (PartAndView view in viewList)
                    {
                        view.View.IsVisible = (mode == aWatchMode);
                    }
                }
            }
        }

        /// <summary>
        /// Skips equal modes and a missing hand map on either side.
        /// </summary>
        private void CopyHandsRotationWOFunction(WatchMode aModeFrom, WatchMode aModeTo)
        {
            if (aModeFrom == aModeTo)
            {
                return;
            }

            Dictionary<HandType, DordarioImage> handMapFrom = GetHandMap(aModeFrom);
            Dictionary<HandType, DordarioImage> handMapTo = GetHandMap(aModeTo);

            if (handMapFrom == null || handMapTo == null)
            {
                return;
            }

            // Copies only the types in mHandTypes4Copy. A hand missing on either side, or the same
            // view on both sides, is skipped.
            foreach (HandType aHandType in mHandTypes4Copy)
            {
                DordarioImage imageFrom = handMapFrom.GetValueOrDefault(aHandType);
                DordarioImage imageTo = handMapTo.GetValueOrDefault(aHandType);
                if (imageFrom != null && imageTo != null && !imageFrom.Equals(imageTo))
                {
                    imageTo.Rotation = imageFrom.Rotation;
                }
            }
        }

        /// <summary>
        /// Enum values match array slots only for AmPm (0). ChangeDigitalPartImage uses fixed slots
        /// for the others: Hour 1-2, Minute 3-4, Second 5-6, Month 7-8, Day 9-10, Week 11.
        /// </summary>
        enum DigitalPart
        {
            AmPm,
            Hour,
            Minute,
            Second,
            Month,
            Day,
            Week
        }

        /// <summary>
        /// Resets the cached AltIndex of every digit part registered for the mode, without changing
        /// any image. The next write is then not skipped by the AltIndex check in
        /// ChangeAlternativeImage. A mode with no digit array is ignored.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] views))
            {
                foreach (PartAndView view in views)
                {
                    if (view != null)
                    {
                        view.Part.AltIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Formats one time with the invariant culture and reads single characters at fixed
        /// positions. "0123456789".IndexOf turns each digit character into a table index. Unwritten
        /// slots stay 0, but slots without a registered part are null and are skipped.
        /// </summary>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            string displayTime;
            int[] indexes = new int[12];

            // WorldTimeTop shows the world time's hour, minute and second in slots 0-6. Every
            // other mode shows the home time's month, day and second in slots 5-10, plus AM/PM in
            // slot 0.
            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop)
            {
                if (Is24HourClock)
                {
                    // "t HH mm ss" for 21:07:09 gives "P 21 07 09": designator at 0, hour at 2-3,
                    // minute at 5-6, second at 8-9.
                    displayTime = aWorldTim.ToString("t HH mm ss", System.Globalization.CultureInfo.InvariantCulture);
                    indexes[(int)DigitalPart.AmPm] = 0;
                }
                else
                {
                    displayTime = aWorldTim.ToString("t hh mm ss", System.Globalization.CultureInfo.InvariantCulture);
                    // With "hh", the same time gives "P 09 07 09", and 'P' at position 0 gives
                    // AM/PM index 1. Any character other than A or P yields -1, and the part falls
                    // back to its ResId.
                    indexes[(int)DigitalPart.AmPm] = "AP".IndexOf(displayTime[0]);
                }

                indexes[1] = "0123456789".IndexOf(displayTime[2]);
                indexes[2] = "0123456789".IndexOf(displayTime[3]);

                indexes[3] = "0123456789".IndexOf(displayTime[5]);
                indexes[4] = "0123456789".IndexOf(displayTime[6]);

                indexes[5] = "0123456789".IndexOf(displayTime[8]);
                indexes[6] = "0123456789".IndexOf(displayTime[9]);
            }
            else
            {
                // Both branches use the same format. They differ only in the AM/PM index, which is
                // fixed at 0 for a 24-hour clock.
                if (Is24HourClock)
                {
                    // "MM dd ss t" for 3 March at 14:27:05 gives "03 14 05 P": month at 0-1, day
                    // at 3-4, second at 6-7, designator at 9.
                    displayTime = aHomeTime.ToString("MM dd ss t", System.Globalization.CultureInfo.InvariantCulture);
                    indexes[(int)DigitalPart.AmPm] = 0;
                }
                else
                {
                    displayTime = aHomeTime.ToString("MM dd ss t", System.Globalization.CultureInfo.InvariantCulture);
                    indexes[(int)DigitalPart.AmPm] = "AP".IndexOf(displayTime[9]);
                }

                // In that example, slots 7-8 get 0 and 3, so the zero-suppressing month tens digit
                // is blank. Slots 9-10 get 1 and 4, and slots 5-6 get 0 and 5.
                indexes[7] = "0123456789".IndexOf(displayTime[0]);
                indexes[8] = "0123456789".IndexOf(displayTime[1]);

                indexes[9] = "0123456789".IndexOf(displayTime[3]);
                indexes[10] = "0123456789".IndexOf(displayTime[4]);

                indexes[5] = "0123456789".IndexOf(displayTime[6]);
                indexes[6] = "0123456789".IndexOf(displayTime[7]);
            }

            // A mode with no registered digits is left unchanged.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] views))
            {
                ChangeAlternativeImage(views, indexes);
            }
        }

        /// <summary>
        /// Writes one field of the given mode. The value is formatted as two digits and split into
        /// tens and units indexes, which are paired with the two slots of that field. AmPm and Week
        /// use the raw value as a single index.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            // For example, 7 gives "07", so the indexes become 0 and 7.
            string displayTime = aValue.ToString("00");
            int[] indexes = new int[2];
            indexes[0] = "0123456789".IndexOf(displayTime[0]);
            indexes[1] = "0123456789".IndexOf(displayTime[1]);

            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] views))
            {
                PartAndView[] changeViews = new PartAndView[2];
                switch (aPart)
                {
                    // The second entry is null and the per-part overload ignores null, so only the
                    // AM/PM view changes.
                    case DigitalPart.AmPm:
                        indexes[0] = aValue;
                        indexes[1] = 0;
                        changeViews[0] = views[(int)DigitalPart.AmPm];
                        changeViews[1] = null;
                        break;

                    // For Hour 9, slots 1 and 2 get indexes 0 and 9. The red hour tens table maps
                    // 0 to blank, so 9 shows without a leading zero.
                    case DigitalPart.Hour:
                        changeViews[0] = views[1];
                        changeViews[1] = views[2];
                        break;

                    case DigitalPart.Minute:
                        changeViews[0] = views[3];
                        changeViews[1] = views[4];
                        break;

                    case DigitalPart.Second:
                        changeViews[0] = views[5];
                        changeViews[1] = views[6];
                        break;

                    case DigitalPart.Month:
                        changeViews[0] = views[7];
                        changeViews[1] = views[8];
                        break;

                    case DigitalPart.Day:
                        changeViews[0] = views[9];
                        changeViews[1] = views[10];
                        break;

                    // If no part was registered at slot 11, the entry is null and nothing changes.
                    case DigitalPart.Week:
                        indexes[0] = aValue;
                        indexes[1] = 0;
                        changeViews[0] = views[11];
                        changeViews[1] = null;
                        break;
                }

                // No view changes when aPart matches none of the cases, because both entries of
                // changeViews stay null.
                ChangeAlternativeImage(changeViews, indexes);
            }
        }

        /// <summary>
        /// Applies the same DST flag to every entry of the map.
        /// </summary>
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            foreach (var pair in aPartMap)
            {
                ChangeAlternativeImage(pair.Value, aValue);
            }
        }

        /// <summary>
        /// Pairs parts and indexes by position and stops at the shorter array.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }


        /// <summary>
        /// Maps false to AltImages[0] and true to AltImages[1]. A null pair is ignored.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                int index = (aValue)? 1 : 0;
                ChangeAlternativeImage(aPart, index);
                // Resetting to -1 after the write means the next call with either flag is not
                // skipped by the AltIndex check.
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Sets the view's Source to AltImages[aIndex], or back to ResId when aIndex is negative.
        /// AltIndex is updated only when the resource lookup succeeds and the view is a
        /// DordarioImage, so a failed attempt is retried on the next call.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null)
            {
                WPartsQXTF7 aParts = aPart.Part;
                // Skips the write when the cached index already matches. Because parts are shared,
                // this check is why callers reset AltIndex to -1 first.
                if (aParts.AltIndex != aIndex)
                {
                    PartsId id;
                    // A non-negative index must lie within AltImages, and AltImages must be set.
                    // The tables above have two or ten entries.
                    if (aIndex < 0)         { id = aParts.ResId;                }
                    else                    { id = aParts.AltImages[aIndex];    }

                    // An id missing from mPartsResources leaves both the image and AltIndex
                    // unchanged.
                    if (mPartsResources.TryGetValue(id, out string res))
                    {
                        if (aPart.View is DordarioImage image)
                        {
                            image.Source = res;
                            aParts.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a view for the part resolved for the mode, attaches it to the body and registers
        /// it for digit or DST updates. It is not added to mModeChangeListMap, so visibility
        /// switching leaves it alone. Returns null if the resolved part is missing or is not a
        /// WPartsQXTF7.
        /// </summary>
        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXTF7 aParts = GetParts(aWatchMode, aPartMap) as WPartsQXTF7;
            if (aParts != null)
            {
                DordarioImage partView = CreatePartsImage(aParts);
                AddChildrenRelativeWatchBody(aParts, partView);

                // Registration happens after the view is attached, so every view in the lookup
                // maps is already on the body.
                AppendModeChangeDigitList(aWatchMode, aParts, partView);

                return partView;
            }

            return null;
        }

        /// <summary>
        /// List form of CreateParts. Each WPartsQXTF7 in the resolved list gets a view and digit or
        /// DST registration, and other entries are skipped.
        /// </summary>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            List<wParts> aPartList = GetPartsList(aWatchMode, aPartMap);
            if (aPartList != null)
            {
                for (int i = 0; i < aPartList.Count; i++)
                {
                    WPartsQXTF7 aParts = aPartList[i] as WPartsQXTF7;
                    if (aParts != null)
                    {
                        DordarioImage partView = CreatePartsImage(aParts);
                        AddChildrenRelativeWatchBody(aParts, partView);

                        AppendModeChangeDigitList(aWatchMode, aParts, partView);
                    }
                }
            }
        }

        /// <summary>
        /// Same as CreateParts, but also adds the view to the mode's list in mModeChangeListMap,
        /// which ChangePartsVisibleProperty and FadeWatchMode read.
        /// </summary>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXTF7 aParts = GetParts(aWatchMode, aPartMap) as WPartsQXTF7;
            if (aParts != null)
            {
                DordarioImage partView = CreatePartsImage(aParts);
                AddChildrenRelativeWatchBody(aParts, partView);

                // The view goes into both the visibility list and the digit or DST lookup, so a
                // digit view can be hidden, faded and rewritten.
                AppendModeChangeImageList(aWatchMode, aParts, partView);
                AppendModeChangeDigitList(aWatchMode, aParts, partView);

                return partView;
            }

            return null;
        }

        /// <summary>
        /// List form of CreatePartsAndSetModChgLst. Entries that are not WPartsQXTF7 get no view.
        /// </summary>
        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            List<wParts> aPartList = GetPartsList(aWatchMode, aPartMap);
            if (aPartList != null)
            {
                for (int i = 0; i < aPartList.Count; i++)
                {
                    WPartsQXTF7 aParts = aPartList[i] as WPartsQXTF7;
                    if (aParts != null)
                    {
                        DordarioImage partView = CreatePartsImage(aParts);
                        AddChildrenRelativeWatchBody(aParts, partView);

                        AppendModeChangeImageList(aWatchMode, aParts, partView);
                        AppendModeChangeDigitList(aWatchMode, aParts, partView);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the mode's list on first use. The list keeps creation order and accepts repeated
        /// parts.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXTF7 aPart, View aView)
        {
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out List<PartAndView> viewList))
            {
                viewList = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, viewList);
            }

            viewList.Add(new PartAndView(aPart, aView));
        }

        /// <summary>
        /// Sends a new view to the lookup its updater reads. TimeDST parts go to mDSTImageMap, and
        /// digit parts with a DigitPos go to the mode's 12-slot array. Other parts are not
        /// registered.
        /// </summary>
        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXTF7 aPart, DordarioImage aImage)
        {
            if (aPart.IsDSTPart)
            {
                // Dictionary.Add throws ArgumentException if a second DST part is created for the
                // same mode.
                mDSTImageMap.Add(aWatchMode, new PartAndView(aPart, aImage));
                return;
            }

            // IsDigitalDigit depends only on category. The DigitPos check leaves out any such part
            // that keeps the default -1.
            if (aPart.IsDigitalDigit && aPart.DigitPos >= 0)
            {
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] views))
                {
                    // 12 slots cover DigitPos 0 to 11. A DigitPos of 12 or more would throw
                    // IndexOutOfRangeException on the write below.
                    views = new PartAndView[12];
                    mModeChangeDigitArrayMap.Add(aWatchMode, views);
                }

                // A later part with the same DigitPos in the same mode replaces the earlier one.
                views[aPart.DigitPos] = new PartAndView(aPart, aImage);
            }
        }

        /// <summary>
        /// Adds the sub-mode entries needed by the branch the constructor takes; other modes add
        /// nothing. Each Add throws if the key already exists, so this must run once per instance,
        /// before any view is created.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // WorldTimeTop gets the red LCD bases and a red digit list that shows hour,
                    // colon, minute and red seconds instead of the date.
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);
                    mFace_LCD_Base_Right.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Right_Red);

                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>()
                    {
                        mParts_Face_TimeP_Red
                        , mParts_Face_TimeH1_Red
                        , mParts_Face_TimeH0_Red
                        , mParts_Face_TimeColon_Red
                        , mParts_Face_TimeM1_Red
                        , mParts_Face_TimeM0_Red
                        , mParts_Face_TimeS1_Red
                        , mParts_Face_TimeS0_Red
                    });

                    // The GuideTop and WorldTimeTop modes resolve white hands. TimeAndPlace and
                    // Utility get no hand entries here.
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_FuncHand_White);

                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);

                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);

                    mBody_Buttons.Add(WatchMode.DordarioMenu_TimeAndPlace, new List<wParts>() { mParts_Body_Button1 });
                    break;

                // BtOnGuidance only swaps in white hands. Its LCD and digit parts come from the
                // Default entries.
                case WatchMode.BtOnGuidance:
                    mHand_Function.Add(WatchMode.BtOnGuidance, mParts_Hand_FuncHand_White);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    break;

                // Adds half-opacity Mojiban and LCD under the AdjustHand key. Select gets the half
                // Tokiji and white hands. Execute_Hand1 gets the half Tokiji, a white function
                // hand, and half hour and minute hands. Execute_Hand2_3 gets the white2 Tokiji, a
                // half function hand, and white hour and minute hands.
                case WatchMode.AdjustHand:
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, mParts_Face_Mojiban_Half);
                    mFace_LCD_Base.Add(WatchMode.AdjustHand, mParts_Face_LCD_Half);

                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand2_3, mParts_Face_Tokiji_White_2);

                    mHand_Function.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand2_3, mParts_Hand_FuncHand_Half);

                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand2_3, mParts_Hand_HomeTimeHour12_White);

                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand2_3, mParts_Hand_HomeTimeMinute_White);
                    break;
            }
        }

        /// <summary>
        /// Fills the PartsId-to-resource-name table that ChangeAlternativeImage reads. An id
        /// missing here makes swaps to it do nothing. Each Add throws on a duplicate id, so it runs
        /// once, from the constructor, on a fresh dictionary.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            mPartsResources.Add(PartsId.L31_w_num_00,           "qx_tf7_watch_num_0");
            mPartsResources.Add(PartsId.L31_w_num_01,           "qx_tf7_watch_num_1");
            mPartsResources.Add(PartsId.L31_w_num_02,           "qx_tf7_watch_num_2");
            mPartsResources.Add(PartsId.L31_w_num_03,           "qx_tf7_watch_num_3");
            mPartsResources.Add(PartsId.L31_w_num_04,           "qx_tf7_watch_num_4");
            mPartsResources.Add(PartsId.L31_w_num_05,           "qx_tf7_watch_num_5");
            mPartsResources.Add(PartsId.L31_w_num_06,           "qx_tf7_watch_num_6");
            mPartsResources.Add(PartsId.L31_w_num_07,           "qx_tf7_watch_num_7");
            mPartsResources.Add(PartsId.L31_w_num_08,           "qx_tf7_watch_num_8");
            mPartsResources.Add(PartsId.L31_w_num_09,           "qx_tf7_watch_num_9");

            mPartsResources.Add(PartsId.L31_w_num_00_red,       "qx_tf7_watch_num_0_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red,       "qx_tf7_watch_num_1_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red,       "qx_tf7_watch_num_2_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red,       "qx_tf7_watch_num_3_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red,       "qx_tf7_watch_num_4_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red,       "qx_tf7_watch_num_5_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red,       "qx_tf7_watch_num_6_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red,       "qx_tf7_watch_num_7_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red,       "qx_tf7_watch_num_8_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red,       "qx_tf7_watch_num_9_red");

            mPartsResources.Add(PartsId.L31_w_big_num_00,       "qx_tf7_watch_bignum_0");
            mPartsResources.Add(PartsId.L31_w_big_num_01,       "qx_tf7_watch_bignum_1");
            mPartsResources.Add(PartsId.L31_w_big_num_02,       "qx_tf7_watch_bignum_2");
            mPartsResources.Add(PartsId.L31_w_big_num_03,       "qx_tf7_watch_bignum_3");
            mPartsResources.Add(PartsId.L31_w_big_num_04,       "qx_tf7_watch_bignum_4");
            mPartsResources.Add(PartsId.L31_w_big_num_05,       "qx_tf7_watch_bignum_5");
            mPartsResources.Add(PartsId.L31_w_big_num_06,       "qx_tf7_watch_bignum_6");
            mPartsResources.Add(PartsId.L31_w_big_num_07,       "qx_tf7_watch_bignum_7");
            mPartsResources.Add(PartsId.L31_w_big_num_08,       "qx_tf7_watch_bignum_8");
            mPartsResources.Add(PartsId.L31_w_big_num_09,       "qx_tf7_watch_bignum_9");

            mPartsResources.Add(PartsId.L31_w_big_num_00_red,   "qx_tf7_watch_bignum_0_red");
            mPartsResources.Add(PartsId.L31_w_big_num_01_red,   "qx_tf7_watch_bignum_1_red");
            mPartsResources.Add(PartsId.L31_w_big_num_02_red,   "qx_tf7_watch_bignum_2_red");
            mPartsResources.Add(PartsId.L31_w_big_num_03_red,   "qx_tf7_watch_bignum_3_red");
            mPartsResources.Add(PartsId.L31_w_big_num_04_red,   "qx_tf7_watch_bignum_4_red");
            mPartsResources.Add(PartsId.L31_w_big_num_05_red,   "qx_tf7_watch_bignum_5_red");
            mPartsResources.Add(PartsId.L31_w_big_num_06_red,   "qx_tf7_watch_bignum_6_red");
            mPartsResources.Add(PartsId.L31_w_big_num_07_red,   "qx_tf7_watch_bignum_7_red");
            mPartsResources.Add(PartsId.L31_w_big_num_08_red,   "qx_tf7_watch_bignum_8_red");
            mPartsResources.Add(PartsId.L31_w_big_num_09_red,   "qx_tf7_watch_bignum_9_red");

            mPartsResources.Add(PartsId.L31_w_num_colon_red,    "qx_tf7_watch_num_dot_red");
            mPartsResources.Add(PartsId.L31_w_num_colon,        "qx_tf7_watch_num_dot");
            mPartsResources.Add(PartsId.L31_w_num_p_red,        "qx_tf7_watch_lcd_p_red");
            mPartsResources.Add(PartsId.L31_w_num_p,            "qx_tf7_watch_lcd_p");
            mPartsResources.Add(PartsId.L31_w_num_dot,          "qx_tf7_watch_num_colon");
            mPartsResources.Add(PartsId.L31_w_num_dot_red,      "qx_tf7_watch_num_colon_red");
            mPartsResources.Add(PartsId.L31_w_right_lcd,        "qx_tf7_watch_right_lcd");
            mPartsResources.Add(PartsId.L31_w_right_lcd_red,    "qx_tf7_watch_right_lcd_red");

            mPartsResources.Add(PartsId.L30_w_lcd_base,         "qx_tf7_watch_base_lcd");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red,     "qx_tf7_watch_base_lcd_red");
            mPartsResources.Add(PartsId.L28_w_guide_btns1,      "qx_tf7_watch_guide_btns1");

            mPartsResources.Add(PartsId.L19_w_hand_main_m,      "qx_tf7_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_tf7_watch_hand_main_m_wh");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red,  "qx_tf7_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h,      "qx_tf7_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_tf7_watch_hand_main_h_wh");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red,  "qx_tf7_watch_hand_main_h_red");

            mPartsResources.Add(PartsId.L17_w_tokiji,           "qx_tf7_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white,     "qx_tf7_watch_tokiji_wh");
            mPartsResources.Add(PartsId.L17_w_tokiji_white2,    "qx_tf7_watch_tokiji_wh2");
            mPartsResources.Add(PartsId.L17_w_hand_func,        "qx_tf7_watch_hand_function");
            mPartsResources.Add(PartsId.L17_w_hand_func_white,  "qx_tf7_watch_hand_function_wh");
            mPartsResources.Add(PartsId.L17_w_hand_func_red,    "qx_tf7_watch_hand_function_red");

            mPartsResources.Add(PartsId.L6_w_mojiban,           "qx_tf7_watch_mojiban");
            mPartsResources.Add(PartsId.L2_w_base,              "qx_tf7_watch_base");
            mPartsResources.Add(PartsId.L1_w_bg,                "qx_tf7_watch_bg");
            mPartsResources.Add(PartsId.L1_w_guide_base,        "qx_tf7_guide_base");
            mPartsResources.Add(PartsId.L0_w_blank,             "");
        }

        /// <summary>
        /// Describes a part with per-category layout defaults and the state used for image
        /// swapping. AltImages lists candidate ids, AltIndex caches the index last written, and
        /// DigitPos selects a slot in the digit array.
        /// </summary>
        class WPartsQXTF7 : wParts
        {
            /// <summary>
            /// FunctionHand and HomeTimeHands parts count as flash hands.
            /// </summary>
            internal override bool IsFlashHands
                => (mPartsCategory == PartsCate.FunctionHand || mPartsCategory == PartsCate.HomeTimeHands);
            
            /// <summary>
            /// The range test depends on the declaration order of PartsCate. Every category between
            /// FaceTime and FaceDate in that order, plus TimeP, counts as a digit.
            /// </summary>
            internal bool IsDigitalDigit
                => (mPartsCategory == PartsCate.TimeP || (PartsCate.FaceTime <= mPartsCategory && mPartsCategory <= PartsCate.FaceDate));

            internal bool IsDSTPart
                => (mPartsCategory == PartsCate.TimeDST);

            /// <summary>
            /// Indexed by AltIndex values from ChangeAlternativeImage. Null for parts that only
            /// ever show their ResId.
            /// </summary>
            internal PartsId[] AltImages
            {
                get;
                set;
            }

            /// <summary>
            /// -1 means no alternative has been written. Because part objects are shared, this
            /// records the last write made through any view of the part.
            /// </summary>
            internal int AltIndex
            {
                get;
                set;
            } = -1;

            /// <summary>
            /// -1 keeps the part out of the digit array.
            /// </summary>
            internal int DigitPos
            {
                get;
                set;
            } = -1;

            /// <summary>
            /// The switch sets defaults for the category. Object initializers on the static parts
            /// run afterwards and override any of these values. Categories not listed, such as
            /// Outer and TimeDST, get nothing from this switch.
            /// </summary>
            internal WPartsQXTF7(PartsCate aPartCategory)
                : base(aPartCategory)
            {
                switch (mPartsCategory)
                {
                    case PartsCate.Face:
                        mSize = 170;
                        OffsetY = 0;
                        OffsetX = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.HomeTimeHands:
                        mSize = 170;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 240;
                        Height = 144;
                        break;

                    case PartsCate.FaceBaseLayer:
                        mSize = 160;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    // The LCD window and the AM/PM part share the same 40 by 40 box at OffsetY 68,
                    // and both set IsBottomOrigin.
                    case PartsCate.LCDWindow:
                        mSize = 40;
                        OffsetX = 0;
                        OffsetY = 68;
                        Width = mSize;
                        Height = mSize;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.TimeP:
                        mSize = 40;
                        OffsetX = 0;
                        OffsetY = 68;
                        Width = mSize;
                        Height = mSize;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.DateHyphen:
                        OffsetX = 0;
                        OffsetY = 52;
                        Width = 4;
                        Height = 8;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;                        

                    case PartsCate.TimeColon:
                    case PartsCate.FaceDate:
                        OffsetX = 0;
                        OffsetY = 53;
                        Width = 5;
                        Height = 10;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceTime:
                        OffsetX = 0;
                        OffsetY = 53;
                        Width = 5;
                        Height = 10;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.LCDWindowRight:
                        OffsetX = 47.5;
                        OffsetY = 40 - 30;
                        Width = 32;
                        Height = 20;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceTimeRight:
                        OffsetX = 47.5;
                        OffsetY = 6.5;
                        Width = 8;
                        Height = 13;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FunctionHand:
                        mSize = 60;
                        OffsetX = -44.5;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                }
            }

            /// <summary>
            /// Combines category, resource id, DigitPos and OffsetX with XOR. For example, DateM1
            /// and DateD1 share category and ResId but differ in DigitPos (7 and 9) and OffsetX (-9
            /// and 6.5), so those terms differ. All inputs are settable, so changing one changes
            /// the code.
            /// </summary>
            public override int GetHashCode()
            {
                int keyCat = ((int)mPartsCategory) << 24;
                int keyRes = ((int)ResId) << 8;
                int keyPos = DigitPos;
                int keyOfst = OffsetX.GetHashCode();
                return keyCat ^ keyRes ^ keyPos ^ keyOfst;
            }
        }

        /// <summary>
        /// Pairs a view with the part it was built from. Updaters read AltImages and AltIndex on
        /// the part and write Source on the view.
        /// </summary>
        class PartAndView
        {
            internal WPartsQXTF7 Part
            {
                get;
                private set;
            }

            internal View View
            {
                get;
                private set;
            }

            internal PartAndView(WPartsQXTF7 aPart = null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }
    }
}
