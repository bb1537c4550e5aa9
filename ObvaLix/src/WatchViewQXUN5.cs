/*
 * Draws one watch model as stacked image views and keeps them in step with time, city and mode
 * changes. The constructor loads resource names, fills the per-mode part tables in InitWatchParts,
 * then one InitWatch_* builder creates views through the CreateParts* methods. Those methods file
 * each view under its mode in a visibility list, a 12-slot digit array indexed by DigitPos, or a
 * DST map. Update and the Adjust* methods turn values into table indexes, which
 * ChangeAlternativeImage maps through each part's AltImages to a resource name. Mode switches
 * either show one mode's list or cross-fade two lists, resetting the shared AltIndex cache first.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using CultureInfo = System.Globalization.CultureInfo;

namespace ObvaLix
{
    /// <summary>
    /// Each instance is built for one top-level WatchMode, which the constructor fixes. The Change*
    /// methods then move mCurrentWatchDisplayMode among the sub-modes that instance created views
    /// for. ChangeDordarioMenuMode, ChangeAdjustHandMode and ChangeGuideCategory each return early
    /// when the instance was built for a different top-level mode, so calling the wrong one is a
    /// silent no-op.
    /// </summary>
    class WatchViewQXUN5 : WatchView
    {
        /// <summary>
        /// Part definition for this model. It adds digit and DST classification, a table of
        /// alternative images and the cached AltIndex.
        /// </summary>
        private class WPartsQXUN5 : wParts
        {
            /// <summary>
            /// True only for the HomeTimeHands category. Every hand part defined below uses that
            /// category, including the White and Half variants, so each of them reports true.
            /// </summary>
            internal override bool IsFlashHands
            {
                get { return mPartsCategory == WatchView.PartsCate.HomeTimeHands; }
            }
            internal bool IsDigitalDigit
            {
                // This tests a range of PartsCate values, so it depends on the declaration order
                // of that enum.
                get { return (mPartsCategory == WatchView.PartsCate.TimeP) || (mPartsCategory >= WatchView.PartsCate.FaceDate && mPartsCategory <= WatchView.PartsCate.FaceTime); }
            }
            internal bool IsDSTPart
            {
                get { return mPartsCategory == WatchView.PartsCate.TimeDST; }
            }
            /// <summary>
            /// Indexed by the values ChangeAlternativeImage receives: 0-1 for the DST and AM/PM
            /// tables, 0-6 for weekdays and 0-9 for digits. Only parts that reach the digit array
            /// or the DST map are indexed through it. The colon, dot, dial, hands and buttons leave
            /// it null and only ever show their ResId image.
            /// </summary>
            internal WatchView.PartsId[] AltImages { get; set; }
            /// <summary>
            /// -1 means no alternative is shown yet, so the first ChangeAlternativeImage always
            /// assigns Source.
            /// </summary>
            internal int AltIndex { get; set; } = -1;

            /// <summary>
            /// -1 means the part is not in the digit array.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            /// <summary>
            /// Sets default geometry from the category alone. Object initializers on the static
            /// part fields run after this constructor, so a value set there replaces the one chosen
            /// here. For example, the body part's Width and Height come from its initializer, since
            /// its Outer category falls to the default case.
            /// </summary>
            internal WPartsQXUN5(WatchView.PartsCate aPartCategory) : base(aPartCategory)
            {
                // Categories listed with a bare break keep the base class defaults.
                switch (mPartsCategory)
                {
                    // The dial and the hands share a 190 square. mSize is set only here, for
                    // HomeTimeHands and for FaceBaseLayer. Every other category leaves mSize
                    // untouched.
                    case WatchView.PartsCate.Face:
                        mSize = 190;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case WatchView.PartsCate.HomeTimeHands:
                        mSize = 190;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    // Guide buttons are 280 by 180, which spans the full 280 body width reported
                    // by BODY_WIDTH.
                    case WatchView.PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 280;
                        Height = 180;
                        break;
                    // Top-origin placement 118 down, 42 by 21. mParts_Body_Button5 is the only
                    // part defined here with this category.
                    case WatchView.PartsCate.WatchOutSide:
                        OffsetX = 0;
                        OffsetY = 118;
                        Width = 42;
                        Height = 21;
                        IsTopOrigin = true;
                        break;
                    // The base layer is a 160 square, smaller than the 190 dial. It is the part
                    // that CreateParts_simple draws in the DordarioMenu, AdjustHand and
                    // BtOnGuidance branches of the constructor.
                    case WatchView.PartsCate.FaceBaseLayer:
                        mSize = 160;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;
                    case WatchView.PartsCate.TokijiLayer:
                    case WatchView.PartsCate.BlutoothWindow:
                    case WatchView.PartsCate.BlutoothDisplay:
                    case WatchView.PartsCate.FaceSecond:
                    case WatchView.PartsCate.FaceTimeRight:
                        break;
                    // The LCD window is 90 by 40 and top-origin, like the LCD marks, digits and
                    // separators defined below.
                    case WatchView.PartsCate.LCDWindow:
                        OffsetX = 0;
                        OffsetY = 20;
                        Width = 90;
                        Height = 40;
                        IsTopOrigin = true;
                        break;
                    // TimeP and TimeDST share the left-origin OffsetX of -41 and differ in
                    // OffsetY, 33 for the P mark and 25 for the DST mark. They therefore occupy
                    // separate spots and can both be shown at once.
                    case WatchView.PartsCate.TimeP:
                        OffsetX = -41;
                        OffsetY = 33;
                        Width = 6;
                        Height = 5;
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;
                    case WatchView.PartsCate.TimeDST:
                        OffsetX = -41;
                        OffsetY = 25;
                        Width = 10;
                        Height = 5;
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;
                    // The date separator at 15 falls between the month units digit at 8 and the
                    // day tens digit at 22. All three are right-origin and use the same OffsetY of
                    // 33.
                    case WatchView.PartsCate.DateHyphen:
                        OffsetX = 15;
                        OffsetY = 33;
                        Width = 7;
                        Height = 15;
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;
                    // The colon at -9 sits between the hour units digit at -16 and the minute tens
                    // digit at -2. The same OffsetY of 33 keeps it on the digit row.
                    case WatchView.PartsCate.TimeColon:
                        OffsetX = -9;
                        OffsetY = 33;
                        Width = 7;
                        Height = 15;
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;
                    // Every FaceDate and FaceTime part below sets its own OffsetX in its
                    // initializer. As a result, only the OffsetY of 33, the 7 by 15 size and the
                    // right and top origin from these two cases take effect.
                    case WatchView.PartsCate.FaceDate:
                        OffsetX = 0;
                        OffsetY = 33;
                        Width = 7;
                        Height = 15;
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;
                    case WatchView.PartsCate.FaceTime:
                        OffsetX = 0;
                        OffsetY = 33;
                        Width = 7;
                        Height = 15;
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;
                    // The weekday is left-origin at -31, on the same side as the P and DST marks
                    // at -41. It is 24 wide so that it can hold a day image instead of a single
                    // digit.
                    case WatchView.PartsCate.FaceWeek:
                        OffsetX = -31;
                        OffsetY = 33;
                        Width = 24;
                        Height = 15;
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// Category, ResId, DigitPos and OffsetX are combined so that digit parts sharing a
            /// category and the blank ResId still tend to get different hashes.
            /// </summary>
            public override int GetHashCode()
            {
                // For category and ResId values below 256, the two shifts keep them in separate
                // byte ranges before DigitPos and the OffsetX hash are XORed in. A DigitPos of -1
                // inverts every bit. Example: the minute digits M1 and M0 differ only in DigitPos,
                // 3 against 4, and in OffsetX, -2 against 7.
                int hashcode = ((int)mPartsCategory) << 24;
                hashcode ^= ((int)ResId << 8);
                hashcode ^= DigitPos;
                hashcode ^= (OffsetX.GetHashCode());
                return hashcode;
            }
        }

        /// <summary>
        /// Pairs a part definition with the view created for it in one mode; the same part can
        /// appear in several pairs.
        /// </summary>
        private class PartAndView
        {
            internal WPartsQXUN5 Part { get; private set; }
            internal View View { get; private set; }

            /// <summary>
            /// Both arguments default to null, but every call in this class passes the part
            /// together with the view just created for it.
            /// </summary>
            internal PartAndView(WPartsQXUN5 aPart = null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }

        /// <summary>
        /// Views fading out in the current fade. They are keyed by View.GetHashCode so that
        /// FadeWatchMode can test membership in both sets. This is null until the first fade, and
        /// ChangeDordarioMenuMode sets it back to null.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        /// <summary>
        /// Views fading in for the current fade. It is built and cleared together with mImageFrom,
        /// under the same keys.
        /// </summary>
        private Dictionary<int, View> mImageTo;
        /// <summary>
        /// Per-mode lists of the views that the visibility and fade methods switch. Only
        /// InitWatch_forDordarioMenu and InitWatch_forAdjustHand assign it; the constructor and the
        /// other builders leave it null.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// For each mode, a PartAndView[12] indexed by DigitPos, so slot numbers line up with the
        /// idxAr layout in ChangeDigitArrayImage. It is created only in the constructor's default
        /// branch.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// One DST-mark view per mode. AppendModeChangeDigitList fills it, and AdjustHomeCity,
        /// AdjustWorldCity and the bool overload of ChangeAlternativeImage read it.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;

        /// <summary>
        /// The peak opacity each mode's views reach during FadeWatchMode.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities
            = new Dictionary<WatchMode, double>
            {
            { WatchMode.DordarioMenu_GuideTop_Preconnect, 1d },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1d },
            { WatchMode.DordarioMenu_MissionStamp, 1d },
            { WatchMode.DordarioMenu_WorldTimeTop, 1d },
            { WatchMode.DordarioMenu_Utility, 1d },
            };

        /// <summary>
        /// Index 0 (DST off) is blank and 1 shows the mark, matching the false-to-0, true-to-1
        /// mapping in ChangeAlternativeImage.
        /// </summary>
        private static readonly PartsId[] DSTParts = {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst,
        };
        /// <summary>
        /// Red DST table with the same off and on indexes as DSTParts. mParts_Face_DST_Red, on the
        /// world-time list, uses it.
        /// </summary>
        private static readonly PartsId[] DSTParts_Red = {
            PartsId.L0_w_blank,
            PartsId.L31_w_lcd_dst_red,
        };

        /// <summary>
        /// Index 0 is blank for AM and 24-hour time; only PM shows a mark.
        /// </summary>
        private static readonly PartsId[] Time_AMPM = {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_p,
        };
        /// <summary>
        /// Red AM/PM table with the same indexes as Time_AMPM, used by the world-time P mark.
        /// </summary>
        private static readonly PartsId[] Time_AMPM_Red = {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_p_red,
        };

        /// <summary>
        /// Sunday first, the same order as the invariant AbbreviatedDayNames used in
        /// ChangeDigitArrayImage.
        /// </summary>
        private static readonly PartsId[] WeekDays = {
            PartsId.L31_w_sunday,
            PartsId.L31_w_monday,
            PartsId.L31_w_tuesday,
            PartsId.L31_w_wednesday,
            PartsId.L31_w_thursday,
            PartsId.L31_w_friday,
            PartsId.L31_w_saturday,
        };
        /// <summary>
        /// Red weekday images in the same Sunday-first order as WeekDays, so one weekday index
        /// works for either table.
        /// </summary>
        private static readonly PartsId[] WeekDays_Red = {
            PartsId.L31_w_sunday_red,
            PartsId.L31_w_monday_red,
            PartsId.L31_w_tuesday_red,
            PartsId.L31_w_wednesday_red,
            PartsId.L31_w_thursday_red,
            PartsId.L31_w_friday_red,
            PartsId.L31_w_saturday_red,
        };

        /// <summary>
        /// Index 0 is blank, so a leading zero in a tens position is hidden: 07 shows as " 7".
        /// </summary>
        private static readonly PartsId[] Digits_0Suppress = {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_01,
            PartsId.L31_w_num_02,
            PartsId.L31_w_num_03,
            PartsId.L31_w_num_04,
            PartsId.L31_w_num_05,
            PartsId.L31_w_num_06,
            PartsId.L31_w_num_07,
            PartsId.L31_w_num_08,
            PartsId.L31_w_num_09,
        };
        /// <summary>
        /// Used for units positions, where 0 is always drawn.
        /// </summary>
        private static readonly PartsId[] Digits = {
            PartsId.L31_w_num_00,
            PartsId.L31_w_num_01,
            PartsId.L31_w_num_02,
            PartsId.L31_w_num_03,
            PartsId.L31_w_num_04,
            PartsId.L31_w_num_05,
            PartsId.L31_w_num_06,
            PartsId.L31_w_num_07,
            PartsId.L31_w_num_08,
            PartsId.L31_w_num_09,
        };
        /// <summary>
        /// Red tens-digit table for the world-time display; its blank index 0 hides a leading hour
        /// zero, so 09 shows as " 9".
        /// </summary>
        private static readonly PartsId[] Digits_Time_0Suppress_Red = {
            PartsId.L0_w_blank,
            PartsId.L31_w_num_01_red,
            PartsId.L31_w_num_02_red,
            PartsId.L31_w_num_03_red,
            PartsId.L31_w_num_04_red,
            PartsId.L31_w_num_05_red,
            PartsId.L31_w_num_06_red,
            PartsId.L31_w_num_07_red,
            PartsId.L31_w_num_08_red,
            PartsId.L31_w_num_09_red,
        };
        /// <summary>
        /// Red units-digit table. The minute and second tens digits use it too, so a leading zero
        /// shows there (5 minutes reads 05). Only the hour tens digit uses the suppressing table.
        /// </summary>
        private static readonly PartsId[] Digits_Time_Red = {
            PartsId.L31_w_num_00_red,
            PartsId.L31_w_num_01_red,
            PartsId.L31_w_num_02_red,
            PartsId.L31_w_num_03_red,
            PartsId.L31_w_num_04_red,
            PartsId.L31_w_num_05_red,
            PartsId.L31_w_num_06_red,
            PartsId.L31_w_num_07_red,
            PartsId.L31_w_num_08_red,
            PartsId.L31_w_num_09_red,
        };

        /// <summary>
        /// Chooses the slot pair in ChangeDigitalPartImage: Hour 1-2, Minute 3-4, Second 5-6, Month
        /// 7-8 and Day 9-10. AmPm uses slot 0 alone, and Week uses slot 11 alone.
        /// </summary>
        private enum DigitalPart
        {
            AmPm, Hour, Minute, Second, Month, Day, Week,
        }

        /// <summary>
        /// Matches the 280 width of mParts_Body_Bg.
        /// </summary>
        internal override double BODY_WIDTH { get { return 280d; } }
        /// <summary>
        /// Matches the 450 height of mParts_Body_Bg.
        /// </summary>
        internal override double BODY_HEIGHT { get { return 450d; } }

        /// <summary>
        /// Returns a static list that every instance shares, ordered second, minute, hour.
        /// </summary>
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
            return 171d;
        }

        /// <summary>
        /// Per-mode part tables. Each starts with at most a Default entry, and InitWatchParts adds
        /// entries for the instance's own modes. The builders look parts up by mode through
        /// GetParts or GetPartsList. The dictionaries belong to each instance, but the part objects
        /// in them are static and shared.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Face_Timepiece },
        };
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive },
        };
        /// <summary>
        /// Starts empty. InitWatchParts adds only the red base, and only for
        /// DordarioMenu_WorldTimeTop.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>();
        /// <summary>
        /// The Default LCD list. Its DST part goes to mDSTImageMap, TimeP to slot 0, the week to
        /// slot 11 and the date digits to slots 7-10. The dot has DigitPos -1, so it only gets its
        /// fixed image.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>
        {
            {
                WatchMode.Default, new List<wParts>
                {
                    mParts_Face_DST,
                    mParts_Face_TimeP,
                    mParts_Face_Week,
                    mParts_FaceM1,
                    mParts_FaceM0,
                    mParts_FaceDot,
                    mParts_FaceD1,
                    mParts_FaceD0
                }
            },
        };
        /// <summary>
        /// Each hand table starts with the plain hand image under Default. InitWatchParts adds
        /// White or Half variants for specific modes.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 },
        };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute },
        };
        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>
        {
            { WatchMode.Default, mParts_Hand_HomeTimeSecond },
        };
        /// <summary>
        /// Starts empty. The guide effect image is added only for GuideTop_Preconnect, in a
        /// DordarioMenu instance, and for BtOnGuidance.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_EffectLayer = new Dictionary<WatchMode, wParts>();
        /// <summary>
        /// Starts empty. Only MissionStamp gets a button list, in a DordarioMenu instance.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        /// <summary>
        /// The resource table must exist before InitWatchModelResources adds to it. Both steps come
        /// before any view is created, because ChangeAlternativeImage looks image names up in that
        /// table.
        /// </summary>
        public WatchViewQXUN5(WatchMode aWatchMode)
        {
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();
            // For these page, hand-adjust and guide modes the constructor builds nothing, and the
            // per-mode maps stay null.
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
                    // Only this branch records the mode and creates the hand-set, digit-array and
                    // DST maps that InitWatchParts and the builders below fill.
                    mCurrentWatchMode = aWatchMode;
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();
                    mDSTImageMap = new Dictionary<WatchMode, PartAndView>();

                    // This must run before the InitWatch_* methods, because they read the per-mode
                    // dictionaries it fills.
                    InitWatchParts(mCurrentWatchMode);
                    switch (mCurrentWatchMode)
                    {
                        // DordarioMenu, AdjustHand and BtOnGuidance draw the base layer through
                        // CreateParts_simple before the body is attached. The default branch draws
                        // no base layer.
                        case WatchMode.DordarioMenu:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            CreateParts_simple(mParts_Face_BaseLayer);
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                            // In hand-adjust mode the body is drawn at half opacity, whatever
                            // mParts_Body_Bg.Opacity says.
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                            CreateParts_simple(mParts_Face_BaseLayer);
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            CreateParts_simple(mParts_Face_BaseLayer);
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch_forBlutoothOn();
                            break;
                        // Any other mode gets only the body, and InitWatch records that mode as
                        // the display mode. No mode lists are built here, so mModeChangeListMap
                        // stays null for such an instance.
                        default:
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // Runs after whichever branch built the watch, for every mode that reaches
                    // this outer default case.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }

        /// <summary>
        /// Stores both times first, because Prepare4Transition redraws a target mode's digits from
        /// these stored values rather than from a new call.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;

            // Rotates the shown mode's hands. A mode without a hand map is skipped inside
            // AdJustHandsHomeTime.
            AdJustHandsHomeTime(mCurrentWatchDisplayMode, aHomeTime);
            // Only the mode currently displayed is redrawn; other modes' views catch up in
            // Prepare4Transition.
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch (aHandType)
            {
                case HandType.DigitalHour12:
                    int val = (int)aValue;
                    // Hours 0-11 and 24 count as AM (index 0, blank mark); 12-23 count as PM
                    // (index 1, P mark).
                    int ampmIndex = (val < 12 || val == 24) ? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, ampmIndex);
                    // 13 maps to 1, 12 to 12 and 24 to 12; 0 stays 0 instead of becoming 12.
                    val = (val == 0) ? val : (((val - 1) % 12) + 1);
                    // Example: 0 gives "00", so on the world-time page the hour tens digit takes
                    // blank index 0 from the suppressing table and the units digit shows 0. 12
                    // gives tens 1 and units 2. On modes whose slots 1-2 are null, nothing
                    // changes.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, val);
                    break;
                case HandType.DigitalHour24:
                    // 24 wraps to 0.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, ((int)aValue) % 24);
                    break;
                case HandType.DigitalMinute:
                    // 60 wraps to 0, and the DigitalSecond case does the same for seconds.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, ((int)aValue) % 60);
                    break;
                case HandType.DigitalSecond:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, ((int)aValue) % 60);
                    break;
                // Every analogue hand type goes to the shown mode's hand map. A mode without a
                // hand map ignores the call.
                default:
                    var handMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (handMap != null)
                    {
                        ChangeImageAngle(handMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the world-time page's DST mark follows the world city. An instance with no
        /// WorldTimeTop DST view finds nothing to change.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (aCity == null) { return; }

            Log.Debug("", "WatchViewQXUN5.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            PartAndView val;
            // Only the world-time page shows the world city's DST mark.
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out val))
            {
                ChangeAlternativeImage(val, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// Applies the home city's DST flag to every other mode's DST view, including the
        /// BtOnGuidance one.
        /// </summary>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null) { return; }

            Log.Debug("", "WatchViewQXUN5.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            bool dst = aCity.CityTimeInfo.Dst;
            foreach (var map in mDSTImageMap)
            {
                // World-top以外は全て表示するが、World-topは表示しない。
                if (map.Key == WatchMode.DordarioMenu_WorldTimeTop) { continue; }

                ChangeAlternativeImage(map.Value, dst);
            }
        }

        internal override void AdjustWeek(double aValue)
        {
            // Rounds to the nearest whole day before wrapping: 6.6 becomes 7, then 0, which is
            // Sunday in WeekDays order.
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, ((int)(aValue + 0.5)) % 7);
        }

        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            // Reset first so the target mode's digit views, which share part objects with the
            // current mode, are redrawn from the stored home and world times before the fade
            // starts.
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Only an instance built for DordarioMenu reacts. This is where mCurrentWatchDisplayMode
        /// changes, because FadeDordarioMenuMode leaves it on the source mode.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            switch (mCurrentWatchMode)
            {
                case WatchMode.DordarioMenu:
                    break;

                default:
                    return;
            }

            Log.Debug("", "WatchViewQXUN5.ChangeCasioMenuMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            // Shows only the new mode's listed views, at opacity 1, and hides the views of every
            // other listed mode.
            ChangePartsVisibleProperty(aWatchMode);

            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            // Clearing the fade state and setting both modes to Default makes the next
            // FadeWatchMode call rebuild its from/to sets, even when it is asked for the same pair
            // as before.
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // Clears the cached indexes, so the next Update redraws the new mode's digits even
            // when the time has not changed.
            InitDigitArrayIndex(aWatchMode);
        }

        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            // Hand angles are copied before fading so both hand sets point the same way while they
            // cross-fade.
            CopyHandsRotationWOFunction(mCurrentWatchDisplayMode, aWatchMode);

            // mCurrentWatchDisplayMode is not changed here. Repeated calls with a growing
            // aProgress therefore keep fading from the same source mode to the same target.
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        /// Cross-fades the list views of two modes. Example: from GuideTop_Preconnect to
        /// MissionStamp, each mode owns separate tokiji, LCD and hand views, so all of them
        /// cross-fade. The effect layer exists only in Preconnect and fades out, and the button
        /// overlay exists only in MissionStamp and fades in.
        /// </summary>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The view sets are rebuilt only when the mode pair changes. Further calls for the
            // same pair with new progress values only recompute opacities.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                List<PartAndView> members;
                // Nothing is collected for Default, so a fade out of Default only fades the target
                // in.
                if ((aDisplayModeFrom != WatchMode.Default) && mModeChangeListMap.TryGetValue(aDisplayModeFrom, out members))
                {
                    for (int i = 0; i < members.Count; i++)
                    {
                        var member = members[i];
                        // Dictionary.Add throws if the same view is registered twice for one mode.
                        mImageFrom.Add(member.View.GetHashCode(), member.View);
                    }
                }

                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                // The target list is read even for Default. A mode without a list leaves mImageTo
                // empty, so only the outgoing views fade.
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out members))
                {
                    for (int i = 0; i < members.Count; i++)
                    {
                        var member = members[i];
                        int hashCode = member.View.GetHashCode();
                        mImageTo.Add(hashCode, member.View);
                        // A view present in both modes is neither made visible here nor faded
                        // below. Only views new to the target are switched visible, and they keep
                        // their old opacity until the loop below sets it.
                        if (!mImageFrom.ContainsKey(hashCode))
                        {
                            member.View.IsVisible = true;
                        }
                    }
                }
            }

            // After ChangeDordarioMenuMode, both stored modes are Default and both sets are null.
            // A call for Default to Default therefore skips the rebuild, and this check makes it
            // do nothing.
            if (mImageFrom != null && mImageTo != null)
            {
                // Each mode's peak opacity comes from mMaxOpacities. With progress 0.25 and both
                // peaks at 1, outgoing views get 0.75 and incoming ones 0.25. At progress 1 the
                // outgoing views reach 0 but are still IsVisible.
                var valueFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (var iter in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(iter.Key))
                    {
                        iter.Value.Opacity = valueFrom * (1 - aProgress);
                    }
                }
                // A mode absent from mMaxOpacities reads 0 here and for valueFrom above. Its views
                // then sit at opacity 0 for every progress value.
                var valueTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (var iter in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(iter.Key))
                    {
                        // aProgress is applied as given, without clamping to the 0-1 range.
                        iter.Value.Opacity = valueTo * aProgress;
                    }
                }
            }
        }

        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // Only an instance built for AdjustHand has the hand-adjust views.
            if (mCurrentWatchMode != WatchMode.AdjustHand) { return; }
            Log.Debug("", "WatchViewQXUN5.ChangeAdjustHandMode({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            var handMap = GetHandMap(mCurrentWatchDisplayMode);
            // The hands are set from a HandAngles built for the home-time hand type, not from the
            // stored home time, so the next Update moves them again.
            var hand = new HandAngles(HandAngles.HWType.HomeTime);
            AdjustHandAnglesHomeTime(handMap, hand);
            // Leaves Opacity as it is, unlike ChangePartsVisibleProperty, which sets the shown
            // mode's views to 1.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
            // Resets the cached indexes of the new mode's digit array. The AdjustHand builder
            // registers no digit parts, so this lookup currently finds nothing.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Reacts only in an instance built for GuideCategory. Like ChangeDordarioMenuMode, it
        /// shows the chosen mode's list at full opacity and hides the others.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory) { return; }

            Log.Debug("", "WatchViewQXUN5.ChangeGuideCategory({0})", aWatchMode);
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// Builder for modes with no dedicated InitWatch_* method. It creates no parts and only
        /// records the display mode.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            mCurrentWatchDisplayMode = aWatchMode;
        }

        protected override void InitWatch_forDordarioMenu()
        {
            // Created here rather than in the constructor. Only this builder and
            // InitWatch_forAdjustHand have mode lists, so only their instances can switch or fade
            // views.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            // The dial is created once and left out of every mode list, so visibility switching
            // and fades never touch it. It is neither a digit nor a DST part, so
            // AppendModeChangeDigitList skips it too.
            CreateParts(WatchMode.DordarioMenu, mFace_MojibanLayer);

            // Each call creates a separate view for its mode, even when two modes resolve to the
            // same part. The fade logic tells them apart by view, not by part.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);

            // mFace_LCD_Base has an entry only for WorldTimeTop, added in InitWatchParts.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);

            // Each call registers that mode's digit parts in its own slot array and its DST part
            // in mDSTImageMap. WorldTimeTop gets the red time list, which has no date or week
            // slots.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);

            // The returned hour, minute and second views are kept so that each mode's hand set can
            // be built below.
            DordarioImage ccGuidance_h = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage connect_h = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage mission_h = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            DordarioImage worldTime_h = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage utility_h = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            DordarioImage ccGuidance_m = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage connect_m = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage mission_m = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            DordarioImage worldTime_m = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage utility_m = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);

            DordarioImage ccGuidance_s = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage connect_s = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage mission_s = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            DordarioImage worldTime_s = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage utility_s = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // mFace_EffectLayer holds only a GuideTop_Preconnect entry in this instance; it has no
            // Default entry.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_EffectLayer);

            // mBody_Buttons holds only a MissionStamp entry, a single button image.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBody_Buttons);

            var ccGuidance_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, ccGuidance_h },
                { HandType.Minute, ccGuidance_m },
                { HandType.Second, ccGuidance_s },
            };
            // Add throws on a duplicate mode, so each builder may run only once per instance.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, ccGuidance_handset);

            var connect_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, connect_h },
                { HandType.Minute, connect_m },
                { HandType.Second, connect_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, connect_handset);

            var worldTime_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, worldTime_h },
                { HandType.Minute, worldTime_m },
                { HandType.Second, worldTime_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, worldTime_handset);

            var mission_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, mission_h },
                { HandType.Minute, mission_m },
                { HandType.Second, mission_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, mission_handset);

            var utility_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, utility_h },
                { HandType.Minute, utility_m },
                { HandType.Second, utility_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, utility_handset);

            // The DST mark starts hidden in every mode until a city is applied.
            ChangeAlternativeImage(mDSTImageMap, false);
        }

        /// <summary>
        /// Builds views for three adjust modes only: Select, Execute_Hand1_2 and Execute_Hand3. For
        /// any other AdjustHand_* sub-mode, ChangeAdjustHandMode finds no list, so every listed
        /// view is hidden and only the dial stays.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();
            // mFace_MojibanLayer holds a half-opacity dial under AdjustHand, added in
            // InitWatchParts.
            CreateParts(WatchMode.AdjustHand, mFace_MojibanLayer);

            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer);

            DordarioImage select_h = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage execute12_h = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeHour12);
            DordarioImage execute3_h = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12);

            DordarioImage select_m = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage execute12_m = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeMinute);
            DordarioImage execute3_m = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute);

            DordarioImage select_s = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage execute12_s = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeSecond);
            DordarioImage execute3_s = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond);

            var select_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, select_h },
                { HandType.Minute, select_m },
                { HandType.Second, select_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, select_handset);

            var execute12_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, execute12_h },
                { HandType.Minute, execute12_m },
                { HandType.Second, execute12_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2, execute12_handset);

            var execute3_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, execute3_h },
                { HandType.Minute, execute3_m },
                { HandType.Second, execute3_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand3, execute3_handset);
        }

        /// <summary>
        /// Update draws this instance through its hand set and digit array, because
        /// mCurrentWatchDisplayMode is set to BtOnGuidance before anything is created.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            // These parts are created without mode-change lists, so the visibility and fade
            // methods never touch them. CreateParts still registers the digit and DST parts under
            // BtOnGuidance.
            CreateParts(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);

            DordarioImage btGuide_h = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage btGuide_m = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            DordarioImage btGuide_s = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            CreateParts(WatchMode.BtOnGuidance, mFace_EffectLayer);

            var btGuidance_handset = new Dictionary<HandType, DordarioImage>
            {
                { HandType.Hour12, btGuide_h },
                { HandType.Minute, btGuide_m },
                { HandType.Second, btGuide_s },
            };
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, btGuidance_handset);

            // Forces the first Update to draw every digit.
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        /// <summary>
        /// Computes all three angles from one DateTime through HandAngles, so the hour, minute and
        /// second hands agree within one update.
        /// </summary>
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            var handMap = GetHandMap(aWatchMode);
            if (handMap != null)
            {
                var hand = new HandAngles(aDateTime);
                ChangeImageAngle(handMap, HandType.Hour12, hand.Hour12Angle);
                ChangeImageAngle(handMap, HandType.Minute, hand.MinuteAngle);
                ChangeImageAngle(handMap, HandType.Second, hand.SecondAngle);
            }
        }

        /// <summary>
        /// A mode with no list of its own hides every listed view. The dial, base layer and other
        /// views outside the lists keep their current state.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            var watchModes = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int idx = 0; idx < watchModes.Count; idx++)
            {
                var watchMode = watchModes[idx];
                List<PartAndView> partAndViews;
                if (mModeChangeListMap.TryGetValue(watchMode, out partAndViews))
                {
                    foreach (var partAndView in partAndViews)
                    {
                        // Hides every other mode's views and sets the shown mode's views to full
                        // opacity, which undoes a partial fade.
                        partAndView.View.IsVisible = (watchMode == aWatchMode);
                    }
                    if (watchMode == aWatchMode)
                    {
                        foreach (var partAndView in partAndViews)
                        {
                            partAndView.View.Opacity = 1d;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same visibility rule but leaves Opacity untouched, so views keep whatever
        /// opacity they already have.
        /// </summary>
        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            var watchModes = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int idx = 0; idx < watchModes.Count; idx++)
            {
                var watchMode = watchModes[idx];
                List<PartAndView> partAndViews;
                if (mModeChangeListMap.TryGetValue(watchMode, out partAndViews))
                {
                    foreach (var partAndView in partAndViews)
                    {
                        partAndView.View.IsVisible = (watchMode == aWatchMode);
                    }
                }
            }
        }

        /// <summary>
        /// Copies rotation for the second, minute and hour hands from one mode's hand views to
        /// another's. Any hand type that either mode lacks is skipped.
        /// </summary>
        private void CopyHandsRotationWOFunction(WatchMode aModeFrom, WatchMode aModeTo)
        {
            if (aModeFrom == aModeTo) { return; }

            var handMapFrom = GetHandMap(aModeFrom);
            var handMapTo = GetHandMap(aModeTo);
            if (handMapFrom == null || handMapTo == null) { return; }

            foreach (HandType hwType in mHandTypes4Copy)
            {
                var imageFrom = handMapFrom.GetValueOrDefault(hwType);
                var imageTo = handMapTo.GetValueOrDefault(hwType);
                // When two modes share the same image, nothing is copied.
                if (imageFrom != null && imageTo != null && !imageFrom.Equals(imageTo))
                {
                    imageTo.Rotation = imageFrom.Rotation;
                }
            }
        }

        /// <summary>
        /// Touches only the given mode's digit array. DST parts are not in it; they are reset after
        /// each of their own updates instead.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            PartAndView[] parts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out parts))
            {
                foreach(var n in parts)
                {
                    if (n != null)
                    {
                        // With AltIndex at -1, the next ChangeAlternativeImage call assigns Source
                        // even when the value is unchanged. The cached index may describe another
                        // mode's view of the same shared part.
                        n.Part.AltIndex = -1;
                    }
                }
            }
        }

        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTime)
        {
            string aStr;
            string bStr;
            string[] aWeekNames = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            // There is one slot per DigitPos: 0 is the AM/PM mark, 1-2 the hour, 3-4 the minute,
            // 5-6 the second, 7-8 the month, 9-10 the day and 11 the weekday. The size must match
            // the PartAndView[12] built in AppendModeChangeDigitList.
            int[] idxAr = new int[12];

            // The world-time page shows world time in slots 0-6. Every other mode shows the home
            // date and weekday in slots 7-11, with slot 0 blank.
            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop)
            {
                if (Is24HourClock)
                {
                    // "t" writes the first letter of the invariant AM/PM designator, which gives a
                    // fixed 10-character layout: 13:05:09 becomes "P 13 05 09". Indexes 2-3, 5-6
                    // and 8-9 are the hour, minute and second digits. The leading "t" is present
                    // in both branches, so those indexes are the same in 24-hour and 12-hour form.
                    bStr = aWorldTime.ToString("t HH mm ss", CultureInfo.InvariantCulture);
                    // Slot 0 is forced to 0, the blank AM/PM entry, so no P mark appears in
                    // 24-hour time.
                    idxAr[0] = 0;
                }
                else
                {
                    bStr = aWorldTime.ToString("t hh mm ss", CultureInfo.InvariantCulture);
                    // In 12-hour form, 13:05:09 gives "P 01 05 09". 'P' maps to 1, which picks the
                    // P mark from the AM/PM table, and 'A' maps to 0, the blank entry.
                    idxAr[0] = "AP".IndexOf(bStr[0]);
                }
                // IndexOf on the digit string turns each character into its value. Example: "P 01
                // 05 09" gives slot 1 = 0, which the suppressing table shows blank, and slot 2 =
                // 1.
                idxAr[1] = "0123456789".IndexOf(bStr[2]);
                idxAr[2] = "0123456789".IndexOf(bStr[3]);
                idxAr[3] = "0123456789".IndexOf(bStr[5]);
                idxAr[4] = "0123456789".IndexOf(bStr[6]);
                idxAr[5] = "0123456789".IndexOf(bStr[8]);
                idxAr[6] = "0123456789".IndexOf(bStr[9]);
            }
            else
            {
                // Same fixed layout for the date: MM=03, dd=07 and weekday Sat give "P 03 07 Sat".
                // Indexes 2-3 are the month, 5-6 the day, and from index 8 the weekday
                // abbreviation.
                aStr = aHomeTime.ToString("t MM dd ddd", CultureInfo.InvariantCulture);
                // This branch leaves slots 1-6 at 0, and the world branch leaves slots 7-11 at 0.
                // The default digital list has parts only at positions 0 and 7-11, and the
                // world-time list only at 0-6, so the other slots are null and get skipped.
                idxAr[0] = 0;
                // Example: "P 03 07 Sat" gives slots 7-10 the values 0, 3, 0 and 7. Both tens
                // digits therefore use the blank index 0 of Digits_0Suppress.
                idxAr[7] = "0123456789".IndexOf(aStr[2]);
                idxAr[8] = "0123456789".IndexOf(aStr[3]);
                idxAr[9] = "0123456789".IndexOf(aStr[5]);
                idxAr[10] = "0123456789".IndexOf(aStr[6]);
                // AbbreviatedDayNames runs Sunday first, "Sun" to "Sat", which is the order of
                // WeekDays and WeekDays_Red. If no name matched, the -1 would fall back to the
                // part's ResId image.
                idxAr[11] = Array.IndexOf(aWeekNames, aStr.Substring(8));
            }

            PartAndView[] watchParts;
            // Modes without digit parts, such as the adjust modes, have no array and are skipped.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out watchParts))
            {
                ChangeAlternativeImage(watchParts, idxAr);
            }
        }

        /// <summary>
        /// Updates one field of the shown mode's digit array. A slot that is null in that mode,
        /// such as the hour on a date-only mode, does nothing.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            // Splits the value into two digits: 7 becomes "07", giving tens index 0 and units
            // index 7. The callers keep values in 0-59, so there are only two characters.
            var valueStr = aValue.ToString("00");
            var indexAr = new int[2];
            indexAr[0] = "0123456789".IndexOf(valueStr[0]);
            indexAr[1] = "0123456789".IndexOf(valueStr[1]);

            PartAndView[] watchParts;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out watchParts))
            {
                // A temporary two-entry array pairs each chosen view with one index, so the array
                // overload can walk both together.
                var values = new PartAndView[2];
                switch (aPart)
                {
                    // AM/PM and weekday each use a single view. aValue is used directly as its
                    // AltImages index, and the second slot is null, which is skipped.
                    case DigitalPart.AmPm:
                        indexAr[0] = aValue;
                        indexAr[1] = 0;
                        values[0] = watchParts[0];
                        values[1] = null;
                        break;
                    case DigitalPart.Hour:
                        values[0] = watchParts[1];
                        values[1] = watchParts[2];
                        break;
                    case DigitalPart.Minute:
                        values[0] = watchParts[3];
                        values[1] = watchParts[4];
                        break;
                    case DigitalPart.Second:
                        values[0] = watchParts[5];
                        values[1] = watchParts[6];
                        break;
                    case DigitalPart.Month:
                        values[0] = watchParts[7];
                        values[1] = watchParts[8];
                        break;
                    case DigitalPart.Day:
                        values[0] = watchParts[9];
                        values[1] = watchParts[10];
                        break;
                    case DigitalPart.Week:
                        indexAr[0] = aValue;
                        indexAr[1] = 0;
                        values[0] = watchParts[11];
                        values[1] = null;
                        break;
                }
                ChangeAlternativeImage(values, indexAr);
            }
        }

        /// <summary>
        /// Sets the DST mark on every mode's view. InitWatch_forDordarioMenu uses it to start all
        /// of them with the mark off.
        /// </summary>
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            foreach (var map in aPartMap)
            {
                ChangeAlternativeImage(map.Value, aValue);
            }
        }

        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            // Stops at the shorter of the two arrays; null entries are skipped by the per-part
            // overload.
            for(int i = 0; i < aParts.Length && i < aIndexes.Length; i++)
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                int index = aValue ? 1 : 0;
                ChangeAlternativeImage(aPart, index);
                // Several modes register a view for the same DST part object. Resetting AltIndex
                // to -1 keeps the cache from skipping the next view in a loop such as
                // AdjustHomeCity, so that view also gets the mark.
                aPart.Part.AltIndex = -1;
            }
        }

        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null)
            {
                // The part object here is a static field, shared by every mode and every instance
                // that uses it, while each mode has its own view. For example, the default LCD
                // list is registered under five menu modes. The AltIndex cache therefore covers
                // several views at once, which is why callers reset it before drawing another
                // mode.
                var watchParts = aPart.Part;
                // AltIndex records which image the view currently shows, so repeated updates with
                // the same value skip setting Source. It is stored only after the resource is
                // found and the view is a CasioImage, so a failed lookup is tried again on the
                // next call. An index below 0 restores the part's ResId image.
                if (watchParts.AltIndex != aIndex)
                {
                    PartsId partsId;
                    if (aIndex < 0)
                    {
                        // Every digit, mark and DST part in this class has ResId L0_w_blank. A
                        // negative index, such as an unmatched weekday, therefore shows that blank
                        // image.
                        partsId = watchParts.ResId;
                    }
                    else
                    {
                        // aIndex must be below AltImages.Length, or indexing throws. The ranges
                        // are 0-1 for AM/PM and DST, 0-6 for the week and 0-9 for digits.
                        partsId = watchParts.AltImages[aIndex];
                    }

                    string imageName;
                    // If the resource is not found, both Source and AltIndex stay as they were.
                    if (mPartsResources.TryGetValue(partsId, out imageName))
                    {
                        var image = aPart.View as DordarioImage;
                        if (image != null)
                        {
                            image.Source = imageName;
                            watchParts.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // A part that is not a WPartsQXUN5 produces no view, and null is returned.
            WPartsQXUN5 wParts = GetParts(aWatchMode, aPartMap) as WPartsQXUN5;
            if (wParts != null)
            {
                DordarioImage image = CreatePartsImage(wParts);
                base.AddChildrenRelativeWatchBody(wParts, image);
                // Registers digit and DST parts under the mode, even though this view joins no
                // mode list.
                AppendModeChangeDigitList(aWatchMode, wParts, image);
                return image;
            }
            return null;
        }

        /// <summary>
        /// List form of CreateParts. Entries that are not WPartsQXUN5 are skipped, and no view is
        /// put in a mode list.
        /// </summary>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            var partsList = GetPartsList(aWatchMode, aPartMap);
            if (partsList != null)
            {
                for (int idx = 0; idx < partsList.Count; idx++)
                {
                    WPartsQXUN5 wParts = partsList[idx] as WPartsQXUN5;
                    if (wParts != null)
                    {
                        var image = CreatePartsImage(wParts);
                        base.AddChildrenRelativeWatchBody(wParts, image);
                        AppendModeChangeDigitList(aWatchMode, wParts, image);
                    }
                }
            }
        }

        /// <summary>
        /// Like CreateParts, but the view also joins the mode's list, so visibility switching and
        /// fades control it. The view is returned so that builders can collect the hands.
        /// </summary>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            WPartsQXUN5 watchParts = GetParts(aWatchMode, aPartMap) as WPartsQXUN5;
            if (watchParts != null)
            {
                var image = CreatePartsImage(watchParts);
                base.AddChildrenRelativeWatchBody(watchParts, image);
                AppendModeChangeImageList(aWatchMode, watchParts, image);
                AppendModeChangeDigitList(aWatchMode, watchParts, image);
                return image;
            }
            return null;
        }

        /// <summary>
        /// List form of CreatePartsAndSetModChgLst. The views join the mode list in list order.
        /// </summary>
        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            var watchParts = GetPartsList(aWatchMode, aPartMap);
            if (watchParts != null)
            {
                for (int idx = 0; idx < watchParts.Count; idx++)
                {
                    WPartsQXUN5 part = watchParts[idx] as WPartsQXUN5;
                    if (part != null)
                    {
                        var image = CreatePartsImage(part);
                        base.AddChildrenRelativeWatchBody(part, image);
                        AppendModeChangeImageList(aWatchMode, part, image);
                        AppendModeChangeDigitList(aWatchMode, part, image);
                    }
                }
            }
        }

        /// <summary>
        /// Each mode's list is created on first use and keeps registration order.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXUN5 aPart, View aView)
        {
            List<PartAndView> imageList;
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out imageList))
            {
                imageList = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, imageList);
            }

            var partView = new PartAndView(aPart, aView);
            imageList.Add(partView);
        }

        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXUN5 aPart, DordarioImage aImage)
        {
            // DST parts go into mDSTImageMap, one per mode, instead of the digit array.
            // Dictionary.Add throws if a mode registers a second DST part.
            if (aPart.IsDSTPart)
            {
                var partView = new PartAndView(aPart, aImage);
                mDSTImageMap.Add(aWatchMode, partView);
                return;
            }

            // Parts with DigitPos -1, such as the dot and the colon, never change image and are
            // left out. DigitPos must be 0-11 to fit the array.
            if (aPart.IsDigitalDigit && aPart.DigitPos >= 0)
            {
                PartAndView[] imageArray;
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out imageArray))
                {
                    // The array is indexed by DigitPos; slots that no part uses stay null.
                    imageArray = new PartAndView[12];
                    mModeChangeDigitArrayMap.Add(aWatchMode, imageArray);
                }

                var partView = new PartAndView(aPart, aImage);
                // A later part with the same DigitPos in the same mode replaces the earlier one in
                // that slot.
                imageArray[aPart.DigitPos] = partView;
            }
        }

        /// <summary>
        /// Add throws on a key that is already present, so this may run only once per instance.
        /// Only the entries for the instance's own mode are filled.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // GuideTop_Preconnect, GuideTop_Postconnect, MissionStamp and WorldTimeTop get
                    // the white tokiji. Utility has no entry here.
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_White);

                    // Only the world-time page gets the red LCD base.
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);

                    // Red world-time list: DST mark, P mark, hour, colon, minute and second, with
                    // DigitPos 0-6. The colon has DigitPos -1 and stays out of the digit array.
                    var worldTIme = new List<wParts>()
                    {
                        mParts_Face_DST_Red,
                        mParts_Face_TimeP_Red,
                        mParts_Face_TimeH1_Red,
                        mParts_Face_TimeH0_Red,
                        mParts_Face_TimeColon_Red,
                        mParts_Face_TimeM1_Red,
                        mParts_Face_TimeM0_Red,
                        mParts_Face_TimeS1_Red,
                        mParts_Face_TimeS0_Red
                    };
                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, worldTIme);

                    // Utility is again left out of the white hand entries.
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);

                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);

                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);

                    // Only GuideTop_Preconnect gets the red guide effect in this mode family.
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_GuideR_Red);

                    // Only MissionStamp gets a button overlay.
                    mBody_Buttons.Add(WatchMode.DordarioMenu_MissionStamp,new List<wParts>{ mParts_Body_Button3 });
                    break;
                // BtOnGuidance uses the white tokiji and white hands, plus the red guide effect.
                case WatchMode.BtOnGuidance:
                    mFace_TokijiLayer.Add(WatchMode.BtOnGuidance, mParts_Face_Tokiji_White);

                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);

                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, mParts_Face_GuideR_Red);
                    break;
                // AdjustHand sets per-mode dimming. The dial is at half opacity, Select dims the
                // tokiji, Execute_Hand1_2 dims only the second hand, and Execute_Hand3 dims the
                // hour and minute hands.
                case WatchMode.AdjustHand:
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, mParts_Face_Timepiece_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_White);

                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeHour12_Half);

                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeMinute_Half);

                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_HomeTimeSecond_White);
                    break;
            }
        }

        /// <summary>
        /// Maps each PartsId this model draws to an image resource name. Add throws on a duplicate
        /// id, so this may only run on a fresh table, as the constructor arranges. An id with no
        /// entry here makes ChangeAlternativeImage leave the view unchanged.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_un5_face_su");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_un5_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_un5_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_un5_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_un5_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_un5_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_un5_face_sa");
            mPartsResources.Add(PartsId.L31_w_sunday_red, "qx_un5_face_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red, "qx_un5_face_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red, "qx_un5_face_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red, "qx_un5_face_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red, "qx_un5_face_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red, "qx_un5_face_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red, "qx_un5_face_sa_red");
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_un5_face_00");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_un5_face_01");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_un5_face_02");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_un5_face_03");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_un5_face_04");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_un5_face_05");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_un5_face_06");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_un5_face_07");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_un5_face_08");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_un5_face_09");
            mPartsResources.Add(PartsId.L31_w_num_00_red, "qx_un5_face_00_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red, "qx_un5_face_01_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red, "qx_un5_face_02_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red, "qx_un5_face_03_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red, "qx_un5_face_04_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red, "qx_un5_face_05_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red, "qx_un5_face_06_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red, "qx_un5_face_07_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red, "qx_un5_face_08_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red, "qx_un5_face_09_red");
            mPartsResources.Add(PartsId.L31_w_num_colon, "qx_un5_face_colon");
            mPartsResources.Add(PartsId.L31_w_num_colon_red, "qx_un5_face_colon_red");
            mPartsResources.Add(PartsId.L31_w_num_p, "qx_un5_face_p");
            mPartsResources.Add(PartsId.L31_w_num_p_red, "qx_un5_face_p_red");
            mPartsResources.Add(PartsId.L31_w_num_dot, "qx_un5_face_dot");
            mPartsResources.Add(PartsId.L31_w_num_dot_red, "qx_un5_face_dot_red");
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_un5_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red, "qx_un5_face_dst_red");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_un5_watch_base_lcd_red");
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_un5_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_un5_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_un5_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_un5_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btns5, "qx_un5_watch_guide_btns5");
            mPartsResources.Add(PartsId.L21_w_guide_connect_r, "qx_un5_watch_r_red");
            mPartsResources.Add(PartsId.L21_w_guide_connect_c, "qx_un5_watch_c_red");
            mPartsResources.Add(PartsId.L20_w_hand_main_s, "qx_un5_watch_hand_main_s");
            mPartsResources.Add(PartsId.L20_w_hand_main_s_white, "qx_un5_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_un5_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_un5_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_un5_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_un5_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_un5_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_un5_watch_tokiji_white");
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_un5_watch_mojiban");
            mPartsResources.Add(PartsId.L2_w_base, "qx_un5_watch_base");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_un5_watch_bg");
            mPartsResources.Add(PartsId.L1_w_guide_base, "qx_un5_guide_watch_base");
            // L0_w_blank has an entry, so switching a view to a blank index is found and cached
            // like any other image.
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }

        /// <summary>
        /// These part definitions are static, so every WatchViewQXUN5 instance shares them,
        /// including their mutable AltIndex.
        /// </summary>
        private static readonly wParts mParts_Body_Bg = new WPartsQXUN5(PartsCate.Outer)
        {
            ResId = PartsId.L1_w_bg,
            Width = 280,
            Height = 450
        };
        /// <summary>
        /// Drawn through CreateParts_simple in the DordarioMenu, AdjustHand and BtOnGuidance
        /// instances.
        /// </summary>
        private static readonly wParts mParts_Face_BaseLayer = new WPartsQXUN5(PartsCate.FaceBaseLayer)
        {
            ResId = PartsId.L2_w_base
        };
        private static readonly wParts mParts_Face_Timepiece = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban
        };
        /// <summary>
        /// Half-opacity dial for AdjustHand, with the same image as mParts_Face_Timepiece.
        /// </summary>
        private static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L6_w_mojiban,
            Opacity = 0.5
        };
        /// <summary>
        /// Default tokiji image. The modes registered in InitWatchParts use the White or Half
        /// variants instead.
        /// </summary>
        private static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji
        };
        private static readonly wParts mParts_Face_Tokiji_White = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji_white
        };
        private static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L17_w_tokiji,
            Opacity = 0.5
        };
        /// <summary>
        /// LCD base for the world-time page only. Its category gives it the 90 by 40, top-origin
        /// window geometry.
        /// </summary>
        private static readonly wParts mParts_Face_LCD_Red = new WPartsQXUN5(PartsCate.LCDWindow)
        {
            ResId = PartsId.L30_w_lcd_base_red
        };

        /// <summary>
        /// Static initializers run in textual order, so the AltImages tables (DSTParts, Digits and
        /// the others) must stay declared above these parts. Otherwise they would be captured as
        /// null.
        /// </summary>
        private static readonly wParts mParts_Face_DST = new WPartsQXUN5(PartsCate.TimeDST)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = DSTParts
        };
        /// <summary>
        /// Red DST mark on the world-time list. AdjustWorldCity drives this view.
        /// </summary>
        private static readonly wParts mParts_Face_DST_Red = new WPartsQXUN5(PartsCate.TimeDST)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = DSTParts_Red
        };

        /// <summary>
        /// P mark in slot 0 of the Default list. The date branch of ChangeDigitArrayImage writes 0
        /// to slot 0, so only the DigitalHour12 case of AdjustHand can show P here.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP = new WPartsQXUN5(PartsCate.TimeP)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Time_AMPM,
            DigitPos = 0
        };
        /// <summary>
        /// Red P mark on the world-time list. The 12-hour branch sets it from the 't' designator.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP_Red = new WPartsQXUN5(PartsCate.TimeP)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Time_AMPM_Red,
            DigitPos = 0
        };
        /// <summary>
        /// The object initializer runs after the constructor, so these OffsetX values replace the 0
        /// set for FaceDate. The digits of a pair are 9 apart: the month at -1 and 8, the day at 22
        /// and 31.
        /// </summary>
        private static readonly wParts mParts_FaceM1 = new WPartsQXUN5(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_0Suppress,
            DigitPos = 7,
            OffsetX = -1
        };
        /// <summary>
        /// Month units digit. It uses Digits, so 0 is drawn, as in 10.
        /// </summary>
        private static readonly wParts mParts_FaceM0 = new WPartsQXUN5(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits,
            DigitPos = 8,
            OffsetX = 8
        };
        /// <summary>
        /// Fixed separator with no AltImages and DigitPos -1, so it never enters the digit array.
        /// </summary>
        private static readonly wParts mParts_FaceDot = new WPartsQXUN5(PartsCate.DateHyphen)
        {
            ResId = PartsId.L31_w_num_dot
        };
        private static readonly wParts mParts_FaceD1 = new WPartsQXUN5(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_0Suppress,
            DigitPos = 9,
            OffsetX = 22
        };
        private static readonly wParts mParts_FaceD0 = new WPartsQXUN5(PartsCate.FaceDate)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits,
            DigitPos = 10,
            OffsetX = 31
        };
        /// <summary>
        /// Hour digits sit at -25 and -16, minute digits at -2 and 7, second digits at 20 and 29.
        /// Each pair is 9 apart, and the colon sits at -9.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_0Suppress_Red,
            DigitPos = 1,
            OffsetX = -25
        };
        /// <summary>
        /// Hour units digit, drawn even when it is 0.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH0_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_Red,
            DigitPos = 2,
            OffsetX = -16
        };
        /// <summary>
        /// Fixed red colon. Like the date dot, it stays out of the digit array.
        /// </summary>
        private static readonly wParts mParts_Face_TimeColon_Red = new WPartsQXUN5(PartsCate.TimeColon)
        {
            ResId = PartsId.L31_w_num_colon_red
        };
        private static readonly wParts mParts_Face_TimeM1_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_Red,
            DigitPos = 3,
            OffsetX = -2
        };
        private static readonly wParts mParts_Face_TimeM0_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_Red,
            DigitPos = 4,
            OffsetX = 7
        };
        private static readonly wParts mParts_Face_TimeS1_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_Red,
            DigitPos = 5,
            OffsetX = 20
        };
        private static readonly wParts mParts_Face_TimeS0_Red = new WPartsQXUN5(PartsCate.FaceTime)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = Digits_Time_Red,
            DigitPos = 6,
            OffsetX = 29
        };
        /// <summary>
        /// Weekday in slot 11. AdjustWeek and the date branch of ChangeDigitArrayImage pick its
        /// image by index into WeekDays.
        /// </summary>
        private static readonly wParts mParts_Face_Week = new WPartsQXUN5(PartsCate.FaceWeek)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = WeekDays,
            DigitPos = 11
        };
        /// <summary>
        /// Red weekday part for slot 11, with WeekDays_Red as its table.
        /// </summary>
        private static readonly wParts mParts_Face_Week_Red = new WPartsQXUN5(PartsCate.FaceWeek)
        {
            ResId = PartsId.L0_w_blank,
            AltImages = WeekDays_Red,
            DigitPos = 11
        };
        /// <summary>
        /// Plain hand images, used under Default.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h
        };
        private static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h_white
        };
        /// <summary>
        /// Half-opacity hour hand, used in AdjustHand_Execute_Hand3.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L18_w_hand_main_h,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m_white
        };
        private static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L19_w_hand_main_m,
            Opacity = 0.5
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s
        };
        private static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s_white
        };
        /// <summary>
        /// Half-opacity second hand, used in AdjustHand_Execute_Hand1_2.
        /// </summary>
        private static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXUN5(PartsCate.HomeTimeHands)
        {
            ResId = PartsId.L20_w_hand_main_s,
            Opacity = 0.5
        };
        /// <summary>
        /// Red guide effect for GuideTop_Preconnect and BtOnGuidance.
        /// </summary>
        private static readonly wParts mParts_Face_GuideR_Red = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_connect_r
        };
        private static readonly wParts mParts_Face_GuideC_Red = new WPartsQXUN5(PartsCate.Face)
        {
            ResId = PartsId.L21_w_guide_connect_c
        };
        private static readonly wParts mParts_Body_Button1 = new WPartsQXUN5(PartsCate.GuideButton)
        {
            ResId = PartsId.L28_w_guide_btns1
        };
        private static readonly wParts mParts_Body_Button2 = new WPartsQXUN5(PartsCate.GuideButton)
        {
            ResId = PartsId.L27_w_guide_btns2
        };
        /// <summary>
        /// The MissionStamp button overlay. The GuideButton category gives it the 280 by 180 size.
        /// </summary>
        private static readonly wParts mParts_Body_Button3 = new WPartsQXUN5(PartsCate.GuideButton)
        {
            ResId = PartsId.L26_w_guide_btns3
        };
        private static readonly wParts mParts_Body_Button4 = new WPartsQXUN5(PartsCate.GuideButton)
        {
            ResId = PartsId.L25_w_guide_btns4
        };
        /// <summary>
        /// Uses the WatchOutSide category, so it takes the 42 by 21, top-origin geometry rather
        /// than the button size.
        /// </summary>
        private static readonly wParts mParts_Body_Button5 = new WPartsQXUN5(PartsCate.WatchOutSide)
        {
            ResId = PartsId.L25_w_guide_btns5
        };

        private static readonly List<HandType> mHandTypes = new List<HandType>
        {
            HandType.Second, HandType.Minute, HandType.Hour12
        };

        private static readonly List<HandType> mFlashHandTypes = new List<HandType>
        {
            HandType.Second, HandType.Minute, HandType.Hour12
        };

        /// <summary>
        /// The hand types CopyHandsRotationWOFunction copies before a fade, ordered second, minute,
        /// hour.
        /// </summary>
        private static readonly List<HandType> mHandTypes4Copy = new List<HandType>
        {
            HandType.Second, HandType.Minute, HandType.Hour12
        };
    }
}
