using System;
using System.Collections.Generic;
using System.Globalization;

using Xamarin.Forms;

using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// Concrete WatchView whose parts are WPartsQXSL9 definitions; every view it creates is kept in
    /// a mode-keyed map, so later calls reach hands, digits and DST marks directly instead of
    /// searching the visual tree.
    /// </summary>
    internal class WatchViewQXSL9 : WatchView
    {
        /// <summary>
        /// For each display mode, a twelve-slot array of LCD parts indexed by DigitPos: 0 AM/PM
        /// mark, 1–2 hour, 3–4 minute, 5–6 second, 7–8 month, 9–10 day, 11 weekday. Slots a mode
        /// has no part for stay null, and every redraw path skips null slots.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// DST indicator per display mode. There can be at most one per mode, because
        /// AppendModeChangeDigitList uses Dictionary.Add, which throws on a second entry for the
        /// same mode.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;

        /// <summary>
        /// Views leaving the screen in the current crossfade, keyed by View.GetHashCode.
        /// FadeWatchMode fills it when the from/to pair changes, and ChangeDordarioMenuMode clears
        /// it.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Views entering in the current crossfade, keyed the same way. A view whose hash is also
        /// in mImageFrom counts as shared, and FadeWatchMode leaves its opacity alone.
        /// </summary>
        private Dictionary<int, View> mImageTo;

        #region View Size, Position

        /// <summary>
        /// Same numbers as the Width and Height given to mParts_Body_Bg and mParts_Body_Guide, so
        /// the body image fills the declared body size.
        /// </summary>
        internal override double BODY_WIDTH => 290;
        internal override double BODY_HEIGHT => 504;

        #endregion

        #region Instance Methods

        /// <summary>
        /// Second, minute, 12-hour and Battery. In every hand map built here, Battery is bound to
        /// the function-hand image, so battery updates turn that hand.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        /// <summary>
        /// Same as HandTypes minus Battery, which keeps the function hand out of the flash layer.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// Equals the 171 square that WPartsQXSL9 gives FaceBaseLayer parts.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 171;
        }

        #endregion

        #region Parts Settings

        /// <summary>
        /// Function-hand angle per battery level, in steps of 18 degrees with neighbouring levels
        /// sharing an angle: Full and High 306, LOW and Caution 270, Charge and Unknown 234.
        /// AdjustBatteryLevel reads it with GetValueOrDefault, so a level missing here turns the
        /// hand to 0.
        /// </summary>
        private static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles
            = new Dictionary<WatchConstants.BatteryLevel, double>
        {
            { WatchConstants.BatteryLevel.Full, 306},
            { WatchConstants.BatteryLevel.High, 306},
            { WatchConstants.BatteryLevel.Middle, 288},
            { WatchConstants.BatteryLevel.LOW, 270},
            { WatchConstants.BatteryLevel.Caution, 270},
            { WatchConstants.BatteryLevel.Empty, 252},
            { WatchConstants.BatteryLevel.Charge, 234},
            { WatchConstants.BatteryLevel.Unknown, 234}
        };

        /// <summary>
        /// Peak opacity of a sub-mode's views during FadeWatchMode. Only these four DordarioMenu
        /// sub-modes are listed. Any other mode gets 0 from GetValueOrDefault, so its views would
        /// fade toward, or out from, zero opacity.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect, 1 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1 },
            { WatchMode.DordarioMenu_WorldTimeTop, 1 },
            { WatchMode.DordarioMenu_Utility, 1 }
        };

        /// <summary>
        /// Two-entry table for the bool overload of ChangeAlternativeImage: false selects entry 0
        /// (L0_w_blank) and true selects entry 1, the DST image.
        /// </summary>
        private static readonly PartsId[] DSTParts = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst
        };

        /// <summary>
        /// Red counterpart used only by the world-time LCD list.
        /// </summary>
        private static readonly PartsId[] DSTParts_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst_red
        };

        /// <summary>
        /// AM/PM slot table. ChangeDigitArrayImage writes 0 for an 'A' designator, and always in
        /// 24-hour display, and 1 for 'P', so only PM selects the second entry.
        /// </summary>
        private static readonly PartsId[] Time_AMPM_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_p_red
        };

        /// <summary>
        /// Ordered Sunday first. This matches InvariantCulture's AbbreviatedDayNames and the
        /// modulo-7 value from AdjustWeek, so an index from either path lands on the matching
        /// weekday image.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[]
        {
            PartsId.L31_w_sunday,
            PartsId.L31_w_monday,
            PartsId.L31_w_tuesday,
            PartsId.L31_w_wednesday,
            PartsId.L31_w_thursday,
            PartsId.L31_w_friday,
            PartsId.L31_w_saturday
        };

        /// <summary>
        /// Tens-digit table for month and day. Entry 0 is L0_w_blank instead of a zero digit, which
        /// suppresses a leading zero: day 05 gives tens index 0, selecting L0_w_blank, while the
        /// units part shows 5.
        /// </summary>
        private static readonly PartsId[] Digits_Date_0Suppress = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_01,
            PartsId.L31_w_num_02,
            PartsId.L31_w_num_03,
            PartsId.L31_w_num_04,
            PartsId.L31_w_num_05,
            PartsId.L31_w_num_06,
            PartsId.L31_w_num_07,
            PartsId.L31_w_num_08,
            PartsId.L31_w_num_09
        };

        /// <summary>
        /// Units-digit table; here index 0 is a real zero digit, so 10 or 20 keeps its final zero.
        /// </summary>
        private static readonly PartsId[] Digits_Date = new PartsId[]
        {
            PartsId.L31_w_num_00,
            PartsId.L31_w_num_01,
            PartsId.L31_w_num_02,
            PartsId.L31_w_num_03,
            PartsId.L31_w_num_04,
            PartsId.L31_w_num_05,
            PartsId.L31_w_num_06,
            PartsId.L31_w_num_07,
            PartsId.L31_w_num_08,
            PartsId.L31_w_num_09
        };

        /// <summary>
        /// Red tens-hour table with the same leading-zero suppression; only the world-time hour
        /// tens part uses it.
        /// </summary>
        private static readonly PartsId[] Digits_Time_0Suppress_Red = new PartsId[]
        {
            PartsId.L0_w_blank,
            PartsId.L31_w_wt_01_red,
            PartsId.L31_w_wt_02_red,
            PartsId.L31_w_wt_03_red,
            PartsId.L31_w_wt_04_red,
            PartsId.L31_w_wt_05_red,
            PartsId.L31_w_wt_06_red,
            PartsId.L31_w_wt_07_red,
            PartsId.L31_w_wt_08_red,
            PartsId.L31_w_wt_09_red
        };

        /// <summary>
        /// Red full digit table, shared by hour units and both minute and second digits, so minute
        /// 07 keeps its zero.
        /// </summary>
        private static readonly PartsId[] Digits_Time_Red = new PartsId[]
        {
            PartsId.L31_w_wt_00_red,
            PartsId.L31_w_wt_01_red,
            PartsId.L31_w_wt_02_red,
            PartsId.L31_w_wt_03_red,
            PartsId.L31_w_wt_04_red,
            PartsId.L31_w_wt_05_red,
            PartsId.L31_w_wt_06_red,
            PartsId.L31_w_wt_07_red,
            PartsId.L31_w_wt_08_red,
            PartsId.L31_w_wt_09_red
        };

        #region Parts Define

        /// <summary>
        /// Object initializers run after the WPartsQXSL9 constructor, so the Width and Height set
        /// here replace the 172 square that the Outer case assigns.
        /// </summary>
        private static readonly wParts mParts_Body_Bg
            = new WPartsQXSL9(PartsCate.Outer)
            {
                ResId = PartsId.L1_w_bg,
                Width = 290,
                Height = 504
            };
        /// <summary>
        /// Background used when the constructor builds GuideCategory or any mode that reaches its
        /// default branch.
        /// </summary>
        private static readonly wParts mParts_Body_Guide
            = new WPartsQXSL9(PartsCate.Outer)
            {
                ResId = PartsId.L1_w_guide_base,
                Width = 290,
                Height = 504
            };

        /// <summary>
        /// Base face layer under Default; views built from it are created with CreateParts and are
        /// never hidden by sub-mode switching.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece
            = new WPartsQXSL9(PartsCate.FaceBaseLayer)
            {
                ResId = PartsId.L2_w_base
            };
        /// <summary>
        /// Same image as mParts_Face_Timepiece at half opacity, registered for AdjustHand by
        /// InitWatchParts. The two share category, ResId, DigitPos and OffsetX, so their
        /// GetHashCode values are equal.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece_Half
            = new WPartsQXSL9(PartsCate.FaceBaseLayer)
            {
                ResId = PartsId.L2_w_base,
                Opacity = 0.5
            };

        /// <summary>
        /// Function base layer; InitWatchParts swaps in the half-opacity variant for three
        /// AdjustHand sub-modes.
        /// </summary>
        private static readonly wParts mParts_Face_FuncBase
            = new WPartsQXSL9(PartsCate.FunctionWindow)
            {
                ResId = PartsId.L8_w_base_mode
            };
        private static readonly wParts mParts_Face_FuncBase_Half
            = new WPartsQXSL9(PartsCate.FunctionWindow)
            {
                ResId = PartsId.L8_w_base_mode,
                Opacity = 0.5
            };

        /// <summary>
        /// Function hand. HandType.Battery is mapped to the views made from it and its variants.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand
            = new WPartsQXSL9(PartsCate.FunctionHand)
            {
                ResId = PartsId.L9_w_hand_mode
            };
        /// <summary>
        /// White variants use separate image ids. InitWatchParts assigns them to DordarioMenu
        /// sub-modes other than Utility, to BtOnGuidance, and to some AdjustHand sub-modes.
        /// </summary>
        private static readonly wParts mParts_Hand_FuncHand_White
            = new WPartsQXSL9(PartsCate.FunctionHand)
            {
                ResId = PartsId.L9_w_hand_mode_white
            };
        private static readonly wParts mParts_Hand_FuncHand_Half
            = new WPartsQXSL9(PartsCate.FunctionHand)
            {
                ResId = PartsId.L9_w_hand_mode,
                Opacity = 0.5
            };

        /// <summary>
        /// LCD background. The red variant below replaces it only for DordarioMenu_WorldTimeTop.
        /// </summary>
        private static readonly wParts mParts_Face_LCD
            = new WPartsQXSL9(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base
            };
        private static readonly wParts mParts_Face_LCD_Red
            = new WPartsQXSL9(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base_red
            };
        private static readonly wParts mParts_Face_LCD_Half
            = new WPartsQXSL9(PartsCate.LCDWindow)
            {
                ResId = PartsId.L30_w_lcd_base,
                Opacity = 0.5
            };

        /// <summary>
        /// Starts on L0_w_blank. The TimeDST category routes it into mDSTImageMap instead of the
        /// digit array, and AdjustHomeCity switches it through DSTParts.
        /// </summary>
        private static readonly wParts mParts_Face_DST
            = new WPartsQXSL9(PartsCate.TimeDST)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = DSTParts,
            };
        /// <summary>
        /// Red DST mark in the world-time list; only AdjustWorldCity changes it after
        /// initialization.
        /// </summary>
        private static readonly wParts mParts_Face_DST_Red
            = new WPartsQXSL9(PartsCate.TimeDST)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = DSTParts_Red,
            };

        /// <summary>
        /// DigitPos 0 puts it in the AM/PM slot. TimeP counts as a digital digit in
        /// AppendModeChangeDigitList even though its category is outside the FaceDate range.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP_Red
            = new WPartsQXSL9(PartsCate.TimeP)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Time_AMPM_Red,
                DigitPos = 0
            };

        /// <summary>
        /// Month tens digit in slot 7. OffsetX replaces the 0 set by the FaceDate constructor case;
        /// the four date digits sit at -36, -25, -9 and 2 to leave room for the dot.
        /// </summary>
        private static readonly wParts mParts_Face_DateM1
            = new WPartsQXSL9(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Date_0Suppress,
                DigitPos = 7,
                OffsetX = -36
            };
        private static readonly wParts mParts_Face_DateM0
            = new WPartsQXSL9(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Date,
                DigitPos = 8,
                OffsetX = -25
            };
        /// <summary>
        /// Keeps DigitPos -1, so it is never registered in the digit array and its image never
        /// changes.
        /// </summary>
        private static readonly wParts mParts_Face_DateDot
            = new WPartsQXSL9(PartsCate.DateHyphen)
            {
                ResId = PartsId.L31_w_num_dot
            };
        private static readonly wParts mParts_Face_DateD1
            = new WPartsQXSL9(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Date_0Suppress,
                DigitPos = 9,
                OffsetX = -9
            };
        private static readonly wParts mParts_Face_DateD0
            = new WPartsQXSL9(PartsCate.FaceDate)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Date,
                DigitPos = 10,
                OffsetX = 2
            };
        /// <summary>
        /// Weekday in slot 11. It keeps OffsetX 35 from the FaceWeek constructor case because no
        /// initializer overrides it.
        /// </summary>
        private static readonly wParts mParts_Face_Week
            = new WPartsQXSL9(PartsCate.FaceWeek)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = WeekDays,
                DigitPos = 11
            };

        /// <summary>
        /// World-time hour tens in slot 1. The six time digits sit at OffsetX -32, -19, -1, 12, 28
        /// and 41, with the colon placed by its own category offsets.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_0Suppress_Red,
                DigitPos = 1,
                OffsetX = -32
            };
        private static readonly wParts mParts_Face_TimeH0_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_Red,
                DigitPos = 2,
                OffsetX = -19
            };
        /// <summary>
        /// Like the date dot, keeps DigitPos -1 and stays a fixed image.
        /// </summary>
        private static readonly wParts mParts_Face_TimeColon_Red
            = new WPartsQXSL9(PartsCate.TimeColon)
            {
                ResId = PartsId.L31_w_num_colon_red
            };
        private static readonly wParts mParts_Face_TimeM1_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_Red,
                DigitPos = 3,
                OffsetX = -1
            };
        private static readonly wParts mParts_Face_TimeM0_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_Red,
                DigitPos = 4,
                OffsetX = 12
            };
        private static readonly wParts mParts_Face_TimeS1_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_Red,
                DigitPos = 5,
                OffsetX = 28
            };
        private static readonly wParts mParts_Face_TimeS0_Red
            = new WPartsQXSL9(PartsCate.FaceTime)
            {
                ResId = PartsId.L0_w_blank,
                AltImages = Digits_Time_Red,
                DigitPos = 6,
                OffsetX = 41
            };

        /// <summary>
        /// Dial marker layer. The white and half variants are chosen per AdjustHand sub-mode in
        /// InitWatchParts.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive
            = new WPartsQXSL9(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji
            };
        private static readonly wParts mParts_Face_Tokiji_White
            = new WPartsQXSL9(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji_white
            };
        private static readonly wParts mParts_Face_Tokiji_Half
            = new WPartsQXSL9(PartsCate.Face)
            {
                ResId = PartsId.L17_w_tokiji,
                Opacity = 0.5
            };

        /// <summary>
        /// Home-time hands. The HomeTimeHands category makes IsFlashHands true and gives them the
        /// 172 square geometry.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h
            };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h_white
            };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L18_w_hand_main_h,
                Opacity = 0.5
            };
        private static readonly wParts mParts_Hand_HomeTimeMinute
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m
            };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m_white
            };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L19_w_hand_main_m,
                Opacity = 0.5
            };
        private static readonly wParts mParts_Hand_HomeTimeSecond
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L24_w_hand_main_s
            };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L24_w_hand_main_s_white
            };
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half
            = new WPartsQXSL9(PartsCate.HomeTimeHands)
            {
                ResId = PartsId.L24_w_hand_main_s,
                Opacity = 0.5
            };

        /// <summary>
        /// Guide button overlays. The GuideButton case gives each one a 274 by 266 size at zero
        /// offsets; InitWatchParts groups them per guide mode.
        /// </summary>
        private static readonly wParts mParts_Body_Button1
            = new WPartsQXSL9(PartsCate.GuideButton)
            {
                ResId = PartsId.L28_w_guide_btns1
            };
        private static readonly wParts mParts_Body_Button2
            = new WPartsQXSL9(PartsCate.GuideButton)
            {
                ResId = PartsId.L27_w_guide_btns2
            };
        private static readonly wParts mParts_Body_Button3
            = new WPartsQXSL9(PartsCate.GuideButton)
            {
                ResId = PartsId.L26_w_guide_btns3
            };
        private static readonly wParts mParts_Body_Button4
            = new WPartsQXSL9(PartsCate.GuideButton)
            {
                ResId = PartsId.L25_w_guide_btns4
            };
        private static readonly wParts mParts_Body_ButtonR
            = new WPartsQXSL9(PartsCate.GuideButton)
            {
                ResId = PartsId.L25_w_guide_btnsr
            };

        #endregion

        /// <summary>
        /// Per-instance maps from mode to part, each starting with only a Default entry;
        /// InitWatchParts adds mode entries before any view is created. The maps belong to this
        /// instance, but the part objects they hold are static and shared by every instance.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Face_Timepiece }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Face_LCD }
            };
        /// <summary>
        /// Default LCD content: DST mark, month, dot, day and weekday. For DordarioMenu,
        /// InitWatchParts adds a red time-of-day list under WorldTimeTop.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital
            = new Dictionary<WatchMode, List<wParts>>
            {
                {
                    WatchMode.Default, new List<wParts>
                    {
                        mParts_Face_DST,
                        mParts_Face_DateM1,
                        mParts_Face_DateM0,
                        mParts_Face_DateDot,
                        mParts_Face_DateD1,
                        mParts_Face_DateD0,
                        mParts_Face_Week
                    }
                }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_FuncBaseLayer
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Face_FuncBase }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Face_Tokiji_Inactive }
            };
        private readonly Dictionary<WatchMode, wParts> mHand_Function
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Hand_FuncHand }
            };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Hand_HomeTimeHour12 }
            };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Hand_HomeTimeMinute }
            };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond
            = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default, mParts_Hand_HomeTimeSecond }
            };
        /// <summary>
        /// Starts empty and is filled only by the GuideCategory and GuideDetail_TimeRecept cases of
        /// InitWatchParts.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons
            = new Dictionary<WatchMode, List<wParts>>();

        private static readonly List<HandType> mHandTypes
            = new List<HandType> { HandType.Second, HandType.Minute, HandType.Hour12, HandType.Battery };
        private static readonly List<HandType> mFlashHandTypes
            = new List<HandType> { HandType.Second, HandType.Minute, HandType.Hour12 };
        /// <summary>
        /// Hands copied between sub-modes during a fade. Battery is left out, so each sub-mode's
        /// function hand keeps its own angle, such as the 54 degrees set for WorldTimeTop.
        /// </summary>
        private static readonly List<HandType> mHandTypes4Copy
            = new List<HandType> { HandType.Second, HandType.Minute, HandType.Hour12 };

        /// <summary>
        /// Views owned by each sub-mode, shown or hidden together by the ChangePartsVisible*
        /// methods and crossfaded by FadeWatchMode. Only the DordarioMenu, AdjustHand and
        /// GuideCategory initializers create it.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        #endregion

        /// <summary>
        /// The resource table is filled first because every view creation and every image swap
        /// resolves a PartsId through mPartsResources.
        /// </summary>
        public WatchViewQXSL9(WatchMode aWatchMode)
        {
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();

            // The sub-modes listed here are display states inside a top-level mode. Constructing
            // with one of them only loads resources: no views are built and mCurrentWatchMode and
            // the mode maps are not assigned.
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
                    break;

                default:

                    mCurrentWatchMode = aWatchMode;

                    // These maps must exist before InitWatchParts and the InitWatch_* call,
                    // because CreateParts and AppendModeChangeDigitList write into them while
                    // views are built.
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();
                    mDSTImageMap = new Dictionary<WatchMode, PartAndView>();
                    // Runs before any view is created so the mode-specific part variants are
                    // already in the dictionaries when the InitWatch_* methods look parts up.
                    InitWatchParts(mCurrentWatchMode);

                    switch (mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            // The body view is created first; later parts are placed with
                            // AddChildrenRelativeWatchBody, which positions them against this
                            // body.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                            // AdjustHand dims the body to 0.5 directly, matching the half-opacity
                            // face parts InitWatchParts registers for that mode.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forAdjustHand();
                            break;
                        // GuideCategory uses the guide background and builds only button overlays,
                        // with no face, hands or LCD.
                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Guide) };
                            AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                            InitWatch_forGuideCategory();
                            break;
                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forBlutoothOn();
                            break;
                        default:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Guide) };
                            AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // Runs after the mode-specific parts exist, for every top-level mode handled
                    // by this branch.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }

        #region Switching Time

        /// <summary>
        /// Both times are stored so Prepare4Transition can later redraw another sub-mode's LCD.
        /// Hands always follow home time; world time reaches the LCD only while the display mode is
        /// DordarioMenu_WorldTimeTop.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;

            AdJustHandsHomeTime(mCurrentWatchDisplayMode, aHomeTime);
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        #endregion

        #region Adjust View

        /// <summary>
        /// Digital hand types write LCD slots through ChangeDigitalPartImage. Every other type
        /// rotates the matching image in the current display mode's hand map.
        /// </summary>
        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch (aHandType)
            {
                case HandType.DigitalHour12:
                    int aHour = (int)aValue;
                    // Hours 12 through 23 select the PM entry. 24 counts as AM, like 0.
                    int aAmPm = (aHour >= 12 && aHour != 24) ? 1 : 0;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, aAmPm);
                    // Folds the hour into 1–12 while keeping 0. For example 13 becomes (12 % 12) +
                    // 1 = 1, 12 stays 12, 24 becomes (23 % 12) + 1 = 12, and 0 stays 0, which
                    // shows a suppressed tens part and a zero units digit.
                    aHour = (aHour == 0) ? aHour : ((aHour - 1) % 12) + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, aHour);
                    break;
                case HandType.Hour:
                    // Writes the raw 0–23 value without touching the AM/PM slot; 17 shows as 17.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, ((int)aValue) % 24);
                    break;
                case HandType.DigitalMinute:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, ((int)aValue) % 60);
                    break;
                case HandType.DigitalSecond:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, ((int)aValue) % 60);
                    break;
                default:
                    // A display mode without a hand set gets null here, and the call does nothing.
                    Dictionary<HandType, DordarioImage> aHandMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (aHandMap != null)
                    {
                        ChangeImageAngle(aHandMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the WorldTimeTop DST mark follows the world city; AdjustHomeCity covers every other
        /// mode.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (aCity == null) {
                return;
            }
            Log.Debug("", "WatchViewQXSL9.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            PartAndView aImage;
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out aImage))
            {
                ChangeAlternativeImage(aImage, aCity.CityTimeInfo.Dst);
            }
        }

        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }
            Log.Debug("", "WatchViewQXSL9.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            // Every DST mark except WorldTimeTop's follows the home city, including those of
            // sub-modes that are not visible, so switching modes shows the right state straight
            // away.
            bool aIsDst = aCity.CityTimeInfo.Dst;
            foreach (KeyValuePair<WatchMode, PartAndView> aItem in mDSTImageMap)
            {
                if (aItem.Key != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    ChangeAlternativeImage(aItem.Value, aIsDst);
                }
            }
        }

        /// <summary>
        /// Turns the function hand of every sub-mode with a hand set, not only the visible one, so
        /// a later fade or switch shows the current level. WorldTimeTop is skipped, so its function
        /// hand keeps its fixed 54 degrees.
        /// </summary>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            foreach (WatchMode aWatchMode in mModeChangeHandSetMap.Keys)
            {
                if (aWatchMode != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    Dictionary<HandType, DordarioImage> aHandMap = GetHandMap(aWatchMode);
                    if (aHandMap != null)
                    {
                        ChangeImageAngle(aHandMap, HandType.Battery, mBatteryAngles.GetValueOrDefault(aBatteryLevel));
                    }
                }
            }
        }

        /// <summary>
        /// Adding 0.5 before truncating rounds a non-negative value to the nearest day. For example
        /// 6.6 becomes 7, and 7 % 7 = 0 selects the Sunday image.
        /// </summary>
        internal override void AdjustWeek(double aValue)
        {
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, (((int)(aValue + 0.5))) % 7);
        }

        /// <summary>
        /// AltIndex must be cleared first because the part objects are shared between sub-modes. A
        /// digit already drawn through another mode's view would otherwise look current, and this
        /// mode's view would keep an old image.
        /// </summary>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        #endregion

        #region 

        /// <summary>
        /// Acts only on a view built for DordarioMenu; other top-level modes return without change.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            Log.Debug("", "WatchViewQXSL9.ChangeCasioMenuMode({0})", aWatchMode);

            // Shows only this sub-mode's views and sets them to opacity 1, which also settles any
            // opacity left by an unfinished fade.
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(aWatchMode);
            // Setting both ends to Default forces the next FadeWatchMode call to rebuild its view
            // sets instead of reusing those of the finished transition.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // Clears the new mode's digit cache so the next Update rewrites every LCD slot on its
            // views.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// The target's hour, minute and second hands first take the current mode's angles, so
        /// hands do not jump while both sets are partly visible. aProgress 0 leaves the current
        /// mode fully shown and 1 completes the switch.
        /// </summary>
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            CopyHandsRotationWOFunction(mCurrentWatchDisplayMode, aWatchMode);
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        /// The view sets are rebuilt only when the from/to pair changes, so repeated calls for one
        /// transition only recompute opacities.
        /// </summary>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                // A Default source, which holds right after ChangeDordarioMenuMode, leaves
                // mImageFrom empty. Every target view then fades in and nothing fades out.
                if (aDisplayModeFrom != WatchMode.Default)
                {
                    List<PartAndView> aFromList;
                    if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out aFromList))
                    {
                        for (int aX = 0; aX < aFromList.Count; aX++)
                        {
                            PartAndView aPartAndView = aFromList[aX];
                            mImageFrom.Add(aPartAndView.View.GetHashCode(), aPartAndView.View);
                        }
                    }
                }
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                {
                    List<PartAndView> aToList;
                    if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out aToList))
                    {
                        for (int aX = 0; aX < aToList.Count; aX++)
                        {
                            PartAndView aPartAndView = aToList[aX];
                            int aHash = aPartAndView.View.GetHashCode();
                            mImageTo.Add(aHash, aPartAndView.View);
                            // Only target-only views are made visible here. Source views stay
                            // visible while fading and are hidden only when ChangeDordarioMenuMode
                            // runs ChangePartsVisibleProperty.
                            if (!mImageFrom.ContainsKey(aHash))
                            {
                                aPartAndView.View.IsVisible = true;
                            }
                        }
                    }
                }
            }

            if (mImageFrom != null && mImageTo != null)
            {
                // From GuideTop_Preconnect (peak 1) to Utility (peak 1) at progress 0.3,
                // source-only views get 1 × 0.7 = 0.7 and target-only views 1 × 0.3 = 0.3. Views
                // in both sets keep their opacity.
                double aMaxOpacityFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (KeyValuePair<int, View> aPair in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(aPair.Key))
                    {
                        aPair.Value.Opacity = aMaxOpacityFrom * (1 - aProgress);
                    }
                }

                double aMaxOpacityTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (KeyValuePair<int, View> aPair in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(aPair.Key))
                    {
                        aPair.Value.Opacity = aMaxOpacityTo * aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on a view built for AdjustHand.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }

            Log.Debug("", "WatchViewQXSL9.ChangeAdjustHandMode({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            var aHandMap = GetHandMap(mCurrentWatchDisplayMode);
            // Angles come from a HandAngles built for HWType.HomeTime rather than from a DateTime,
            // unlike AdJustHandsHomeTime.
            HandAngles aHandAngles = new HandAngles(HandAngles.HWType.HomeTime);
            AdjustHandAnglesHomeTime(aHandMap, aHandAngles);

            // Every sub-mode except Execute_Hand4 parks its function hand at 288, the same angle
            // mBatteryAngles gives Middle. Hand4 keeps whatever angle its function hand already
            // has.
            if (mCurrentWatchDisplayMode != WatchMode.AdjustHand_Execute_Hand4)
            {
                ChangeImageAngle(aHandMap, HandType.Battery, 288);
                Log.Debug("", "WatchViewQXSL9.ChangeAdjustHandMode() : Function1={0}", 288d);
            }
            // Uses the variant that leaves each view's Opacity untouched.
            // ChangePartsVisibleProperty would force shown views to 1 and undo any dimming set on
            // those views.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Acts only on a view built for GuideCategory. The guide sub-mode's buttons are shown at
        /// opacity 1 and those of every other category are hidden.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }

            Log.Debug("", "WatchViewQXSL9.ChangeGuideCategory({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        #endregion

        #region Init Models OBjects

        /// <summary>
        /// Fallback for top-level modes without their own initializer. It builds only the mode's
        /// guide buttons, which InitWatchParts registers only for GuideDetail_TimeRecept.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            mCurrentWatchDisplayMode = aWatchMode;

            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        /// <summary>
        /// The dial, function base and marker layers are created once under DordarioMenu with
        /// CreateParts, outside the mode-change lists, so they stay visible in every sub-mode. The
        /// LCD, its digits and all hands are built separately for each of the four sub-modes.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.DordarioMenu, mFace_MojibanLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base);
            // Each sub-mode registers its own digit array and DST mark through
            // AppendModeChangeDigitList, so mModeChangeDigitArrayMap and mDSTImageMap gain an
            // entry per sub-mode here.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);
            CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            CreateParts(WatchMode.DordarioMenu, mFace_TokijiLayer);
            // Each call returns the view it created, or null when no part is found, so the hand
            // maps below refer to each sub-mode's own hand views.
            DordarioImage aDordarioMenuMode_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_Function);
            DordarioImage aGuideTop_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_Function);
            DordarioImage aWorldTimeTop_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_Function);
            DordarioImage aUtility_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_Function);
            DordarioImage aDordarioMenu_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage aGuideTop_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage aWorldTimeTop_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage aUtility_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);
            DordarioImage aDordarioMenu_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage aGuideTop_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage aWorldTimeTop_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage aUtility_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);
            DordarioImage aDordarioMenu_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage aGuideTop_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage aWorldTimeTop_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage aUtility_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // Battery is bound to the function hand, so battery-level and Battery-type AdjustHand
            // calls turn that hand.
            var aHand_DordarioMode = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aDordarioMenuMode_Hand_Function },
                { HandType.Hour12, aDordarioMenu_Hand_HomeTimeHour12 },
                { HandType.Minute, aDordarioMenu_Hand_HomeTimeMinute},
                { HandType.Second, aDordarioMenu_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, aHand_DordarioMode);

            var aHand_GuidTop = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aGuideTop_Hand_Function },
                { HandType.Hour12, aGuideTop_Hand_HomeTimeHour12 },
                { HandType.Minute, aGuideTop_Hand_HomeTimeMinute},
                { HandType.Second, aGuideTop_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, aHand_GuidTop);

            var aHand_WorldTimeTop = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aWorldTimeTop_Hand_Function },
                { HandType.Hour12, aWorldTimeTop_Hand_HomeTimeHour12 },
                { HandType.Minute, aWorldTimeTop_Hand_HomeTimeMinute},
                { HandType.Second, aWorldTimeTop_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, aHand_WorldTimeTop);

            // WorldTimeTop's function hand is set to 54 degrees. AdjustBatteryLevel and
            // CopyHandsRotationWOFunction both skip it.
            aWorldTimeTop_Hand_Function.Rotation = 54;

            var aHand_Utility = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aUtility_Hand_Function },
                { HandType.Hour12, aUtility_Hand_HomeTimeHour12 },
                { HandType.Minute, aUtility_Hand_HomeTimeMinute},
                { HandType.Second, aUtility_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, aHand_Utility);

            // Puts every DST mark on entry 0 (L0_w_blank). The bool overload then clears AltIndex,
            // so the first AdjustHomeCity or AdjustWorldCity call still writes its image.
            ChangeAlternativeImage(mDSTImageMap, false);
        }

        /// <summary>
        /// The dial and LCD base are shared under AdjustHand and never switched. The function base,
        /// markers and all four hands are built per sub-mode for Select, Execute_Hand1_2,
        /// Execute_Hand3 and Execute_Hand4, the only sub-modes that get hand sets.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.AdjustHand, mFace_MojibanLayer);

            CreateParts(WatchMode.AdjustHand, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);
            DordarioImage aAdjustHandMode_Select_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function);
            DordarioImage aAdjustHandMode_Hand1_2_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_Function);
            DordarioImage aAdjustHandMode_Hand3_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_Function);
            DordarioImage aAdjustHandMode_Hand4_Hand_Function = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function);
            DordarioImage aAdjustHandMode_Select_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage aAdjustHandMode_Hand1_2_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeHour12);
            DordarioImage aAdjustHandMode_Hand3_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12);
            DordarioImage aAdjustHandMode_Hand4_Hand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);
            DordarioImage aAdjustHandMode_Select_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage aAdjustHandMode_Hand1_2_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeMinute);
            DordarioImage aAdjustHandMode_Hand3_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute);
            DordarioImage aAdjustHandMode_Hand4_Hand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);
            DordarioImage aAdjustHandMode_Select_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage aAdjustHandMode_Hand1_2_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeSecond);
            DordarioImage aAdjustHandMode_Hand3_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond);
            DordarioImage aAdjustHandMode_Hand4_Hand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);

            var aHand_AdjustHandMode_Select = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aAdjustHandMode_Select_Hand_Function },
                { HandType.Hour12, aAdjustHandMode_Select_Hand_HomeTimeHour12 },
                { HandType.Minute, aAdjustHandMode_Select_Hand_HomeTimeMinute},
                { HandType.Second, aAdjustHandMode_Select_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, aHand_AdjustHandMode_Select);

            var aHand_AdjustHandMode_Hand1_2 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aAdjustHandMode_Hand1_2_Hand_Function },
                { HandType.Hour12, aAdjustHandMode_Hand1_2_Hand_HomeTimeHour12 },
                { HandType.Minute, aAdjustHandMode_Hand1_2_Hand_HomeTimeMinute},
                { HandType.Second, aAdjustHandMode_Hand1_2_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2, aHand_AdjustHandMode_Hand1_2);

            var aHand_AdjustHandMode_Hand3 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aAdjustHandMode_Hand3_Hand_Function },
                { HandType.Hour12, aAdjustHandMode_Hand3_Hand_HomeTimeHour12 },
                { HandType.Minute, aAdjustHandMode_Hand3_Hand_HomeTimeMinute},
                { HandType.Second, aAdjustHandMode_Hand3_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand3, aHand_AdjustHandMode_Hand3);

            var aHand_AdjustHandMode_Hand4 = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aAdjustHandMode_Hand4_Hand_Function },
                { HandType.Hour12, aAdjustHandMode_Hand4_Hand_HomeTimeHour12 },
                { HandType.Minute, aAdjustHandMode_Hand4_Hand_HomeTimeMinute},
                { HandType.Second, aAdjustHandMode_Hand4_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, aHand_AdjustHandMode_Hand4);
        }

        /// <summary>
        /// Each guide category gets its own button views in the mode-change list.
        /// GuideCate_WatchMode's list also contains Button4, which the other four omit.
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
        /// Only one display mode exists, so every part is made with CreateParts and nothing goes
        /// into a mode-change list. The digit array is cleared at the end so the first Update draws
        /// every slot.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            CreateParts(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);
            CreateParts(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);
            DordarioImage aBtOnGuidance_Hand_Function = CreateParts(WatchMode.BtOnGuidance, mHand_Function);
            DordarioImage aBtOnGuidance_Hand_HomeTimeHour12 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage aBtOnGuidance_Hand_HomeTimeMinute = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            DordarioImage aBtOnGuidance_Hand_HomeTimeSecond = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            var aHand_AdjustHandMode_Select = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Battery, aBtOnGuidance_Hand_Function },
                { HandType.Hour12, aBtOnGuidance_Hand_HomeTimeHour12 },
                { HandType.Minute, aBtOnGuidance_Hand_HomeTimeMinute},
                { HandType.Second, aBtOnGuidance_Hand_HomeTimeSecond}
            };
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, aHand_AdjustHandMode_Select);

            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns only the 12-hour, minute and second hands. The function hand keeps its battery or
        /// fixed angle.
        /// </summary>
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            Dictionary<HandType, DordarioImage> aHandMap = GetHandMap(aWatchMode);
            if (aHandMap != null)
            {
                HandAngles aHandAngles = new HandAngles(aDateTime);
                ChangeImageAngle(aHandMap, HandType.Hour12, aHandAngles.Hour12Angle);
                ChangeImageAngle(aHandMap, HandType.Minute, aHandAngles.MinuteAngle);
                ChangeImageAngle(aHandMap, HandType.Second, aHandAngles.SecondAngle);
            }
        }

        /// <summary>
        /// Every sub-mode's views are hidden except those of aWatchMode, which are also reset to
        /// opacity 1. Views created with CreateParts are not in this map, so shared layers are
        /// never hidden here.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            // Iterates over a snapshot of the keys and looks each list up again.
            List<WatchMode> aKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int aX = 0; aX < aKeys.Count; aX++)
            {
                WatchMode aKeyMode = aKeys[aX];
                List<PartAndView> aPartsList;
                if (mModeChangeListMap.TryGetValue(aKeyMode, out aPartsList))
                {
                    foreach (PartAndView aPartAndView in aPartsList)
                    {
                        aPartAndView.View.IsVisible = (aKeyMode == aWatchMode);
                        if(aKeyMode == aWatchMode)
                        {
                            aPartAndView.View.Opacity = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same visibility rule as ChangePartsVisibleProperty but leaves Opacity alone.
        /// ChangeAdjustHandMode uses it so views keep the opacity they already have.
        /// </summary>
        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            List<WatchMode> aKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int aX = 0; aX < aKeys.Count; aX++)
            {
                WatchMode aKeyMode = aKeys[aX];
                List<PartAndView> aPartsList;
                if (mModeChangeListMap.TryGetValue(aKeyMode, out aPartsList))
                {
                    foreach (PartAndView aPartAndView in aPartsList)
                    {
                        aPartAndView.View.IsVisible = (aKeyMode == aWatchMode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns early for identical modes or when either side has no hand set. The Equals check
        /// skips a pair that is the same image object.
        /// </summary>
        private void CopyHandsRotationWOFunction(WatchMode aModeFrom, WatchMode aModeTo)
        {
            if (aModeFrom == aModeTo)
            {
                return;
            }
            Dictionary<HandType, DordarioImage> aMapFrom = GetHandMap(aModeFrom);
            Dictionary<HandType, DordarioImage> aMapTo = GetHandMap(aModeTo);
            if (aMapFrom == null || aMapTo == null)
            {
                return;
            }

            foreach (HandType aHandType in mHandTypes4Copy)
            {
                // GetValueOrDefault gives null for a hand type a map lacks, and the null checks
                // then skip it.
                DordarioImage aImageFrom = aMapFrom.GetValueOrDefault(aHandType);
                DordarioImage aImageTo = aMapTo.GetValueOrDefault(aHandType);
                if (aImageFrom != null && aImageTo != null && !aImageFrom.Equals(aImageTo))
                {
                    aImageTo.Rotation = aImageFrom.Rotation;
                }
            }
        }

        #endregion

        #region Digit Clock

        /// <summary>
        /// -1 marks a part as not yet drawn. Because any digit or name found in a redraw gives an
        /// index of 0 or more, every slot of the mode is rewritten on its next redraw.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                foreach (PartAndView aPart in aParts)
                {
                    if (aPart != null)
                    {
                        aPart.Part.AltIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a twelve-entry index array laid out like the digit slots, then applies it to the
        /// mode's parts. The world-time mode gets time slots 0–6 from aWorldTim; every other mode
        /// gets date slots 7–11 from aHomeTime.
        /// </summary>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            string aTimeStr, aDateStr;
            // The invariant abbreviations run Sunday to Saturday, in the same order as WeekDays.
            string[] aDays = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            // Entries not written by the chosen branch stay 0. The matching slots in a mode's
            // array hold null when the mode has no part there, and those are skipped.
            int[] aIndexes = new int[12];
            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop)
            {
                if (Is24HourClock)
                {
                    // In this pattern 't' is the first letter of the AM/PM designator. Positions
                    // are fixed: 0 designator letter, 2–3 hour, 5–6 minute, 8–9 second.
                    aTimeStr = aWorldTim.ToString("t HH mm ss", CultureInfo.InvariantCulture);
                    // 24-hour display always selects entry 0 for the AM/PM slot.
                    aIndexes[0] = 0;
                }
                else
                {
                    aTimeStr = aWorldTim.ToString("t hh mm ss", CultureInfo.InvariantCulture);
                    // For 21:07:05 in 12-hour display the string is "P 09 07 05", giving slots 0–6
                    // the values 1, 0, 9, 0, 7, 0, 5. Slot 1 uses the zero-suppress table, so the
                    // hour tens shows L0_w_blank.
                    aIndexes[0] = ("AP").IndexOf(aTimeStr[0]);
                }
                aIndexes[1] = ("0123456789").IndexOf(aTimeStr[2]);
                aIndexes[2] = ("0123456789").IndexOf(aTimeStr[3]);
                aIndexes[3] = ("0123456789").IndexOf(aTimeStr[5]);
                aIndexes[4] = ("0123456789").IndexOf(aTimeStr[6]);
                aIndexes[5] = ("0123456789").IndexOf(aTimeStr[8]);
                aIndexes[6] = ("0123456789").IndexOf(aTimeStr[9]);
            }
            else
            {
                // Positions are fixed: 0–1 month, 3–4 day, 6 onward the abbreviated weekday. Month
                // 3, day 5 gives slots 7–10 the values 0, 3, 0, 5.
                aDateStr = aHomeTime.ToString("MM dd ddd", CultureInfo.InvariantCulture);
                aIndexes[7] = ("0123456789").IndexOf(aDateStr[0]);
                aIndexes[8] = ("0123456789").IndexOf(aDateStr[1]);
                aIndexes[9] = ("0123456789").IndexOf(aDateStr[3]);
                aIndexes[10] = ("0123456789").IndexOf(aDateStr[4]);
                // A name not found gives -1. ChangeAlternativeImage then resolves the part's own
                // ResId instead of an alternative image.
                aIndexes[11] = Array.IndexOf(aDays, aDateStr.Substring(6));
            }
            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                ChangeAlternativeImage(aParts, aIndexes);
            }
        }

        /// <summary>
        /// Formats the value as two digits, so 7 becomes "07" and gives indexes 0 and 7. The
        /// callers' modulo keeps the value within two digits before this point.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            string aValueStr = aValue.ToString("00");
            int[] aIndexes = new int[2] {
                ("0123456789").IndexOf(aValueStr[0]),
                ("0123456789").IndexOf(aValueStr[1])
            };
            PartAndView[] aParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
            {
                // Each DigitalPart maps to two adjacent slots of the mode's array. AmPm and Week
                // use only the first; the null second entry is skipped.
                PartAndView[] aTempParts = new PartAndView[2];
                switch (aPart)
                {
                    case DigitalPart.AmPm:
                        // The raw value is used as the index into the part's AltImages: 0 or 1 for
                        // AM/PM, 0–6 for the weekday.
                        aIndexes[0] = aValue;
                        aIndexes[1] = 0;
                        aTempParts[0] = aParts[0];
                        aTempParts[1] = null;
                        break;
                    case DigitalPart.Hour:
                        aTempParts[0] = aParts[1];
                        aTempParts[1] = aParts[2];
                        break;
                    case DigitalPart.Minute:
                        aTempParts[0] = aParts[3];
                        aTempParts[1] = aParts[4];
                        break;
                    case DigitalPart.Second:
                        aTempParts[0] = aParts[5];
                        aTempParts[1] = aParts[6];
                        break;
                    case DigitalPart.Month:
                        aTempParts[0] = aParts[7];
                        aTempParts[1] = aParts[8];
                        break;
                    case DigitalPart.Day:
                        aTempParts[0] = aParts[9];
                        aTempParts[1] = aParts[10];
                        break;
                    case DigitalPart.Week:
                        aIndexes[0] = aValue;
                        aIndexes[1] = 0;
                        aTempParts[0] = aParts[11];
                        aTempParts[1] = null;
                        break;
                }
                ChangeAlternativeImage(aTempParts, aIndexes);
            }
        }

        /// <summary>
        /// Applies one bool to every DST mark in the map, whatever the sub-mode.
        /// </summary>
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            foreach (KeyValuePair<WatchMode, PartAndView> aItem in aPartMap)
            {
                ChangeAlternativeImage(aItem.Value, aValue);
            }
        }
        /// <summary>
        /// Pairs parts with indexes up to the shorter array. Null parts are skipped by the
        /// single-part overload.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            for (int aX = 0; aX < aParts.Length && aX < aIndexes.Length; aX++)
            {
                ChangeAlternativeImage(aParts[aX], aIndexes[aX]);
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0, then clears AltIndex. Every DST call therefore rewrites
        /// the image, even when the value has not changed.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                int aIndex = (aValue) ? 1 : 0;
                ChangeAlternativeImage(aPart, aIndex);
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Core image swap with a per-part cache. A negative index shows the part's ResId and any
        /// other index shows that entry of AltImages. The cache sits on the shared part, not the
        /// view, so a match can skip a view still showing an older image; this is why callers clear
        /// AltIndex first.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart == null)
            {
                return;
            }
            WPartsQXSL9 aTarget = aPart.Part;

            if (aTarget.AltIndex != aIndex)
            {
                PartsId aResId;
                if (aIndex < 0)
                {
                    aResId = aTarget.ResId;
                }
                else
                {
                    // aIndex must lie inside AltImages. The date digit tables have ten entries and
                    // the weekday table seven.
                    aResId = aTarget.AltImages[aIndex];
                }
                string aResource;
                // If the id has no resource string, nothing changes and AltIndex keeps its old
                // value, so the same request is tried again next time.
                if (mPartsResources.TryGetValue(aResId, out aResource))
                {
                    // Only a DordarioImage view can have its Source swapped. For other view types
                    // the cache is not updated.
                    DordarioImage aImage = aPart.View as DordarioImage;
                    if (aImage != null)
                    {
                        aImage.Source = aResource;
                        aTarget.AltIndex = aIndex;
                    }
                }
            }
        }

        #endregion

        #region LifeCycle

        /// <summary>
        /// Builds one view for the mode's part, places it on the body and registers any digit or
        /// DST role. It stays out of mModeChangeListMap, so sub-mode switching never hides it.
        /// Returns null when GetParts yields no WPartsQXSL9.
        /// </summary>
        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXSL9 aParts = GetParts(aWatchMode, aPartMap) as WPartsQXSL9;
            if (aParts != null)
            {
                DordarioImage aImage = CreatePartsImage(aParts);
                AddChildrenRelativeWatchBody(aParts, aImage);
                AppendModeChangeDigitList(aWatchMode, aParts, aImage);
                return aImage;
            }
            return null;
        }

        /// <summary>
        /// List form of CreateParts. Each part in the mode's list gets its own view; entries that
        /// are not WPartsQXSL9 are skipped.
        /// </summary>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            List<wParts> aPartsList = GetPartsList(aWatchMode, aPartMap);
            if (aPartsList != null)
            {
                for (int aX = 0; aX < aPartsList.Count; aX++)
                {
                    WPartsQXSL9 aParts = aPartsList[aX] as WPartsQXSL9;
                    if (aParts != null)
                    {
                        DordarioImage aImage = CreatePartsImage(aParts);
                        AddChildrenRelativeWatchBody(aParts, aImage);
                        AppendModeChangeDigitList(aWatchMode, aParts, aImage);
                    }
                }
            }
        }

        /// <summary>
        /// Like CreateParts, but also records the view under aWatchMode in mModeChangeListMap, so
        /// visibility switching and fading control it.
        /// </summary>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXSL9 aParts = GetParts(aWatchMode, aPartMap) as WPartsQXSL9;
            if (aParts != null)
            {
                DordarioImage aImage = CreatePartsImage(aParts);
                AddChildrenRelativeWatchBody(aParts, aImage);
                AppendModeChangeImageList(aWatchMode, aParts, aImage);
                AppendModeChangeDigitList(aWatchMode, aParts, aImage);
                return aImage;
            }
            return null;
        }

        /// <summary>
        /// List form of CreatePartsAndSetModChgLst. A list shared by several modes still yields
        /// separate views per mode because every call creates new images.
        /// </summary>
        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            List<wParts> aPartsList = GetPartsList(aWatchMode, aPartMap);
            if (aPartsList != null)
            {
                for (int aX = 0; aX < aPartsList.Count; aX++)
                {
                    WPartsQXSL9 aParts = aPartsList[aX] as WPartsQXSL9;
                    if (aParts != null)
                    {
                        DordarioImage aImage = CreatePartsImage(aParts);
                        AddChildrenRelativeWatchBody(aParts, aImage);
                        AppendModeChangeImageList(aWatchMode, aParts, aImage);
                        AppendModeChangeDigitList(aWatchMode, aParts, aImage);
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates the mode's list on first use; views are appended in creation order.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXSL9 aPart, View aView)
        {
            List<PartAndView> list;
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out list))
            {
                list = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, list);
            }
            PartAndView aPartAndView = new PartAndView(aPart, aView);
            list.Add(aPartAndView);
        }

        /// <summary>
        /// A DST part goes only into mDSTImageMap and never into the digit array. Other parts enter
        /// the digit array only if their category is digital and DigitPos is 0 or more.
        /// </summary>
        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXSL9 aPart, DordarioImage aImage)
        {
            if (aPart.IsDSTPart)
            {
                PartAndView aPartAndView = new PartAndView(aPart, aImage);
                mDSTImageMap.Add(aWatchMode, aPartAndView);
                return;
            }
            if (aPart.IsDigitalDigit && aPart.DigitPos >= 0)
            {
                PartAndView[] aParts;
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out aParts))
                {
                    // Twelve slots because DigitPos runs from 0 to 11.
                    aParts = new PartAndView[12];
                    mModeChangeDigitArrayMap.Add(aWatchMode, aParts);
                }
                PartAndView aPartAndView = new PartAndView(aPart, aImage);
                // A later part with the same DigitPos for the same mode replaces the earlier one.
                aParts[aPart.DigitPos] = aPartAndView;
            }
        }

        /// <summary>
        /// Adds mode-specific entries to the instance part maps. Dictionary.Add throws on a
        /// repeated key, so this must run once per instance, before views are built. Top-level
        /// modes without a case add nothing.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // Only WorldTimeTop gets the red LCD background and the red time list; the
                    // other DordarioMenu sub-modes keep the Default date list.
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);
                    // The order here is the order views are created; each part's DigitPos, not its
                    // list position, decides its slot.
                    List<wParts> aWorldTime_LCD_Digital = new List<wParts>
                        {
                            mParts_Face_TimeP_Red,
                            mParts_Face_DST_Red,
                            mParts_Face_TimeH1_Red,
                            mParts_Face_TimeH0_Red,
                            mParts_Face_TimeColon_Red,
                            mParts_Face_TimeM1_Red,
                            mParts_Face_TimeM0_Red,
                            mParts_Face_TimeS1_Red,
                            mParts_Face_TimeS0_Red
                        };
                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, aWorldTime_LCD_Digital);
                    // Utility is left out, so its hands are not registered with white variants
                    // here.
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_FuncHand_White);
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

                case WatchMode.BtOnGuidance:
                    mHand_Function.Add(WatchMode.BtOnGuidance, mParts_Hand_FuncHand_White);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;

                case WatchMode.AdjustHand:
                    // The dial and LCD base get half-opacity versions only under the AdjustHand
                    // key, which is the key InitWatch_forAdjustHand uses for those shared layers.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, mParts_Face_Timepiece_Half);
                    mFace_LCD_Base.Add(WatchMode.AdjustHand, mParts_Face_LCD_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_FuncBase_Half);
                    // The marker layer is half-opacity for Select and Execute_Hand4 and white for
                    // Execute_Hand1_2 and Execute_Hand3.
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_Tokiji_Half);
                    // Per sub-mode the hands alternate between white and half-opacity. For
                    // example, Execute_Hand3 dims the function, hour and minute hands but keeps
                    // the second hand white.
                    mHand_Function.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_FuncHand_Half);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_FuncHand_Half);
                    mHand_Function.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_FuncHand_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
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
                    // GuideCate_WatchMode gets all five buttons, including Button4.
                    List<wParts> aButtonsR = new List<wParts>
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_Button4,
                        mParts_Body_ButtonR
                    };
                    mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, aButtonsR);
                    // One list instance serves four categories. CreatePartsFromListAndSetModChgLst
                    // still creates separate views for each category.
                    List<wParts> aButtons4 = new List<wParts>
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_ButtonR
                    };
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, aButtons4);
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, aButtons4);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, aButtons4);
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, aButtons4);
                    break;
                // Only GuideDetail_TimeRecept uses this list, through InitWatch's default path.
                case WatchMode.GuideDetail_TimeRecept:
                    List<wParts> aButtons = new List<wParts>
                    {
                        mParts_Body_Button4,
                        mParts_Body_ButtonR
                    };
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, aButtons);
                    break;
            }
        }

        /// <summary>
        /// Maps each PartsId to an image resource name. Dictionary.Add throws on duplicates, so
        /// this runs once per instance; an id missing here makes ChangeAlternativeImage leave the
        /// view unchanged.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_sl9_face_su");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_sl9_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_sl9_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_sl9_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_sl9_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_sl9_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_sl9_face_sa");
            mPartsResources.Add(PartsId.L31_w_sunday_red, "qx_sl9_face_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red, "qx_sl9_face_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red, "qx_sl9_face_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red, "qx_sl9_face_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red, "qx_sl9_face_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red, "qx_sl9_face_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red, "qx_sl9_face_sa_red");

            mPartsResources.Add(PartsId.L31_w_num_00, "qx_sl9_face_num_00");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_sl9_face_num_01");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_sl9_face_num_02");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_sl9_face_num_03");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_sl9_face_num_04");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_sl9_face_num_05");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_sl9_face_num_06");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_sl9_face_num_07");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_sl9_face_num_08");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_sl9_face_num_09");
            mPartsResources.Add(PartsId.L31_w_num_00_red, "qx_sl9_face_num_00_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red, "qx_sl9_face_num_01_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red, "qx_sl9_face_num_02_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red, "qx_sl9_face_num_03_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red, "qx_sl9_face_num_04_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red, "qx_sl9_face_num_05_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red, "qx_sl9_face_num_06_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red, "qx_sl9_face_num_07_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red, "qx_sl9_face_num_08_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red, "qx_sl9_face_num_09_red");

            mPartsResources.Add(PartsId.L31_w_wt_00_red, "qx_sl9_face_wt_00_red");
            mPartsResources.Add(PartsId.L31_w_wt_01_red, "qx_sl9_face_wt_01_red");
            mPartsResources.Add(PartsId.L31_w_wt_02_red, "qx_sl9_face_wt_02_red");
            mPartsResources.Add(PartsId.L31_w_wt_03_red, "qx_sl9_face_wt_03_red");
            mPartsResources.Add(PartsId.L31_w_wt_04_red, "qx_sl9_face_wt_04_red");
            mPartsResources.Add(PartsId.L31_w_wt_05_red, "qx_sl9_face_wt_05_red");
            mPartsResources.Add(PartsId.L31_w_wt_06_red, "qx_sl9_face_wt_06_red");
            mPartsResources.Add(PartsId.L31_w_wt_07_red, "qx_sl9_face_wt_07_red");
            mPartsResources.Add(PartsId.L31_w_wt_08_red, "qx_sl9_face_wt_08_red");
            mPartsResources.Add(PartsId.L31_w_wt_09_red, "qx_sl9_face_wt_09_red");
            mPartsResources.Add(PartsId.L31_w_num_colon_red, "qx_sl9_face_wt_colon_red");
            mPartsResources.Add(PartsId.L31_w_num_p_red, "qx_sl9_face_wt_p_red");

            mPartsResources.Add(PartsId.L31_w_num_dot, "qx_sl9_face_num_dot");
            mPartsResources.Add(PartsId.L31_w_num_dot_red, "qx_sl9_face_num_dot_red");
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_sl9_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red, "qx_sl9_face_dst_red");

            mPartsResources.Add(PartsId.L30_w_lcd_base, "qx_sl9_watch_base_lcd");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_sl9_watch_base_lcd_red");
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sl9_watch_guide_btn_s1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_sl9_watch_guide_btn_s2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sl9_watch_guide_btn_s3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sl9_watch_guide_btn_s4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_sl9_watch_guide_ryuzu");
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_sl9_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_sl9_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_sl9_watch_hand_main_s_red");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sl9_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_sl9_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_sl9_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sl9_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_sl9_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_sl9_watch_hand_main_h_red");
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_sl9_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_sl9_watch_tokiji_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode, "qx_sl9_watch_hand_mode");
            mPartsResources.Add(PartsId.L9_w_hand_mode_white, "qx_sl9_watch_hand_mode_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode_red, "qx_sl9_watch_hand_mode_red");
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_sl9_watch_base_mode");
            mPartsResources.Add(PartsId.L8_w_base_mode_white, "qx_sl9_watch_base_mode_white");
            mPartsResources.Add(PartsId.L8_w_base_mode_red, "qx_sl9_watch_base_mode_red");
            mPartsResources.Add(PartsId.L2_w_base, "qx_sl9_watch_base");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_sl9_watch_bg");
            mPartsResources.Add(PartsId.L1_w_guide_base, "qx_sl9_guide_base");

            mPartsResources.Add(PartsId.L0_w_blank, "");
        }

        #endregion

        #region WPartsQXSL9 class

        /// <summary>
        /// Part definition extended with an alternative-image table, a cache of the last applied
        /// index, and an LCD slot number. The constructor sets default geometry per category, and
        /// field initializers may override it afterward.
        /// </summary>
        private class WPartsQXSL9 : wParts
        {
            // FunctionHand, Home,Hands
            internal override bool IsFlashHands {
                get { return mPartsCategory == PartsCate.FunctionHand || mPartsCategory == PartsCate.HomeTimeHands; }
            }

            /// <summary>
            /// Depends on the numeric values of PartsCate: any category whose value lies between
            /// FaceDate and FaceTimeRight counts, plus TimeP.
            /// </summary>
            internal bool IsDigitalDigit
                => mPartsCategory == PartsCate.TimeP || (mPartsCategory >= PartsCate.FaceDate && mPartsCategory <= PartsCate.FaceTimeRight);

            internal bool IsDSTPart
                => mPartsCategory == PartsCate.TimeDST;

            // QXSL9 add
            internal PartsId[] AltImages { get; set; }
            /// <summary>
            /// -1 means no alternative applied yet. The part objects are static and shared by every
            /// mode and every instance, so this records the last index applied through any view of
            /// the part.
            /// </summary>
            internal int AltIndex { get; set; } = -1;
            /// <summary>
            /// -1 keeps a part out of the digit array, as with the date dot and the time colon.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            /// <summary>
            /// Sets size, offset and origin flags from the category. Categories without a case keep
            /// whatever the base constructor set.
            /// </summary>
            internal WPartsQXSL9(PartsCate aPartCategory) : base(aPartCategory)
            {
                switch (mPartsCategory)
                {
                    case PartsCate.Outer:
                        mSize = 172.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.DayNight:
                    case PartsCate.DayNightHand:
                        mSize = 84.0;
                        OffsetX = 0.0;
                        OffsetY = 39.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.HomeTimeHands:
                        mSize = 172.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.GuideButton:
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = 274.0;
                        Height = 266.0;
                        break;
                    case PartsCate.FaceBaseLayer:
                        mSize = 171.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // QXSL9 add
                    case PartsCate.LCDWindow:
                        OffsetX = 0.0;
                        OffsetY = -18.0;
                        Width = 104.0;
                        Height = 34.0;
                        IsBottomOrigin = true;
                        break;
                    case PartsCate.TimeP:
                        mSize = 5.0;
                        OffsetX = -44.0;
                        OffsetY = -43.0;
                        Width = mSize;
                        Height = mSize;
                        IsLeftOrigin = true;
                        IsBottomOrigin = true;
                        break;
                    case PartsCate.TimeDST:
                        OffsetX = -28.0;
                        OffsetY = -43.0;
                        Width = 13.0;
                        Height = 5.0;
                        IsLeftOrigin = true;
                        IsBottomOrigin = true;
                        break;
                    case PartsCate.DateHyphen:
                        OffsetX = -17.0;
                        OffsetY = -23.5;
                        Width = 8.0;
                        Height = 18.0;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;
                    case PartsCate.TimeColon:
                        OffsetX = -17.0;
                        OffsetY = -23.5;
                        Width = 3.0;
                        Height = 18.0;
                        IsLeftOrigin = true;
                        IsBottomOrigin = true;
                        break;


                    case PartsCate.FaceDate:
                        OffsetX = 0.0;
                        OffsetY = -23.5;
                        Width = 8.0;
                        Height = 18.0;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceTime:
                        OffsetX = 0.0;
                        OffsetY = -23.5;
                        Width = 11.0;
                        Height = 18.0;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceWeek:
                        OffsetX = 35.0;
                        OffsetY = -23.5;
                        Width = 29.0;
                        Height = 18.0;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    // FaceSecond and FaceTimeRight reach the default branch and keep the base
                    // class geometry.
                    case PartsCate.FaceSecond:
                    case PartsCate.FaceTimeRight:
                    default:
                        break;
                }
            }

            // QXL9追加
            public override int GetHashCode()
            {
                // XOR of category shifted 24 bits, ResId shifted 8, DigitPos, and the hash of
                // OffsetX. Parts that differ only in opacity, such as a face layer and its half
                // variant, get equal hashes.
                int aHash1 = ((int)mPartsCategory) << 24;
                int aHash2 = ((int)ResId) << 8;
                int aHash3 = DigitPos;
                int aHash4 = OffsetX.GetHashCode();
                return aHash1 ^ aHash2 ^ aHash3 ^ aHash4;
            }
        }

        #endregion

        #region Switched Digital Area

        /// <summary>
        /// Selects which pair of digit slots ChangeDigitalPartImage writes. The enum values
        /// themselves are never used as array indexes.
        /// </summary>
        private enum DigitalPart
        {
            AmPm = 0,
            Hour = 1,
            Minute = 2,
            Second = 3,
            Month = 4,
            Day = 5,
            Week = 6
        }

        /// <summary>
        /// Pairs a part definition with the view created from it. The part carries the shared
        /// AltIndex cache, and the view is what receives the image and visibility changes.
        /// </summary>
        private class PartAndView
        {
            internal WPartsQXSL9 Part { get; private set; }
            internal View View { get; private set; }
            internal PartAndView(WPartsQXSL9 aPart = null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }

        #endregion
    }
}
