/*
 * Draws one watch model as layered image parts over a body background, building a different set of
 * parts for the menu, hand-adjust, guide-category, Bluetooth-guidance and plain modes chosen once
 * in the constructor. Static part definitions and PartsId tables describe each image, and instance
 * dictionaries keyed by WatchMode select which parts a mode uses; InitWatchParts adds the
 * mode-specific entries before the Init methods create views. As each view is created,
 * AppendModeChangeImageList and AppendModeChangeDigitList file it into lookup tables: per-submode
 * visibility lists, 16-slot digit arrays, fading slots, DST indicators, the Bluetooth mark and a
 * 20-segment progress display. Update and the Adjust methods then rotate the hands and swap digit
 * images by index into AltImages tables, caching the last index per view so unchanged digits are
 * not reloaded. Submode switches toggle visibility, and FadeWatchMode cross-fades two submodes'
 * views by opacity.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ObvaLix
{
    class WatchViewQXSA8 : WatchView
    {
        /// <summary>
        /// Each dictionary below maps a WatchMode to the part or part list used in it. Only Default
        /// is filled here; InitWatchParts adds per-mode entries in the constructor before any view
        /// is created. These are instance fields, so each view object starts from these initial
        /// contents and its Add calls cannot collide with another instance's entries.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mWatch_Whole = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Face_BaseLayer }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_BluTooth_Base = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Face_Blutooth }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Face_LCD }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_BluTooth_Display = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Face_Blt_Display }
            };
        private readonly Dictionary<WatchMode, wParts> mFace_BluTooth_Mark = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Face_Blt_Blutooth }
            };
        /// <summary>
        /// Twenty segments whose DigitPos runs 1 to 20. AppendModeChangeDigitList stores each one
        /// at DigitPos - 1 in mProgressImageArray, and ChangeDigitArrayImage lights them from the
        /// seconds value.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_BluTooth_Progress = new Dictionary<WatchMode, List<wParts>>
            {
                { WatchMode.Default,                         new List<wParts>{ mParts_Face_Blt_No01, mParts_Face_Blt_No02, mParts_Face_Blt_No03, mParts_Face_Blt_No04, mParts_Face_Blt_No05,
                                                                               mParts_Face_Blt_No06, mParts_Face_Blt_No07, mParts_Face_Blt_No08, mParts_Face_Blt_No09, mParts_Face_Blt_No10,
                                                                               mParts_Face_Blt_No11, mParts_Face_Blt_No12, mParts_Face_Blt_No13, mParts_Face_Blt_No14, mParts_Face_Blt_No15,
                                                                               mParts_Face_Blt_No16, mParts_Face_Blt_No17, mParts_Face_Blt_No18, mParts_Face_Blt_No19, mParts_Face_Blt_No20}}
            };
        /// <summary>
        /// List position only sets the order of creation. The DigitPos on each part decides its
        /// slot in a mode's 16-entry digit array: AmPm 0, hour 1-2, minute 3-4, second 5-6, week 7.
        /// Alarm, DST and colon keep DigitPos -1 and are filed elsewhere or not at all.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>
            {
                { WatchMode.Default,                         new List<wParts>{mParts_Face_Alarm, mParts_Face_DST, mParts_Face_TimeP, mParts_Face_TimeColon, mParts_Face_TimeH1,
                                                                              mParts_Face_TimeH0, mParts_Face_TimeM1, mParts_Face_TimeM0, mParts_Face_TimeS1, mParts_Face_TimeS0,
                                                                              mParts_Face_Week}}
            };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Hand_HomeTimeHour12 }
            };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>
            {
                { WatchMode.Default,                         mParts_Hand_HomeTimeMinute }
            };

        /// <summary>
        /// These start empty. InitWatchParts fills the tokiji layer only for AdjustHand and the
        /// buttons only for the guide modes, so other modes have no entries of their own here.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>();
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
            {
                { WatchMode.DordarioMenu_GuideTop_Preconnect,   1.0 },
                { WatchMode.DordarioMenu_GuideTop_Postconnect,  1.0 },
                { WatchMode.DordarioMenu_WorldTimeTop,          1.0 },
                { WatchMode.DordarioMenu_Utility,               1.0 },
            };
        /// <summary>
        /// Two-entry indicator tables: index 0 is the blank image and index 1 the visible one. This
        /// matches the bool overload of ChangeAlternativeImage (false 0, true 1) and the 0/1 AM/PM
        /// value from ChangeDigitArrayImage.
        /// </summary>
        private static readonly PartsId[] BlutoothParts =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_blutooth_mark,
            };
        private static readonly PartsId[] DSTParts =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_lcd_dst,
            };
        private static readonly PartsId[] DSTParts_Red =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_lcd_dst_red,
            };
        private static readonly PartsId[] Time_AMPM =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_num_p,
            };
        private static readonly PartsId[] Time_AMPM_Red =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_num_p_red,
            };
        /// <summary>
        /// Ordered Sunday first, so the index of an InvariantCulture abbreviated day name (Sun 0
        /// through Sat 6) selects the matching image directly.
        /// </summary>
        private static readonly PartsId[] WeekDays =
            {
                PartsId.L31_w_sunday,                   PartsId.L31_w_monday,                   PartsId.L31_w_tuesday,
                PartsId.L31_w_wednesday,                PartsId.L31_w_thursday,                 PartsId.L31_w_friday,
                PartsId.L31_w_saturday,
            };
        private static readonly PartsId[] WeekDays_Red =
            {
                PartsId.L31_w_sunday_red,               PartsId.L31_w_monday_red,               PartsId.L31_w_tuesday_red,
                PartsId.L31_w_wednesday_red,            PartsId.L31_w_thursday_red,             PartsId.L31_w_friday_red,
                PartsId.L31_w_saturday_red,
            };
        /// <summary>
        /// Table for the tens digit of the hour. Index 0 is the blank image instead of a zero, so
        /// an hour of 9 shows as a blank followed by 9 rather than 09.
        /// </summary>
        private static readonly PartsId[] Digits_SizeL_0Suppress =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_num_01,                   PartsId.L31_w_num_02,
                PartsId.L31_w_num_03,                   PartsId.L31_w_num_04,                   PartsId.L31_w_num_05,
                PartsId.L31_w_num_06,                   PartsId.L31_w_num_07,                   PartsId.L31_w_num_08,
                PartsId.L31_w_num_09,
            };
        private static readonly PartsId[] Digits_SizeL_0Suppress_Red =
            {
                PartsId.L0_w_blank,                     PartsId.L31_w_num_01_red,               PartsId.L31_w_num_02_red,
                PartsId.L31_w_num_03_red,               PartsId.L31_w_num_04_red,               PartsId.L31_w_num_05_red,
                PartsId.L31_w_num_06_red,               PartsId.L31_w_num_07_red,               PartsId.L31_w_num_08_red,
                PartsId.L31_w_num_09_red,
            };
        /// <summary>
        /// Full 0-9 tables indexed directly by the digit value. The SizeM tables feed the smaller
        /// seconds digits.
        /// </summary>
        private static readonly PartsId[] Digits_SizeL =
            {
                PartsId.L31_w_num_00,                   PartsId.L31_w_num_01,                   PartsId.L31_w_num_02,
                PartsId.L31_w_num_03,                   PartsId.L31_w_num_04,                   PartsId.L31_w_num_05,
                PartsId.L31_w_num_06,                   PartsId.L31_w_num_07,                   PartsId.L31_w_num_08,
                PartsId.L31_w_num_09,
            };
        private static readonly PartsId[] Digits_SizeL_Red =
            {
                PartsId.L31_w_num_00_red,               PartsId.L31_w_num_01_red,               PartsId.L31_w_num_02_red,
                PartsId.L31_w_num_03_red,               PartsId.L31_w_num_04_red,               PartsId.L31_w_num_05_red,
                PartsId.L31_w_num_06_red,               PartsId.L31_w_num_07_red,               PartsId.L31_w_num_08_red,
                PartsId.L31_w_num_09_red,
            };
        private static readonly PartsId[] Digits_SizeM =
            {
                PartsId.L31_w_num_min_00,               PartsId.L31_w_num_min_01,               PartsId.L31_w_num_min_02,
                PartsId.L31_w_num_min_03,               PartsId.L31_w_num_min_04,               PartsId.L31_w_num_min_05,
                PartsId.L31_w_num_min_06,               PartsId.L31_w_num_min_07,               PartsId.L31_w_num_min_08,
                PartsId.L31_w_num_min_09,
            };
        private static readonly PartsId[] Digits_SizeM_Red =
            {
                PartsId.L31_w_num_min_00_red,           PartsId.L31_w_num_min_01_red,           PartsId.L31_w_num_min_02_red,
                PartsId.L31_w_num_min_03_red,           PartsId.L31_w_num_min_04_red,           PartsId.L31_w_num_min_05_red,
                PartsId.L31_w_num_min_06_red,           PartsId.L31_w_num_min_07_red,           PartsId.L31_w_num_min_08_red,
                PartsId.L31_w_num_min_09_red,
            };

        /// <summary>
        /// Static fields are initialised in text order, so the PartsId tables above must stay above
        /// these parts; if moved below, AltImages would be read while still null. The instance
        /// dictionaries at the top can name these parts because all statics are set before any
        /// instance exists. The body size 250 x 470 matches BODY_WIDTH and BODY_HEIGHT.
        /// </summary>
        private static readonly wParts mParts_Body_Bg = new WPartsQXSA8(PartsCate.Outer) { ResId = PartsId.L1_w_bg, Width = 250.0, Height = 470.0 };
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXSA8(PartsCate.FaceBaseLayer) { ResId = PartsId.L2_w_base };
        private static readonly wParts mParts_Face_Blutooth = new WPartsQXSA8(PartsCate.BlutoothWindow) { ResId = PartsId.L30_w_bletooth };
        /// <summary>
        /// The half variants are the same images at Opacity 0.5. InitWatchParts registers them only
        /// for AdjustHand.
        /// </summary>
        private static readonly wParts mParts_Face_Blutooth_Half = new WPartsQXSA8(PartsCate.BlutoothWindow) { ResId = PartsId.L30_w_bletooth, Opacity = 0.5 };
        private static readonly wParts mParts_Face_LCD = new WPartsQXSA8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_lcd_base };
        private static readonly wParts mParts_Face_LCD_Red = new WPartsQXSA8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_lcd_base_red };
        private static readonly wParts mParts_Face_LCD_Half = new WPartsQXSA8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_lcd_base, Opacity = 0.5 };
        private static readonly wParts mParts_Face_Blt_Display = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blutooth2 };
        /// <summary>
        /// The Bluetooth mark starts on its own image and is then switched through BlutoothParts: a
        /// false connection state shows index 0 and a true one index 1.
        /// </summary>
        private static readonly wParts mParts_Face_Blt_Blutooth = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blutooth_mark, AltImages = BlutoothParts };
        /// <summary>
        /// DigitPos is the 1-based segment number, and it alone decides which seconds value lights
        /// the segment.
        /// </summary>
        private static readonly wParts mParts_Face_Blt_No01 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no01, DigitPos = 1 };
        private static readonly wParts mParts_Face_Blt_No02 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no02, DigitPos = 2 };
        private static readonly wParts mParts_Face_Blt_No03 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no03, DigitPos = 3 };
        private static readonly wParts mParts_Face_Blt_No04 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no04, DigitPos = 4 };
        private static readonly wParts mParts_Face_Blt_No05 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no05, DigitPos = 5 };
        private static readonly wParts mParts_Face_Blt_No06 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no06, DigitPos = 6 };
        private static readonly wParts mParts_Face_Blt_No07 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no07, DigitPos = 7 };
        private static readonly wParts mParts_Face_Blt_No08 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no08, DigitPos = 8 };
        private static readonly wParts mParts_Face_Blt_No09 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no09, DigitPos = 9 };
        private static readonly wParts mParts_Face_Blt_No10 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no10, DigitPos = 10 };
        private static readonly wParts mParts_Face_Blt_No11 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no11, DigitPos = 11 };
        private static readonly wParts mParts_Face_Blt_No12 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no12, DigitPos = 12 };
        private static readonly wParts mParts_Face_Blt_No13 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no13, DigitPos = 13 };
        private static readonly wParts mParts_Face_Blt_No14 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no14, DigitPos = 14 };
        private static readonly wParts mParts_Face_Blt_No15 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no15, DigitPos = 15 };
        private static readonly wParts mParts_Face_Blt_No16 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no16, DigitPos = 16 };
        private static readonly wParts mParts_Face_Blt_No17 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no17, DigitPos = 17 };
        private static readonly wParts mParts_Face_Blt_No18 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no18, DigitPos = 18 };
        private static readonly wParts mParts_Face_Blt_No19 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no19, DigitPos = 19 };
        private static readonly wParts mParts_Face_Blt_No20 = new WPartsQXSA8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no20, DigitPos = 20 };
        /// <summary>
        /// Parts that are DST or dt labels carry no DigitPos. AppendModeChangeDigitList sends them
        /// to mDSTImageMap or the fading slots. Colon and alarm parts are not filed in any digit
        /// table, so their image is never swapped after creation.
        /// </summary>
        private static readonly wParts mParts_Face_DST = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_dst, AltImages = DSTParts };
        private static readonly wParts mParts_Face_DST_Red = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_dst_red, AltImages = DSTParts_Red };
        private static readonly wParts mParts_Face_Alarm = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_alarm };
        private static readonly wParts mParts_Face_Alarm_Red = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_alarm_red };
        private static readonly wParts mParts_Face_TimeColon = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_colon };
        private static readonly wParts mParts_Face_TimeColon_Red = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_colon_red };
        private static readonly wParts mParts_Face_DT = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_dt };
        private static readonly wParts mParts_Face_DT_Red = new WPartsQXSA8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_dt_red };
        /// <summary>
        /// Digit parts start on the blank id and take their image from AltImages by index. DigitPos
        /// 0-7 are the home-time slots. The OffsetX in each initializer replaces the 0.0 that the
        /// constructor sets for the category, which spaces the digits horizontally.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP = new WPartsQXSA8(PartsCate.TimeP) { ResId = PartsId.L0_w_blank, AltImages = Time_AMPM, DigitPos = 0 };
        private static readonly wParts mParts_Face_TimeH1 = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_0Suppress, DigitPos = 1, OffsetX = -32.5 };
        private static readonly wParts mParts_Face_TimeH0 = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 2, OffsetX = -22.0 };
        private static readonly wParts mParts_Face_TimeM1 = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 3, OffsetX = -6.5 };
        private static readonly wParts mParts_Face_TimeM0 = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 4, OffsetX = 4.0 };
        /// <summary>
        /// The red counterparts take slots 8-15, which ChangeDigitArrayImage feeds with the world
        /// time. TimeP_Red starts on the P image rather than the blank one, until its first index
        /// change.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP_Red = new WPartsQXSA8(PartsCate.TimeP) { ResId = PartsId.L31_w_num_p_red, AltImages = Time_AMPM_Red, DigitPos = 8 };
        private static readonly wParts mParts_Face_TimeH1_Red = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_0Suppress_Red, DigitPos = 9, OffsetX = -32.5 };
        private static readonly wParts mParts_Face_TimeH0_Red = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_Red, DigitPos = 10, OffsetX = -22.0 };
        private static readonly wParts mParts_Face_TimeM1_Red = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_Red, DigitPos = 11, OffsetX = -6.5 };
        private static readonly wParts mParts_Face_TimeM0_Red = new WPartsQXSA8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_Red, DigitPos = 12, OffsetX = 4.0 };
        /// <summary>
        /// Seconds digits use the FaceSecond category. That gives them a smaller 8 x 14 box, set
        /// lower with OffsetY 24, than the 10 x 17 hour and minute digits.
        /// </summary>
        private static readonly wParts mParts_Face_TimeS1 = new WPartsQXSA8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 5, OffsetX = 17.0 };
        private static readonly wParts mParts_Face_TimeS0 = new WPartsQXSA8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 6, OffsetX = 26.0 };
        private static readonly wParts mParts_Face_TimeS1_Red = new WPartsQXSA8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM_Red, DigitPos = 13, OffsetX = 17.0 };
        private static readonly wParts mParts_Face_TimeS0_Red = new WPartsQXSA8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM_Red, DigitPos = 14, OffsetX = 26.0 };
        /// <summary>
        /// Week parts have DigitPos 7 or 15. Because IsDigitalDigit is tested before IsWeekPart in
        /// AppendModeChangeDigitList, they land in the digit array and are driven by day index.
        /// </summary>
        private static readonly wParts mParts_Face_Week = new WPartsQXSA8(PartsCate.FaceWeek) { ResId = PartsId.L0_w_blank, AltImages = WeekDays, DigitPos = 7 };
        private static readonly wParts mParts_Face_Week_Red = new WPartsQXSA8(PartsCate.FaceWeek) { ResId = PartsId.L0_w_blank, AltImages = WeekDays_Red, DigitPos = 15 };
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXSA8(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h };
        private static readonly wParts mParts_Hand_HomeTimeHour12_Red = new WPartsQXSA8(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h_red };
        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXSA8(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Red = new WPartsQXSA8(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m_red };
        /// <summary>
        /// The tokiji layer takes the 165-unit square of its category. InitWatchParts registers it
        /// only for AdjustHand_Execute_Hand1_2.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Red = new WPartsQXSA8(PartsCate.TokijiLayer) { ResId = PartsId.L17_w_tokiji_red };
        /// <summary>
        /// Guide buttons share the 228 x 128 GuideButton box set by the constructor. ButtonR
        /// overrides Height to 268 in its initializer.
        /// </summary>
        private static readonly wParts mParts_Body_Button1 = new WPartsQXSA8(PartsCate.GuideButton) { ResId = PartsId.L28_w_guide_btns1 };
        private static readonly wParts mParts_Body_Button2 = new WPartsQXSA8(PartsCate.GuideButton) { ResId = PartsId.L27_w_guide_btns2 };
        private static readonly wParts mParts_Body_Button3 = new WPartsQXSA8(PartsCate.GuideButton) { ResId = PartsId.L26_w_guide_btns3 };
        private static readonly wParts mParts_Body_Button4 = new WPartsQXSA8(PartsCate.GuideButton) { ResId = PartsId.L25_w_guide_btns4 };
        private static readonly wParts mParts_Body_ButtonR = new WPartsQXSA8(PartsCate.GuideButton) { ResId = PartsId.L25_w_guide_btnsr, Height = 268.0 };

        /// <summary>
        /// Selects which digit slots ChangeDigitalPartImage updates. Its numeric values are never
        /// used as indexes.
        /// </summary>
        private enum DigitalPart
        {
            AmPm,
            Hour,
            Minute,
            Second,
            Week,
        }
        /// <summary>
        /// These values double as indexes into the per-mode fading arrays. Those arrays are created
        /// with the literal length 3, which equals NumFading, so a new slot needs both updated.
        /// </summary>
        private enum FadingPart
        {
            Week,
            AmPm,
            Alarm,
            NumFading,
        }

        /// <summary>
        /// Part description with two extras for this model: an AltImages table of alternative
        /// images and a DigitPos slot number, -1 when unset. The Is properties classify a part by
        /// category and ResId. AppendModeChangeDigitList uses them to choose the one lookup table
        /// the part's view joins.
        /// </summary>
        private class WPartsQXSA8 : wParts
        {
            internal PartsId[] AltImages { get; set; }
            internal int DigitPos { get; set; } = -1;
            internal override bool IsFlashHands { get { return false; } }
            internal bool IsDigitalDigit
            {
                get
                {
                    // This range check depends on PartsCate's declared order. Any category whose
                    // value lies from FaceTime to FaceWeek inclusive counts as a digital digit, so
                    // a category declared between them would change this result.
                    return mPartsCategory == PartsCate.TimeP ||
                        (mPartsCategory >= PartsCate.FaceTime &&
                          mPartsCategory <= PartsCate.FaceWeek);
                }
            }
            internal bool IsDSTPart
            {
                get
                {
                    return mPartsCategory == PartsCate.LCDDisplay &&
                        (ResId == PartsId.L31_w_lcd_dst || ResId == PartsId.L31_w_lcd_dst_red);
                }
            }
            internal bool IsWeekPart
            {
                get
                {
                    // Besides FaceWeek parts, the dt label image counts as a week part. FaceWeek
                    // parts with a DigitPos are caught earlier as digital digits, so among the
                    // parts defined here the dt label is what reaches the Week fading slot.
                    return mPartsCategory == PartsCate.FaceWeek ||
                        (mPartsCategory == PartsCate.LCDDisplay &&
                        (ResId == PartsId.L31_w_lcd_dt || ResId == PartsId.L31_w_lcd_dt_red));
                }
            }
            internal bool IsProgression
            {
                get
                {
                    // Every BlutoothDisplay image except the mark and blutooth2 counts as a
                    // progress segment.
                    return mPartsCategory == PartsCate.BlutoothDisplay &&
                        ResId != PartsId.L31_w_blutooth_mark && ResId != PartsId.L31_w_blutooth2;
                }
            }
            internal bool IsBlutoothPart
            {
                get
                {
                    return mPartsCategory == PartsCate.BlutoothDisplay &&
                        ResId == PartsId.L31_w_blutooth_mark;
                }
            }
            internal bool IsAutoLightPart
            {
                get
                {
                    // The blutooth2 image is the one IsAutoLight is tied to.
                    return mPartsCategory == PartsCate.BlutoothDisplay &&
                        ResId == PartsId.L31_w_blutooth2;
                }
            }
            internal bool IsAmPmPart
            {
                get
                {
                    return mPartsCategory == PartsCate.TimeP;
                }
            }
            internal bool IsAlarmPart
            {
                get
                {
                    return mPartsCategory == PartsCate.LCDDisplay &&
                        (ResId == PartsId.L31_w_lcd_alarm || ResId == PartsId.L31_w_lcd_alarm_red);
                }
            }

            internal WPartsQXSA8(PartsCate aPartCategory) : base(aPartCategory)
            {
                // Sets per-category defaults. Layer categories get mSize and a square box; LCD
                // text categories get a fixed box plus IsTopOrigin. Object initializers on the
                // static parts run after this constructor, so their ResId, OffsetX or Height win.
                // For example, TimeH1 gets OffsetX 0.0 here and then -32.5.
                switch (mPartsCategory)
                {
                    case PartsCate.Face:
                        mSize = 128.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.HomeTimeHands:
                        mSize = 128.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.GuideButton:
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = 228.0;
                        Height = 128.0;
                        break;
                    case PartsCate.FaceBaseLayer:
                        mSize = 148.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.TokijiLayer:
                        mSize = 165.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.BlutoothWindow:
                    case PartsCate.BlutoothDisplay:
                        // Both Bluetooth categories share one 54-unit square moved right 33.5 and
                        // by -33.5 on Y, so the window and its marks and segments overlay each
                        // other exactly.
                        mSize = 54.0;
                        OffsetX = 33.5;
                        OffsetY = -33.5;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.LCDWindow:
                        mSize = 128.0;
                        OffsetX = 0.0;
                        OffsetY = 0.0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case PartsCate.LCDDisplay:
                        // The LCD text categories set mSize to 0 and use a non-square box. The
                        // OffsetY values 19, 21 and 24 set the vertical position of the labels,
                        // the large digits and the seconds digits.
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 19.0;
                        Width = 88.0;
                        Height = 38.0;
                        IsTopOrigin = true;
                        break;
                    case PartsCate.TimeP:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 21.0;
                        Width = 88.0;
                        Height = 38.0;
                        IsTopOrigin = true;
                        break;
                    case PartsCate.FaceTime:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 21.0;
                        Width = 10.0;
                        Height = 17.0;
                        IsTopOrigin = true;
                        break;
                    case PartsCate.FaceSecond:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 24.0;
                        Width = 8.0;
                        Height = 14.0;
                        IsTopOrigin = true;
                        break;
                    case PartsCate.FaceWeek:
                        mSize = 0.0;
                        OffsetX = 0.0;
                        OffsetY = 19.0;
                        Width = 88.0;
                        Height = 38.0;
                        IsTopOrigin = true;
                        break;
                    // These categories keep whatever the base constructor set.
                    case PartsCate.WatchOutSide:
                    case PartsCate.LCDWindowRight:
                    case PartsCate.DotMatrix:
                        break;
                }
            }
            /// <summary>
            /// Places the category in the top byte, ResId from bit 8 up, DigitPos in the low bits,
            /// and XORs in OffsetX's hash. For example, TimeH1 and TimeH1_Red share category, ResId
            /// and OffsetX, so their hashes differ only through DigitPos 1 versus 9. Left shifts
            /// drop high bits and are never overflow-checked.
            /// </summary>
            public override int GetHashCode()
            {
                int category = ((int)mPartsCategory) << 24;
                int resid = ((int)ResId) << 8;
                int digit = DigitPos;
                int offsetX = OffsetX.GetHashCode();

                return category ^ resid ^ digit ^ offsetX;
            }
        }

        /// <summary>
        /// For HWType.HomeTime the base computes angles from the fixed arguments 22, 8 and 20, and
        /// InitWatch_forAdjustHand applies them as the hand pose. The DateTime constructor leaves
        /// all work to the base and supplies Hour12Angle and MinuteAngle for AdJustHandsHomeTime.
        /// </summary>
        private class HandAnglesQXSA8 : HandAngles
        {
            internal HandAnglesQXSA8(HWType aType) : base(aType)
            {
                if (aType == HWType.HomeTime)
                {
                    CalcAngles(22, 8, 20);
                }
            }
            public HandAnglesQXSA8(System.DateTime aDateTime) : base(aDateTime)
            {
            }
        }

        /// <summary>
        /// Pairs a part with the view created for it. AltIndex caches the AltImages index last
        /// applied, with -1 meaning the base ResId or unknown. ChangeAlternativeImage skips a
        /// request equal to the cached index, and InitDigitArrayIndex resets it to force a reload.
        /// </summary>
        private class PartAndView
        {
            internal WPartsQXSA8 Part { get; private set; }
            internal Xamarin.Forms.View View { get; private set; }
            internal int AltIndex { get; set; } = -1;
            internal PartAndView(WPartsQXSA8 aPart = null, Xamarin.Forms.View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }

        internal override double BODY_WIDTH { get { return 250.0; } }
        internal override double BODY_HEIGHT { get { return 470.0; } }

        /// <summary>
        /// The hands this model drives are home minute and 12-hour hour only. The flash list is
        /// empty, in line with IsFlashHands returning false.
        /// </summary>
        private readonly static List<HandType> mHandTypes = new List<HandType> { HandType.HomeTimeMinute, HandType.HomeTimeHour12 };
        private readonly static List<HandType> mFlashHandTypes = new List<HandType>();

        /// <summary>
        /// Per submode, the views whose visibility follows the displayed submode. It is created
        /// only by the menu, hand-adjust and guide Init methods. The SetModChgLst helpers,
        /// ChangePartsVisibleProperty and FadeWatchMode therefore work only after one of those has
        /// run.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// Per mode, 16 digit slots indexed by DigitPos: 0-7 home time and 8-15 world time.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// Per mode, 3 fading slots indexed by FadingPart.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mFadingImageArrayMap;
        /// <summary>
        /// At most one DST indicator per mode; a second Add for the same mode would throw.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;
        /// <summary>
        /// Twenty progress segments indexed by DigitPos - 1.
        /// </summary>
        private PartAndView[] mProgressImageArray;
        private PartAndView mBlutoothImage;
        private PartAndView mAutoLightImage;

        /// <summary>
        /// Views of the current fade's source and target submodes, keyed by each view's hash code.
        /// They are rebuilt only when the submode pair changes, and ChangeDordarioMenuMode discards
        /// them.
        /// </summary>
        private Dictionary<int, Xamarin.Forms.View> mImageFrom;
        private Dictionary<int, Xamarin.Forms.View> mImageTo;
        private bool mIsConnected;
        private bool mIsAutoLight;

        /// <summary>
        /// Does nothing until a Bluetooth mark view exists, which happens in menu and
        /// Bluetooth-guidance modes, or when the value is unchanged. Otherwise it shows the mark
        /// for true and the blank for false.
        /// </summary>
        internal override bool IsConnected
        {
            set
            {
                if (mBlutoothImage != null && mIsConnected != value)
                {
                    mIsConnected = value;
                    ChangeAlternativeImage(mBlutoothImage, mIsConnected);
                }
            }
        }
        /// <summary>
        /// Records the new value only when an auto-light view exists and the value differs.
        /// </summary>
        internal override bool IsAutoLight
        {
            set
            {
                if (mAutoLightImage != null && mIsAutoLight != value)
                {
                    mIsAutoLight = value;
                }
            }
        }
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
            return 126.0;
        }

        public WatchViewQXSA8(WatchMode aWatchMode)
        {
            // Each instance gets a fresh map. InitWatchModelResources fills it with Add, which
            // throws on a repeated id, so it runs exactly once here. It runs before anything else
            // because every image creation and swap looks up this map.
            mPartsResources = new Dictionary<PartsId, string>();

            InitWatchModelResources();
            // For the listed submodes the constructor stops after the resources. No body, part
            // tables or views are built, and mCurrentWatchMode is not set from the argument.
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
                    // For every other mode, the lookup tables are allocated first. InitWatchParts
                    // then adds the mode's dictionary entries, and only after that are the body
                    // and mode-specific parts created. The Init methods rely on both the tables
                    // and the entries.
                    mCurrentWatchMode = aWatchMode;
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();
                    mFadingImageArrayMap = new Dictionary<WatchMode, PartAndView[]>();
                    mDSTImageMap = new Dictionary<WatchMode, PartAndView>();
                    mProgressImageArray = new PartAndView[20];
                    mBlutoothImage = null;
                    mAutoLightImage = null;
                    InitWatchParts(mCurrentWatchMode);
                    switch (mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                            // In AdjustHand the body is drawn at half opacity, matching the
                            // half-opacity window parts registered for that mode.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forGuideCategory();
                            break;
                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forBlutoothOn();
                            break;
                        default:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }

        /// <summary>
        /// Stores both times for Prepare4Transition. The hands use the map of the folded mode,
        /// because handsets are registered under DordarioMenu. The digits use the exact display
        /// submode, because digit arrays are keyed by submode.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            AdJustHandsHomeTime(GetWatchDisplayMode(), aHomeTime);
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch (aHandType)
            {
                case HandType.HomeTimeHour:
                    int hour = (int)aValue;
                    // Converts a 0-24 hour into the AM/PM index and a 12-hour value. 0 stays 0
                    // with the A index; 12 gives 12 with P; 13 gives 1 with P; 24 gives 12 with
                    // the A index. A shown 0 appears as blank plus 0, because the tens digit uses
                    // the zero-suppressed table.
                    int ampm = ((hour < 12) || (hour == 24)) ? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, ampm);
                    hour = (hour == 0) ? hour : ((hour - 1) % 12) + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, hour);
                    break;
                // The cast truncates and the modulo wraps the top of the range. For example, 59.9
                // minutes shows 59, and 60.0 shows 00.
                case HandType.HomeTimeHour24:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, (int)aValue % 24);
                    break;
                case HandType.DigitalMinute:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, (int)aValue % 60);
                    break;
                case HandType.HomeTimeSecond:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, (int)aValue % 60);
                    break;
                // Any other hand is rotated in the handset of the folded display mode; modes
                // without a handset are skipped.
                default:
                    Dictionary<HandType, DordarioImage> map = GetHandMap(GetWatchDisplayMode());
                    if (map != null)
                    {
                        ChangeImageAngle(map, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the WorldTimeTop DST indicator follows the world city, and a null city is ignored.
        /// Through the bool overload, Dst true shows the DST image and false the blank.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }
            Log.Debug(System.String.Empty, "WatchViewQXSA8.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);
            PartAndView partView;
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out partView))
            {
                ChangeAlternativeImage(partView, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// Every DST indicator except the WorldTimeTop one follows the home city.
        /// </summary>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null)
            {
                return;
            }
            Log.Debug(System.String.Empty, "WatchViewQXSA8.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);
            bool IsDST = aCity.CityTimeInfo.Dst;
            foreach (KeyValuePair<WatchMode, PartAndView> item in mDSTImageMap)
            {
                if (item.Key != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    ChangeAlternativeImage(item.Value, IsDST);
                }
            }
        }

        internal override void AdjustWeek(double aValue)
        {
            // Adding 0.5 before truncating rounds to the nearest day, and % 7 wraps. For example,
            // 2.6 becomes 3 and 6.7 becomes 0, which is Sunday in WeekDays.
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, ((int)(aValue + 0.5)) % 7);
        }

        /// <summary>
        /// Sets the opacity of the Week fading slot for the current display mode; with the parts
        /// defined here, that slot holds the dt label. Nothing happens when the mode has no fading
        /// array or the slot is empty.
        /// </summary>
        internal void FadeWeek(double aAlpha)
        {
            FadeImageOnLCD(mCurrentWatchDisplayMode, FadingPart.Week, aAlpha);
        }

        /// <summary>
        /// Resets the target mode's digit cache and paints its digits from the last times passed to
        /// Update, so the incoming submode already shows the time as it fades in.
        /// </summary>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Ignored unless the view was built in DordarioMenu mode. It shows the new submode's views
        /// at full opacity and hides the others. It then forgets the fade pair so the next
        /// FadeWatchMode rebuilds its sets, and resets the digit cache so the next Update repaints
        /// all of the submode's digits.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }
            Log.Debug(System.String.Empty, "WatchViewQXSA8.ChangeCasioMenuMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(aWatchMode);
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;
            InitDigitArrayIndex(aWatchMode);
        }

        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The view sets are rebuilt only when the requested pair differs from the cached one,
            // so repeated calls during one animation just update opacities.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, Xamarin.Forms.View>();
                // From the base DordarioMenu, the WorldTimeTop views act as the source for any
                // other target. mWatchModeFrom still records DordarioMenu, so the next call with
                // the same arguments matches the cache.
                if (aDisplayModeFrom == WatchMode.DordarioMenu && aDisplayModeTo != WatchMode.DordarioMenu_WorldTimeTop)
                {
                    aDisplayModeFrom = WatchMode.DordarioMenu_WorldTimeTop;
                }
                List<PartAndView> viewList;
                if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out viewList))
                {
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        PartAndView partView = viewList[i];
                        // Dictionary.Add throws on a repeated key, so the views in one submode's
                        // list must have distinct hash codes.
                        mImageFrom.Add(partView.View.GetHashCode(), partView.View);
                    }
                }
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, Xamarin.Forms.View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out viewList))
                {
                    for (int i = 0; i < viewList.Count; i++)
                    {
                        PartAndView partView = viewList[i];
                        int num = partView.View.GetHashCode();
                        mImageTo.Add(num, partView.View);
                        // Target-only views are made visible so they can fade in; views present in
                        // both sets keep their state.
                        if (!mImageFrom.ContainsKey(num))
                        {
                            partView.View.IsVisible = true;
                        }
                    }
                }
            }
            // Example at aProgress 0.25: source-only views get opacity 0.75 and target-only views
            // 0.25, while views in both sets are left untouched. At 1.0 the source-only views
            // reach 0 but stay visible until a visibility change hides them.
            if (mImageFrom != null && mImageTo != null)
            {
                foreach (KeyValuePair<int, Xamarin.Forms.View> item in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(item.Key))
                    {
                        item.Value.Opacity = 1.0 - aProgress;
                    }
                }
                foreach (KeyValuePair<int, Xamarin.Forms.View> item in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(item.Key))
                    {
                        item.Value.Opacity = aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the menu switch, but is ignored outside AdjustHand and keeps each view's
        /// opacity as it is.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }
            Log.Debug(System.String.Empty, "WatchViewQXSA8.ChangeAdjustHandMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Guide categories show only buttons, so no digit cache is reset here.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }
            Log.Debug(System.String.Empty, "WatchViewQXSA8.ChangeGuideCategory({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// Plain modes build the whole-face layer plus any guide buttons InitWatchParts registered
        /// for the mode. No mode-change list is built, so these views are never toggled by submode.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            mCurrentWatchDisplayMode = aWatchMode;
            CreateParts(aWatchMode, mWatch_Whole);
            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        protected override void InitWatch_forDordarioMenu()
        {
            // The mode-change list must exist before the SetModChgLst calls below register into
            // it.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            // Parts created under DordarioMenu with CreateParts stay visible in every submode. The
            // LCD base and digits are created once per submode and registered in the mode-change
            // list, so ChangePartsVisibleProperty shows one submode's set at a time.
            CreateParts(WatchMode.DordarioMenu, mFace_BluTooth_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base);
            CreateParts(WatchMode.DordarioMenu, mFace_BluTooth_Mark);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_BluTooth_Progress);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);
            DordarioImage hour = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour12);
            DordarioImage minute = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeMinute);
            var handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.HomeTimeHour12, hour },
                { HandType.HomeTimeMinute, minute },
            };
            // The handset is registered under DordarioMenu, which GetWatchDisplayMode returns for
            // all four menu submodes.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu, handset);
            // Initial indicator states: every DST indicator blank, and the Bluetooth mark
            // following the stored connection flag.
            ChangeAlternativeImage(mDSTImageMap, false);
            ChangeAlternativeImage(mBlutoothImage, mIsConnected);
        }

        protected override void InitWatch_forAdjustHand()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            CreateParts(WatchMode.AdjustHand, mFace_BluTooth_Base);
            CreateParts(WatchMode.AdjustHand, mFace_LCD_Base);
            DordarioImage hour = CreateParts(WatchMode.AdjustHand, mHand_HomeTimeHour12);
            DordarioImage minute = CreateParts(WatchMode.AdjustHand, mHand_HomeTimeMinute);
            // One tokiji layer per adjust submode. InitWatchParts registers one only for
            // Execute_Hand1_2, so if GetParts yields nothing for Select, no view is created or
            // registered for that submode.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer);
            // The hands get a fixed pose from the HomeTime constructor rather than the clock. The
            // same handset is registered under both adjust submodes so GetHandMap finds it in
            // either.
            HandAnglesQXSA8 handAngles = new HandAnglesQXSA8(HandAngles.HWType.HomeTime);
            var handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.HomeTimeHour12, hour },
                { HandType.HomeTimeMinute, minute },
            };
            AdjustHandAnglesHomeTime(handset, handAngles);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, handset);
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2, handset);
        }

        protected override void InitWatch_forGuideCategory()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            // Each category gets its own views of the buttons InitWatchParts listed for it.
            // WatchMode and StopWatch share one list object, but each call still creates separate
            // views.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_DataRecall, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
        }

        private void InitWatch_forBlutoothOn()
        {
            // No mode-change list is built, so everything created here stays visible. The
            // Bluetooth mark and DST are forced blank regardless of IsConnected, and the digit
            // cache is reset so the first Update paints every digit.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            CreateParts(WatchMode.BtOnGuidance, mFace_BluTooth_Base);
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_BluTooth_Progress);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);
            DordarioImage hour = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage minute = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            var handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.HomeTimeHour12, hour },
                { HandType.HomeTimeMinute, minute },
            };
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, handset);
            ChangeAlternativeImage(mDSTImageMap, false);
            ChangeAlternativeImage(mBlutoothImage, false);
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }
        /// <summary>
        /// Sets the cached AltIndex of each of the mode's digit slots to -1, so
        /// ChangeAlternativeImage cannot skip them. Without the reset, a digit whose new value
        /// equals its cached index keeps its current image. Modes without a digit array are left
        /// alone.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            PartAndView[] parts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out parts))
            {
                foreach (PartAndView part in parts)
                {
                    if (part != null)
                    {
                        part.AltIndex = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Folds the four menu submodes into DordarioMenu, the key their shared handset uses.
        /// Default as the argument means the current display mode.
        /// </summary>
        protected override WatchMode GetWatchDisplayMode(WatchMode aWatchMode = WatchMode.Default)
        {
            WatchMode mode;
            WatchMode displayMode = aWatchMode == WatchMode.Default ? mCurrentWatchDisplayMode : aWatchMode;
            switch (displayMode)
            {
                case WatchMode.DordarioMenu_GuideTop_Preconnect:
                case WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchMode.DordarioMenu_WorldTimeTop:
                case WatchMode.DordarioMenu_Utility:
                    mode = WatchMode.DordarioMenu;
                    break;
                default:
                    mode = displayMode;
                    break;
            }
            return mode;
        }
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            // If the mode has no handset, such as a guide category, the hands are left unchanged.
            Dictionary<HandType, DordarioImage> hand = GetHandMap(aWatchMode);
            if (hand != null)
            {
                HandAnglesQXSA8 handAngles = new HandAnglesQXSA8(aDateTime);
                ChangeImageAngle(hand, HandType.HomeTimeHour12, handAngles.Hour12Angle);
                ChangeImageAngle(hand, HandType.HomeTimeMinute, handAngles.MinuteAngle);
            }
        }

        /// <summary>
        /// Shows the views registered for aWatchMode and hides every other submode's. The shown
        /// views also get opacity 1.0, which clears any partial fade left by FadeWatchMode. Views
        /// outside the mode-change list are not touched.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            List<WatchMode> list = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                WatchMode watchMode = list[i];
                List<PartAndView> viewList;
                if (mModeChangeListMap.TryGetValue(watchMode, out viewList))
                {
                    foreach (PartAndView item in viewList)
                    {
                        item.View.IsVisible = watchMode == aWatchMode;
                        if (watchMode == aWatchMode)
                        {
                            item.View.Opacity = 1.0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same visibility rule but leaves every view's opacity as it is.
        /// </summary>
        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            List<WatchMode> list = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                WatchMode watchMode = list[i];
                List<PartAndView> viewList;
                if (mModeChangeListMap.TryGetValue(watchMode, out viewList))
                {
                    foreach (PartAndView item in viewList)
                    {
                        item.View.IsVisible = (watchMode == aWatchMode);
                    }
                }
            }
        }
        /// <summary>
        /// Indexes the mode's fading array by the enum value. A mode with no array, or an empty
        /// slot, is ignored.
        /// </summary>
        private void FadeImageOnLCD(WatchMode aWatchMode, FadingPart aPart, double aAlpha)
        {
            PartAndView[] patList;
            if (mFadingImageArrayMap.TryGetValue(aWatchMode, out patList))
            {
                PartAndView part = patList[(int)aPart];
                if (part != null)
                {
                    part.View.Opacity = aAlpha;
                }
            }
        }
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            string homeStrTime;
            string worldStrTime;
            // InvariantCulture abbreviated day names run Sun to Sat, the same order as WeekDays,
            // so a name's index is the image index.
            string[] strWeek = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            int[] digitArray = new int[16];
            // In 24-hour form the AM/PM slots are forced to 0, which is the blank image.
            if (Is24HourClock)
            {
                // The invariant format gives fixed positions: 't' puts A or P at 0, the hour at
                // 2-3, minutes at 5-6, seconds at 8-9 and the day name from 17. Month and day are
                // never read; they only keep the day name at index 17.
                homeStrTime = aHomeTime.ToString("t HH mm ss MM dd ddd", CultureInfo.InvariantCulture);
                worldStrTime = aWorldTim.ToString("t HH mm ss MM dd ddd", CultureInfo.InvariantCulture);
                digitArray[0] = 0;
                digitArray[8] = 0;
            }
            else
            {
                homeStrTime = aHomeTime.ToString("t hh mm ss MM dd ddd", CultureInfo.InvariantCulture);
                worldStrTime = aWorldTim.ToString("t hh mm ss MM dd ddd", CultureInfo.InvariantCulture);
                // 'A' gives 0 (blank) and 'P' gives 1 (the P image). Example: 14:05:37 on a
                // Wednesday in 12-hour form starts "P 02 05 37" and ends "Wed", giving slots 0-7 =
                // 1, 0, 2, 0, 5, 3, 7, 3. Slot 1's 0 shows blank through the zero-suppressed
                // table.
                digitArray[0] = "AP".IndexOf(homeStrTime[0]);
                digitArray[8] = "AP".IndexOf(worldStrTime[0]);
            }
            // A character that is not a digit gives -1, which ChangeAlternativeImage treats as the
            // part's own ResId.
            digitArray[1] = "0123456789".IndexOf(homeStrTime[2]);
            digitArray[2] = "0123456789".IndexOf(homeStrTime[3]);
            digitArray[3] = "0123456789".IndexOf(homeStrTime[5]);
            digitArray[4] = "0123456789".IndexOf(homeStrTime[6]);
            digitArray[5] = "0123456789".IndexOf(homeStrTime[8]);
            digitArray[6] = "0123456789".IndexOf(homeStrTime[9]);
            // A day name that is not found also gives -1.
            digitArray[7] = Array.IndexOf(strWeek, homeStrTime.Substring(17));

            digitArray[9] = "0123456789".IndexOf(worldStrTime[2]);
            digitArray[10] = "0123456789".IndexOf(worldStrTime[3]);
            digitArray[11] = "0123456789".IndexOf(worldStrTime[5]);
            digitArray[12] = "0123456789".IndexOf(worldStrTime[6]);
            digitArray[13] = "0123456789".IndexOf(worldStrTime[8]);
            digitArray[14] = "0123456789".IndexOf(worldStrTime[9]);
            digitArray[15] = Array.IndexOf(strWeek, worldStrTime.Substring(17));

            PartAndView[] parts;
            // Slot i of the mode's array receives digitArray[i], and empty slots are skipped. In a
            // mode whose array holds only slots 0-7 or only 8-15, the other half of the values
            // goes nowhere.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out parts))
            {
                ChangeAlternativeImage(parts, digitArray);
            }

            // Seconds divided by 3 gives 0 to 19. At 37 seconds the index is 12, so segments 0-12
            // (thirteen of them) are shown; at 0-2 seconds only the first one. This runs in every
            // mode, and empty segment slots are skipped.
            int progresIndex = int.Parse(homeStrTime.Substring(8, 2)) / 3;
            ChangeImageVisibility(mProgressImageArray, progresIndex);
        }
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            // Splits the value into two digits, e.g. 7 gives "07" and [0, 7], so the tens place
            // takes index 0: blank for an hour and the 0 image for minutes and seconds.
            string digit = aValue.ToString("00");
            int[] digitArray = new int[2];
            digitArray[0] = "0123456789".IndexOf(digit[0]);
            digitArray[1] = "0123456789".IndexOf(digit[1]);
            PartAndView[] parts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out parts))
            {
                PartAndView[] modParts = new PartAndView[2];
                // WorldTimeTop writes to the red slots 8-15; every other mode writes to slots 0-7.
                if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop)
                {
                    switch (aPart)
                    {
                        case DigitalPart.AmPm:
                            // AmPm and Week are single images: the raw value is the AltImages
                            // index, and the null second slot is ignored by the single-part
                            // overload.
                            digitArray[0] = aValue;
                            digitArray[1] = 0;
                            modParts[0] = parts[8];
                            modParts[1] = null;
                            break;
                        case DigitalPart.Hour:
                            modParts[0] = parts[9];
                            modParts[1] = parts[10];
                            break;
                        case DigitalPart.Minute:
                            modParts[0] = parts[11];
                            modParts[1] = parts[12];
                            break;
                        case DigitalPart.Second:
                            modParts[0] = parts[13];
                            modParts[1] = parts[14];
                            break;
                        case DigitalPart.Week:
                            digitArray[0] = aValue;
                            digitArray[1] = 0;
                            modParts[0] = parts[15];
                            modParts[1] = null;
                            break;
                    }
                }
                else
                {
                    switch (aPart)
                    {
                        case DigitalPart.AmPm:
                            digitArray[0] = aValue;
                            digitArray[1] = 0;
                            modParts[0] = parts[0];
                            modParts[1] = null;
                            break;
                        case DigitalPart.Hour:
                            modParts[0] = parts[1];
                            modParts[1] = parts[2];
                            break;
                        case DigitalPart.Minute:
                            modParts[0] = parts[3];
                            modParts[1] = parts[4];
                            break;
                        case DigitalPart.Second:
                            modParts[0] = parts[5];
                            modParts[1] = parts[6];
                            break;
                        case DigitalPart.Week:
                            digitArray[0] = aValue;
                            digitArray[1] = 0;
                            modParts[0] = parts[7];
                            modParts[1] = null;
                            break;
                    }
                }
                ChangeAlternativeImage(modParts, digitArray);
            }
        }
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            // Applies the same state to the DST indicator of every mode.
            foreach (KeyValuePair<WatchMode, PartAndView> item in aPartMap)
            {
                ChangeAlternativeImage(item.Value, aValue);
            }
        }

        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            // Pairs parts with indexes position by position up to the shorter length.
            for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                // true selects AltImages[1] and false AltImages[0]. AltIndex is then set back to
                // -1, so the cache never causes the next call for these indicators to be skipped.
                int index = aValue ? 1 : 0;
                ChangeAlternativeImage(aPart, index);
                aPart.AltIndex = -1;
            }
        }
        /// <summary>
        /// A negative index selects the part's own ResId, and any other index selects that
        /// AltImages entry, which must exist. The source and cached index change only when the id
        /// has a registered resource and the view is a DordarioImage. Otherwise both stay as they
        /// were, and the same index is tried again on the next call.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null)
            {
                WPartsQXSA8 parts = aPart.Part;
                DordarioImage image = aPart.View as DordarioImage;
                if (aPart.AltIndex != aIndex)
                {
                    PartsId resId;
                    if (aIndex < 0)
                    {
                        resId = parts.ResId;
                    }
                    else
                    {
                        resId = parts.AltImages[aIndex];
                    }

                    if (mPartsResources.TryGetValue(resId, out string resKey))
                    {
                        if (image != null)
                        {
                            image.Source = resKey;
                            aPart.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows slots 0 to aNumVisible and hides the rest: -1 hides all, and 19 or more shows all
        /// 20.
        /// </summary>
        private void ChangeImageVisibility(PartAndView[] aParts, int aNumVisible)
        {
            for (int i = 0; i < aParts.Length; i++)
            {
                PartAndView part = aParts[i];
                if (part != null)
                {
                    part.View.IsVisible = i <= aNumVisible;
                }
            }
        }
        /// <summary>
        /// Returns null and creates nothing when GetParts yields no part, or a part that is not
        /// WPartsQXSA8. Otherwise the view is attached to the body and filed in the digit and
        /// indicator tables, but not in the mode-change list, so it stays visible across submodes.
        /// </summary>
        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXSA8 parts = GetParts(aWatchMode, aPartMap) as WPartsQXSA8;
            if (parts != null)
            {
                DordarioImage image = CreatePartsImage(parts);
                AddChildrenRelativeWatchBody(parts, image);
                AppendModeChangeDigitList(aWatchMode, parts, image);
                return image;
            }
            return null;
        }

        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // Entries that are not WPartsQXSA8 are skipped, and a null list creates nothing.
            List<wParts> layerList = GetPartsList(aWatchMode, aPartMap);
            if (layerList != null)
            {
                for (int i = 0; i < layerList.Count; i++)
                {
                    wParts parts = layerList[i];
                    if (parts is WPartsQXSA8)
                    {
                        WPartsQXSA8 partsQXSA8 = (WPartsQXSA8)parts;
                        DordarioImage image = CreatePartsImage(partsQXSA8);
                        AddChildrenRelativeWatchBody(partsQXSA8, image);
                        AppendModeChangeDigitList(aWatchMode, partsQXSA8, image);
                    }
                }
            }
        }
        /// <summary>
        /// Also files the view in mModeChangeListMap, which must already exist. Two separate
        /// PartAndView objects wrap the same view, one per table, each with its own AltIndex.
        /// </summary>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXSA8 parts = GetParts(aWatchMode, aPartMap) as WPartsQXSA8;
            if (parts != null)
            {
                DordarioImage image = CreatePartsImage(parts);
                AddChildrenRelativeWatchBody(parts, image);
                AppendModeChangeImageList(aWatchMode, parts, image);
                AppendModeChangeDigitList(aWatchMode, parts, image);
                return image;
            }
            return null;
        }
        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            List<wParts> layerList = GetPartsList(aWatchMode, aPartMap);
            if (layerList != null)
            {
                for (int i = 0; i < layerList.Count; i++)
                {
                    wParts parts = layerList[i];
                    if (parts is WPartsQXSA8)
                    {
                        WPartsQXSA8 partsQXSA8 = (WPartsQXSA8)parts;
                        DordarioImage image = CreatePartsImage(partsQXSA8);
                        AddChildrenRelativeWatchBody(partsQXSA8, image);
                        AppendModeChangeImageList(aWatchMode, partsQXSA8, image);
                        AppendModeChangeDigitList(aWatchMode, partsQXSA8, image);
                    }
                }
            }
        }
        /// <summary>
        /// Creates a mode's list on first use, then appends to it.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXSA8 aPart, Xamarin.Forms.View aView)
        {
            List<PartAndView> viewList;
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out viewList))
            {
                viewList = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, viewList);
            }

            PartAndView partAndView = new PartAndView(aPart, aView);
            viewList.Add(partAndView);
        }

        /// <summary>
        /// Branch order gives each part exactly one table: progress segments, Bluetooth mark,
        /// auto-light image, digital digits, DST, then fading slots. TimeP and FaceWeek parts with
        /// a DigitPos therefore go to the digit array, never to the AmPm or Week fading slots.
        /// </summary>
        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXSA8 aPart, DordarioImage aImage)
        {
            if (aPart.IsProgression && aPart.DigitPos > 0)
            {
                PartAndView partAndView = new PartAndView(aPart, aImage);
                // DigitPos 1 to 20 maps to index 0 to 19; a segment registered twice overwrites
                // its slot.
                mProgressImageArray[aPart.DigitPos - 1] = partAndView;
            }
            else if (aPart.IsBlutoothPart)
            {
                PartAndView partAndView = new PartAndView(aPart, aImage);
                // Each registration replaces the previous one, so the last mark created is the one
                // IsConnected drives.
                mBlutoothImage = partAndView;
            }
            else if (aPart.IsAutoLightPart)
            {
                PartAndView partAndView = new PartAndView(aPart, aImage);
                mAutoLightImage = partAndView;
            }
            else if (aPart.IsDigitalDigit && aPart.DigitPos >= 0)
            {
                PartAndView[] array;
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out array))
                {
                    // Sixteen slots because DigitPos runs 0 to 15; a larger DigitPos would fall
                    // outside this array.
                    array = new PartAndView[16];
                    mModeChangeDigitArrayMap.Add(aWatchMode, array);
                }
                PartAndView partAndView = new PartAndView(aPart, aImage);
                array[aPart.DigitPos] = partAndView;
            }
            else if (aPart.IsDSTPart)
            {
                PartAndView partAndView = new PartAndView(aPart, aImage);
                mDSTImageMap.Add(aWatchMode, partAndView);
            }
            else if (aPart.IsWeekPart || aPart.IsAmPmPart || aPart.IsAlarmPart)
            {
                PartAndView[] array;
                if (!mFadingImageArrayMap.TryGetValue(aWatchMode, out array))
                {
                    // The length 3 equals FadingPart.NumFading.
                    array = new PartAndView[3];
                    mFadingImageArrayMap.Add(aWatchMode, array);
                }

                PartAndView partAndView = new PartAndView(aPart, aImage);
                if (aPart.IsWeekPart)
                {
                    array[(int)FadingPart.Week] = partAndView;
                }
                else if (aPart.IsAmPmPart)
                {
                    array[(int)FadingPart.AmPm] = partAndView;
                }
                else if (aPart.IsAlarmPart)
                {
                    array[(int)FadingPart.Alarm] = partAndView;
                }
            }
        }
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Adds this mode's entries to the instance part dictionaries before the Init methods
            // look them up. It runs once per instance; a second call for the same mode would throw
            // on the duplicate keys.
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // Only the WorldTimeTop submode gets the red LCD base and the red digit list,
                    // whose time digits use DigitPos 8-15.
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);
                    List<wParts> partsList = new List<wParts>
                    {
                        mParts_Face_Alarm_Red, mParts_Face_DST_Red,
                        mParts_Face_TimeP_Red, mParts_Face_TimeColon_Red,
                        mParts_Face_TimeH1_Red, mParts_Face_TimeH0_Red,
                        mParts_Face_TimeM1_Red, mParts_Face_TimeM0_Red,
                        mParts_Face_TimeS1_Red, mParts_Face_TimeS0_Red,
                        mParts_Face_DT_Red
                    };
                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, partsList);
                    break;
                case WatchMode.AdjustHand:
                    // AdjustHand gets half-opacity windows and red hands under its own key. The
                    // red tokiji layer goes only to Execute_Hand1_2.
                    mFace_BluTooth_Base.Add(WatchMode.AdjustHand, mParts_Face_Blutooth_Half);
                    mFace_LCD_Base.Add(WatchMode.AdjustHand, mParts_Face_LCD_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand, mParts_Hand_HomeTimeHour12_Red);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand, mParts_Hand_HomeTimeMinute_Red);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_Red);
                    break;
                case WatchMode.GuideCategory:
                    List<wParts> partsListButtons = new List<wParts>
                    {
                        mParts_Body_Button1,
                        mParts_Body_Button2,
                        mParts_Body_Button3,
                        mParts_Body_Button4,
                        mParts_Body_ButtonR
                    };
                    // Each guide category lists the buttons it shows. WatchMode and StopWatch
                    // share one list object.
                    mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, partsListButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, partsListButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_DataRecall, new List<wParts>
                    {
                        mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_Button4
                    });
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, new List<wParts>
                    {
                        mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4
                    });
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, new List<wParts>
                    {
                        mParts_Body_Button3, mParts_Body_Button4
                    });
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, new List<wParts>
                    {
                        mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4
                    });
                    break;
                // GuideDetail_TimeRecept is built through the constructor's default path, where
                // InitWatch creates these buttons.
                case WatchMode.GuideDetail_TimeRecept:
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>
                    {
                        mParts_Body_Button1, mParts_Body_Button4
                    });
                    break;
                case WatchMode.BtOnGuidance:
                    break;
            }
        }

        /// <summary>
        /// Every id used as a ResId or in an AltImages table needs an entry here. When the lookup
        /// fails, ChangeAlternativeImage leaves the image and its cached index unchanged. Each id
        /// may appear only once, since Add throws on a duplicate.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sa8_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_sa8_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sa8_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sa8_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_sa8_watch_guide_btnsr");
            mPartsResources.Add(PartsId.L17_w_tokiji_red, "qx_sa8_watch_tokiji_red");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sa8_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_sa8_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sa8_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_sa8_watch_hand_main_h_red");
            mPartsResources.Add(PartsId.L31_w_blutooth_mark, "qx_sa8_watch_face_blt3");
            mPartsResources.Add(PartsId.L31_w_blt_no01, "qx_sa8_watch_face_blt_no01");
            mPartsResources.Add(PartsId.L31_w_blt_no02, "qx_sa8_watch_face_blt_no02");
            mPartsResources.Add(PartsId.L31_w_blt_no03, "qx_sa8_watch_face_blt_no03");
            mPartsResources.Add(PartsId.L31_w_blt_no04, "qx_sa8_watch_face_blt_no04");
            mPartsResources.Add(PartsId.L31_w_blt_no05, "qx_sa8_watch_face_blt_no05");
            mPartsResources.Add(PartsId.L31_w_blt_no06, "qx_sa8_watch_face_blt_no06");
            mPartsResources.Add(PartsId.L31_w_blt_no07, "qx_sa8_watch_face_blt_no07");
            mPartsResources.Add(PartsId.L31_w_blt_no08, "qx_sa8_watch_face_blt_no08");
            mPartsResources.Add(PartsId.L31_w_blt_no09, "qx_sa8_watch_face_blt_no09");
            mPartsResources.Add(PartsId.L31_w_blt_no10, "qx_sa8_watch_face_blt_no10");
            mPartsResources.Add(PartsId.L31_w_blt_no11, "qx_sa8_watch_face_blt_no11");
            mPartsResources.Add(PartsId.L31_w_blt_no12, "qx_sa8_watch_face_blt_no12");
            mPartsResources.Add(PartsId.L31_w_blt_no13, "qx_sa8_watch_face_blt_no13");
            mPartsResources.Add(PartsId.L31_w_blt_no14, "qx_sa8_watch_face_blt_no14");
            mPartsResources.Add(PartsId.L31_w_blt_no15, "qx_sa8_watch_face_blt_no15");
            mPartsResources.Add(PartsId.L31_w_blt_no16, "qx_sa8_watch_face_blt_no16");
            mPartsResources.Add(PartsId.L31_w_blt_no17, "qx_sa8_watch_face_blt_no17");
            mPartsResources.Add(PartsId.L31_w_blt_no18, "qx_sa8_watch_face_blt_no18");
            mPartsResources.Add(PartsId.L31_w_blt_no19, "qx_sa8_watch_face_blt_no19");
            mPartsResources.Add(PartsId.L31_w_blt_no20, "qx_sa8_watch_face_blt_no20");
            mPartsResources.Add(PartsId.L31_w_blutooth2, "qx_sa8_watch_face_blt2");
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_sa8_watch_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_alarm, "qx_sa8_watch_face_alarm");
            mPartsResources.Add(PartsId.L31_w_lcd_colon, "qx_sa8_watch_face_colon");
            mPartsResources.Add(PartsId.L31_w_lcd_dt, "qx_sa8_watch_face_dt");
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_sa8_watch_face_su");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_sa8_watch_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_sa8_watch_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_sa8_watch_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_sa8_watch_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_sa8_watch_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_sa8_watch_face_sa");
            mPartsResources.Add(PartsId.L31_w_num_p, "qx_sa8_watch_face_p");
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_sa8_watch_face_0");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_sa8_watch_face_1");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_sa8_watch_face_2");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_sa8_watch_face_3");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_sa8_watch_face_4");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_sa8_watch_face_5");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_sa8_watch_face_6");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_sa8_watch_face_7");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_sa8_watch_face_8");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_sa8_watch_face_9");
            mPartsResources.Add(PartsId.L31_w_num_min_00, "qx_sa8_watch_face_0_min");
            mPartsResources.Add(PartsId.L31_w_num_min_01, "qx_sa8_watch_face_1_min");
            mPartsResources.Add(PartsId.L31_w_num_min_02, "qx_sa8_watch_face_2_min");
            mPartsResources.Add(PartsId.L31_w_num_min_03, "qx_sa8_watch_face_3_min");
            mPartsResources.Add(PartsId.L31_w_num_min_04, "qx_sa8_watch_face_4_min");
            mPartsResources.Add(PartsId.L31_w_num_min_05, "qx_sa8_watch_face_5_min");
            mPartsResources.Add(PartsId.L31_w_num_min_06, "qx_sa8_watch_face_6_min");
            mPartsResources.Add(PartsId.L31_w_num_min_07, "qx_sa8_watch_face_7_min");
            mPartsResources.Add(PartsId.L31_w_num_min_08, "qx_sa8_watch_face_8_min");
            mPartsResources.Add(PartsId.L31_w_num_min_09, "qx_sa8_watch_face_9_min");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red, "qx_sa8_watch_face_dst_red");
            mPartsResources.Add(PartsId.L31_w_lcd_alarm_red, "qx_sa8_watch_face_alarm_red");
            mPartsResources.Add(PartsId.L31_w_lcd_colon_red, "qx_sa8_watch_face_colon_red");
            mPartsResources.Add(PartsId.L31_w_lcd_dt_red, "qx_sa8_watch_face_dt_red");
            mPartsResources.Add(PartsId.L31_w_sunday_red, "qx_sa8_watch_face_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red, "qx_sa8_watch_face_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red, "qx_sa8_watch_face_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red, "qx_sa8_watch_face_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red, "qx_sa8_watch_face_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red, "qx_sa8_watch_face_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red, "qx_sa8_watch_face_sa_red");
            mPartsResources.Add(PartsId.L31_w_num_p_red, "qx_sa8_watch_face_p_red");
            mPartsResources.Add(PartsId.L31_w_num_00_red, "qx_sa8_watch_face_0_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red, "qx_sa8_watch_face_1_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red, "qx_sa8_watch_face_2_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red, "qx_sa8_watch_face_3_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red, "qx_sa8_watch_face_4_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red, "qx_sa8_watch_face_5_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red, "qx_sa8_watch_face_6_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red, "qx_sa8_watch_face_7_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red, "qx_sa8_watch_face_8_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red, "qx_sa8_watch_face_9_red");
            mPartsResources.Add(PartsId.L31_w_num_min_00_red, "qx_sa8_watch_face_0_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_01_red, "qx_sa8_watch_face_1_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_02_red, "qx_sa8_watch_face_2_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_03_red, "qx_sa8_watch_face_3_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_04_red, "qx_sa8_watch_face_4_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_05_red, "qx_sa8_watch_face_5_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_06_red, "qx_sa8_watch_face_6_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_07_red, "qx_sa8_watch_face_7_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_08_red, "qx_sa8_watch_face_8_min_red");
            mPartsResources.Add(PartsId.L31_w_num_min_09_red, "qx_sa8_watch_face_9_min_red");
            mPartsResources.Add(PartsId.L30_w_bletooth, "qx_sa8_watch_face_blt");
            mPartsResources.Add(PartsId.L30_w_lcd_base, "qx_sa8_watch_lcd_base");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_sa8_watch_lcd_base_red");
            mPartsResources.Add(PartsId.L2_w_base, "qx_sa8_guide_adjust_face");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_sa8_watch_bg");
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }
    }
}
