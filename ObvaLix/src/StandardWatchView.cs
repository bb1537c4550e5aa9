/*
 * Builds and drives a digital watch face. Static WatchPart definitions give each image its
 * category, resource id, alternative images, digit slot and offset, and InitWatchParts groups them
 * per WatchMode. The constructor then creates a view for each part and registers it in two places:
 * mModeChangeListMap holds the views each submode shows or fades, and mModeChangeDigitArrayMap
 * holds a twelve-slot array per mode, indexed by DigitPos. Update, AdjustHand and
 * Prepare4Transition turn times into alternative-image indexes for those slots. Because the cached
 * AltIndex lives on the shared static parts, a mode's cache is reset to -1 before that mode is
 * redrawn.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using System.Globalization;

namespace ObvaLix
{
    /// <summary>
    /// Watch view for one model. The constructor builds it for a single WatchMode, and every later
    /// call works on the parts and maps created there.
    /// </summary>
    internal class WatchViewQXGV1 : WatchView
    {
        // ==========================================================================================
        #region Field

        private enum DigitalPart
        {
            /// <summary>
            /// Each member names a field that ChangeDigitalPartImage maps onto one or two slots of
            /// a mode's twelve-slot digit array.
            /// </summary>
            AmPm,
            Hour,
            Minute,
            Second,
            Week,
            Day,
            Month
        }

        /// <summary>
        /// 各種数値を求める辞書系の最大値
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect,   1.0 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect,  1.0 },
            { WatchMode.DordarioMenu_WorldTimeTop,          1.0 },
            { WatchMode.DordarioMenu_TimeAndPlace,          1.0 },
            { WatchMode.DordarioMenu_Utility,               1.0 },
            { WatchMode.GuideCate_WatchMode,             1.0 },
            { WatchMode.GuideCate_WorldTime,             1.0 },
            { WatchMode.GuideCate_Alarm,                 1.0 },
            { WatchMode.GuideCate_StopWatch,             1.0 },
            { WatchMode.GuideCate_Timer,                 1.0 },
        };

        /// <summary>
        /// Scale for each menu submode, read in ChangeDordarioMenuMode.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxScales = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect,   1.0 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect,  1.0 },
            { WatchMode.DordarioMenu_WorldTimeTop,          1.0 },
            { WatchMode.DordarioMenu_TimeAndPlace,          1.0 },
            { WatchMode.DordarioMenu_Utility,               1.0 },
        };

        /// <summary>
        /// Per-mode lists of parts that InitWatchParts fills. mBody_Fades holds the white body and
        /// base overlays for the menu's world-time submode, and mBody_Buttons holds the guide
        /// button images for each mode that has them.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Fades = new Dictionary<WatchMode, List<wParts>>();
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();
        /// <summary>
        /// Starts with a Default entry listing the five LCD indicator parts. InitWatchParts adds
        /// the guide face images under their own modes with Add, so a second call for the same mode
        /// would throw on the duplicate key.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_Bases = new Dictionary<WatchMode, List<wParts>>()
        {
            { 
                WatchMode.Default, new List<wParts>()
                {
                    mParts_Face_PS,
                    mParts_Face_Blutooth,
                    mParts_Face_DST,
                    mParts_Face_Alarm,
                    mParts_Face_SNZ
                }
            }
        };
        /// <summary>
        /// Default digit layout of fourteen parts. Twelve carry a DigitPos from 0 to 11 and fill
        /// the twelve-slot digit array. The hyphen and colon keep DigitPos -1, so
        /// AppendModeChangeDigitList never stores them and their images never change.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_Digitals = new Dictionary<WatchMode, List<wParts>>()
        {
            {
                WatchMode.Default, new List<wParts>()
                {
                    mParts_Face_DateWeek,
                    mParts_Face_DateM1,
                    mParts_Face_DateM0,
                    mParts_Face_DateHyphen,
                    mParts_Face_DateD1,
                    mParts_Face_DateD0,
                    mParts_Face_TimeP,
                    mParts_Face_TimeH1,
                    mParts_Face_TimeH0,
                    mParts_Face_TimeColon,
                    mParts_Face_TimeM1,
                    mParts_Face_TimeM0,
                    mParts_Face_TimeS1,
                    mParts_Face_TimeS0,
                }
            }
        };

        /// <summary>
        /// Alternative-image tables. The part's AltIndex selects an entry, and index 0 is blank in
        /// the two-state tables. For DST and Bluetooth, false picks blank and true picks the
        /// indicator. Static initializers run in textual order, so these arrays must stay above the
        /// parts that reference them, or those parts would capture null.
        /// </summary>
        private static readonly WatchView.PartsId[] DSTParts = { WatchView.PartsId.L0_w_blank, WatchView.PartsId.L31_w_lcd_dst };
        private static readonly WatchView.PartsId[] BlutoothParts = { WatchView.PartsId.L0_w_blank, WatchView.PartsId.L31_w_lcd_blutooth };

        /// <summary>
        /// Index 0 is blank and index 1 is the P mark. ChangeDigitArrayImage derives the index from
        /// the AM/PM letter, and AdjustHand derives it from the hour.
        /// </summary>
        private static readonly WatchView.PartsId[] Time_AMPM = { WatchView.PartsId.L0_w_blank, WatchView.PartsId.L31_w_num_p};
        /// <summary>
        /// Ordered Sunday to Saturday, matching the order of the invariant culture's
        /// AbbreviatedDayNames and of the week value AdjustHand reduces with % 7.
        /// </summary>
        private static readonly WatchView.PartsId[] WeekDays = { WatchView.PartsId.L31_w_sunday, WatchView.PartsId.L31_w_monday, WatchView.PartsId.L31_w_tuesday, WatchView.PartsId.L31_w_wednesday, WatchView.PartsId.L31_w_thursday, WatchView.PartsId.L31_w_friday, WatchView.PartsId.L31_w_saturday };
        /// <summary>
        /// The _0Suppress tables replace digit 0 with blank, so a leading zero disappears. They
        /// serve the tens slot of the hour, month and day: hour "03" shows blank then 3.
        /// </summary>
        private static readonly WatchView.PartsId[] Digits_SizeL_0Suppress = { WatchView.PartsId.L0_w_blank, WatchView.PartsId.L31_w_num_01, WatchView.PartsId.L31_w_num_02, WatchView.PartsId.L31_w_num_03, WatchView.PartsId.L31_w_num_04, WatchView.PartsId.L31_w_num_05, WatchView.PartsId.L31_w_num_06, WatchView.PartsId.L31_w_num_07, WatchView.PartsId.L31_w_num_08, WatchView.PartsId.L31_w_num_09 };
        private static readonly WatchView.PartsId[] Digits_SizeL = { WatchView.PartsId.L31_w_num_00, WatchView.PartsId.L31_w_num_01, WatchView.PartsId.L31_w_num_02, WatchView.PartsId.L31_w_num_03, WatchView.PartsId.L31_w_num_04, WatchView.PartsId.L31_w_num_05, WatchView.PartsId.L31_w_num_06, WatchView.PartsId.L31_w_num_07, WatchView.PartsId.L31_w_num_08, WatchView.PartsId.L31_w_num_09 };
        /// <summary>
        /// Medium digits, used for both seconds slots. Seconds always show both digits, including a
        /// leading zero.
        /// </summary>
        private static readonly WatchView.PartsId[] Digits_SizeM = { WatchView.PartsId.L31_w_num_min_00, WatchView.PartsId.L31_w_num_min_01, WatchView.PartsId.L31_w_num_min_02, WatchView.PartsId.L31_w_num_min_03, WatchView.PartsId.L31_w_num_min_04, WatchView.PartsId.L31_w_num_min_05, WatchView.PartsId.L31_w_num_min_06, WatchView.PartsId.L31_w_num_min_07, WatchView.PartsId.L31_w_num_min_08, WatchView.PartsId.L31_w_num_min_09 };
        private static readonly WatchView.PartsId[] Digits_SizeS_0Suppress = { WatchView.PartsId.L0_w_blank, WatchView.PartsId.L31_w_dotnum_01, WatchView.PartsId.L31_w_dotnum_02, WatchView.PartsId.L31_w_dotnum_03, WatchView.PartsId.L31_w_dotnum_04, WatchView.PartsId.L31_w_dotnum_05, WatchView.PartsId.L31_w_dotnum_06, WatchView.PartsId.L31_w_dotnum_07, WatchView.PartsId.L31_w_dotnum_08, WatchView.PartsId.L31_w_dotnum_09 };
        private static readonly WatchView.PartsId[] Digits_SizeS = { WatchView.PartsId.L31_w_dotnum_00, WatchView.PartsId.L31_w_dotnum_01, WatchView.PartsId.L31_w_dotnum_02, WatchView.PartsId.L31_w_dotnum_03, WatchView.PartsId.L31_w_dotnum_04, WatchView.PartsId.L31_w_dotnum_05, WatchView.PartsId.L31_w_dotnum_06, WatchView.PartsId.L31_w_dotnum_07, WatchView.PartsId.L31_w_dotnum_08, WatchView.PartsId.L31_w_dotnum_09 };

        /// <summary>
        /// The Outer category falls through the WatchPart constructor's default branch, which sets
        /// no size, so width and height are given here. They match BODY_WIDTH and BODY_HEIGHT.
        /// </summary>
        private static readonly WatchView.wParts mParts_Body_Bg = new WatchPart(WatchView.PartsCate.Outer) { ResId = WatchView.PartsId.L1_w_bg, Width = 224, Height = 424 };
        private static readonly WatchView.wParts mParts_Body_Bg_White = new WatchPart(WatchView.PartsCate.Outer) { ResId = WatchView.PartsId.L1_w_bg_white, Width = 224, Height = 424 };
        private static readonly WatchView.wParts mParts_Face_BaseLayer = new WatchPart(WatchView.PartsCate.Face) { ResId = WatchView.PartsId.L2_w_base };
        private static readonly WatchView.wParts mParts_Face_BaseLayer_White = new WatchPart(WatchView.PartsCate.Face) { ResId = WatchView.PartsId.L2_w_base_white };

        /// <summary>
        /// Guide button overlays. The GuideButton constructor case gives each a 224 by 100 area at
        /// zero offset.
        /// </summary>
        private static readonly WatchView.wParts mParts_Body_Button1 = new WatchPart(WatchView.PartsCate.GuideButton) { ResId = WatchView.PartsId.L28_w_guide_btns1 };
        private static readonly WatchView.wParts mParts_Body_Button2 = new WatchPart(WatchView.PartsCate.GuideButton) { ResId = WatchView.PartsId.L27_w_guide_btns2 };
        private static readonly WatchView.wParts mParts_Body_Button3 = new WatchPart(WatchView.PartsCate.GuideButton) { ResId = WatchView.PartsId.L26_w_guide_btns3 };
        private static readonly WatchView.wParts mParts_Body_Button4 = new WatchPart(WatchView.PartsCate.GuideButton) { ResId = WatchView.PartsId.L25_w_guide_btns4 };


        /// <summary>
        /// DST and Bluetooth are the only indicators with AltImages, so they are the only ones that
        /// can toggle. PS, alarm and SNZ keep the image set at creation.
        /// </summary>
        private static readonly WatchView.wParts mParts_Face_DST = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_lcd_dst, AltImages = DSTParts };
        private static readonly WatchView.wParts mParts_Face_Blutooth = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_lcd_blutooth, AltImages = BlutoothParts };
        private static readonly WatchView.wParts mParts_Face_PS = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_lcd_ps };
        private static readonly WatchView.wParts mParts_Face_Alarm = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_lcd_alarm };
        private static readonly WatchView.wParts mParts_Face_SNZ = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_lcd_snz };

        /// <summary>
        /// Object initializers run after the WatchPart constructor, so OffsetX here replaces the 0
        /// that the category case set, while width, height and origin flags stay from the
        /// constructor. Each digit part starts on the blank id until a time is applied.
        /// </summary>
        private static readonly WatchView.wParts mParts_Face_DateWeek = new WatchPart(WatchView.PartsCate.FaceWeek) { ResId = WatchView.PartsId.L0_w_blank, AltImages = WeekDays, DigitPos = 11 };
        /// <summary>
        /// Month and day digits are 9 wide at offsets 11, 20, 34 and 43. Each pair's digits sit 9
        /// apart, and a gap between the pairs holds the hyphen part.
        /// </summary>
        private static readonly WatchView.wParts mParts_Face_DateM1 = new WatchPart(WatchView.PartsCate.FaceDate) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeS_0Suppress, DigitPos = 7, OffsetX = 11.0 };
        private static readonly WatchView.wParts mParts_Face_DateM0 = new WatchPart(WatchView.PartsCate.FaceDate) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeS, DigitPos = 8, OffsetX = 20.0 };
        private static readonly WatchView.wParts mParts_Face_DateHyphen = new WatchPart(WatchView.PartsCate.DateHyphen) { ResId = WatchView.PartsId.L31_w_dotnum_colon };
        private static readonly WatchView.wParts mParts_Face_DateD1 = new WatchPart(WatchView.PartsCate.FaceDate) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeS_0Suppress, DigitPos = 9, OffsetX = 34.0 };
        private static readonly WatchView.wParts mParts_Face_DateD0 = new WatchPart(WatchView.PartsCate.FaceDate) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeS, DigitPos = 10, OffsetX = 43.0 };
        private static readonly WatchView.wParts mParts_Face_TimeP = new WatchPart(WatchView.PartsCate.TimeP) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Time_AMPM, DigitPos = 0 };
        /// <summary>
        /// Hour and minute digits are 15 wide. Hours sit at -30 and -15 and minutes at 5 and 20,
        /// leaving a gap for the colon at -10.
        /// </summary>
        private static readonly WatchView.wParts mParts_Face_TimeH1 = new WatchPart(WatchView.PartsCate.FaceTime) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeL_0Suppress, DigitPos = 1, OffsetX = -30.0 };
        private static readonly WatchView.wParts mParts_Face_TimeH0 = new WatchPart(WatchView.PartsCate.FaceTime) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 2, OffsetX = -15.0 };
        private static readonly WatchView.wParts mParts_Face_TimeColon = new WatchPart(WatchView.PartsCate.TimeColon) { ResId = WatchView.PartsId.L31_w_num_colon };
        private static readonly WatchView.wParts mParts_Face_TimeM1 = new WatchPart(WatchView.PartsCate.FaceTime) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 3, OffsetX = 5.0 };
        private static readonly WatchView.wParts mParts_Face_TimeM0 = new WatchPart(WatchView.PartsCate.FaceTime) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 4, OffsetX = 20.0 };
        /// <summary>
        /// Seconds digits are 12 wide, placed at 34 and 46, which is one digit width apart.
        /// </summary>
        private static readonly WatchView.wParts mParts_Face_TimeS1 = new WatchPart(WatchView.PartsCate.FaceSecond) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 5, OffsetX = 34.0 };
        private static readonly WatchView.wParts mParts_Face_TimeS0 = new WatchPart(WatchView.PartsCate.FaceSecond) { ResId = WatchView.PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 6, OffsetX = 46.0 };

        /// <summary>
        /// Single full-face guide images, one per guide category or detail mode, which
        /// InitWatchParts places in mFace_Bases.
        /// </summary>
        private static readonly WatchView.wParts mParts_Guide_WatchMode = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_base };
        private static readonly WatchView.wParts mParts_Guide_WorldTime = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_worldtime };
        private static readonly WatchView.wParts mParts_Guide_Alarm = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_alarm };
        private static readonly WatchView.wParts mParts_Guide_StopWatch = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_stopwatch };
        private static readonly WatchView.wParts mParts_Guide_Timer = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_timer };
        private static readonly WatchView.wParts mParts_Guide_Adjust = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_adjust };
        private static readonly WatchView.wParts mParts_Guide_Connect = new WatchPart(WatchView.PartsCate.LCDDisplay) { ResId = WatchView.PartsId.L31_w_guide_connect };


        /// <summary>
        /// モードチェンジ 切り替え対象の画像と部品情報を管理するリスト辞書
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// For each mode, a twelve-slot array indexed by DigitPos: 0 P mark, 1-2 hour, 3-4 minute,
        /// 5-6 second, 7-8 month, 9-10 day, 11 weekday. A slot is null when no part was created for
        /// it.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;

        /// <summary>
        /// The last DST and Bluetooth indicator views registered by AppendModeChangeDigitList. They
        /// stay null when the build path creates no such part, and the setters that use them then
        /// do nothing.
        /// </summary>
        private PartAndView mDSTImage;
        private PartAndView mBlutoothImage;

        /// <summary>
        /// The white body overlay (Outer category) and the white base overlay (Face category)
        /// created for the menu's world-time submode. FadeDordarioMenuMode4SwapCity cross-fades
        /// them.
        /// </summary>
        private PartAndView mWatchBodyPart;
        private PartAndView mBaseLayerPart;

        /// <summary>
        /// Both lists stay empty. This digital model returns them as its hand sets.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>();
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>();

        /// <summary>
        /// Normal base-layer image, created in every build path. FadeDordarioMenuMode4SwapCity
        /// fades it against mBaseLayerPart.
        /// </summary>
        private DordarioImage mBaseLayerImage;

        /// <summary>
        /// View sets for the current fade, keyed by each view's hash code. FadeWatchMode rebuilds
        /// them when the from/to pair changes, and ChangeDordarioMenuMode clears them.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        private Dictionary<int, View> mImageTo;

        /// <summary>
        /// Last Bluetooth state applied. The IsConnected setter compares against it to skip
        /// repeated values.
        /// </summary>
        private bool mIsConnected = false;
        #endregion












        // ==========================================================================================
        #region Property

        override internal double BODY_WIDTH
        {
            // Matches the size of the body background part.
            get { return 224; }
        }
        override internal double BODY_HEIGHT
        {
            get { return 424; }
        }
        override internal bool IsConnected
        {
            set
            {
                // Without a Bluetooth indicator view the value is ignored and not stored, so a
                // later view of the same instance would not inherit it.
                if (mBlutoothImage != null)
                {
                    if (mIsConnected != value)
                    {
                        mIsConnected = value;
                        // True shows the Bluetooth image and false shows blank. The bool overload
                        // then resets the part's AltIndex to -1.
                        ChangeAlternativeImage(mBlutoothImage, value);
                    }
                }
            }
        }

        protected override List<HandType> HandTypes() { return mHandTypes; }
        protected override List<HandType> FlashHandTypes() { return mFlashHandTypes; }
        /// <summary>
        /// Zero: this model uses no flash glass area. Its face flash is the fixed 100 by 66 shape
        /// added in AddChildrenRelativeWatchBodyForFlashLayer.
        /// </summary>
        override protected double FlashGlassSize() { return 0; }

        #endregion










        // ==========================================================================================
        #region Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchViewQXGV1(WatchMode aWatchMode)
        {
            // The resource table must be filled before any part is created, because every image
            // lookup in ChangeAlternativeImage goes through mPartsResources.
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();

            // Menu submodes, hand-adjust modes and guide category submodes build nothing here:
            // such a view has resources but no body, parts or digit map. Only the outer container
            // modes and the remaining modes go through the build path.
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
                    // The build order matters. InitWatchParts fills the per-mode part lists that
                    // the InitWatch methods read. The body must exist before parts are laid out
                    // relative to it, and the flash layer is added last because its constraints
                    // refer to mWatchBody.
                    mCurrentWatchMode = aWatchMode;
                    // A fresh digit map and cleared part references, so only parts registered
                    // during this build are found later.
                    mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();

                    mDSTImage = null;
                    mBlutoothImage = null;

                    mWatchBodyPart = null;
                    mBaseLayerPart = null;

                    InitWatchParts(mCurrentWatchMode);
                    switch (mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            // Every branch creates the body and base layer the same way. Only the
                            // InitWatch variant called afterwards differs.
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forDordarioMenu();
                            break;

                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forGuideCategory();
                            break;

                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forBlutoothOn();
                            break;

                        default:
                            mWatchBody = new DordarioImage() { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            mBaseLayerImage = CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // Adds the face flash rectangle above everything created so far.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }



        /// <summary>
        /// 時刻のUpdate
        /// </summary>
        /// <param name="aHomeTime"></param>
        /// <param name="aWorldTime"></param>
        override public void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            // The stored times let Prepare4Transition redraw a mode's digits without waiting for
            // the next Update.
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            // Only the home time is rendered into digits; the world time is passed through but not
            // read by ChangeDigitArrayImage.
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        /// <summary>
        /// 針の操作
        /// </summary>
        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            Log.Debug("", "StandardWatchView.AdjustHand({0}, {1})", aHandType, aValue );
            switch (aHandType)
            {
                // Takes a 0-24 hour and splits it into the P mark and a 12-hour reading. Values
                // below 12, and 24, count as AM (index 0, blank); 12 to 23 count as PM. Hour 0 is
                // kept as 0. Any other hour maps through (h - 1) % 12 + 1: 15 gives (14 % 12) + 1
                // = 3 with the P mark, 12 stays 12, and 24 gives 12 without P.
                case HandType.Hh_ampm:
                    {
                        int iValue = (int)aValue;
                        int iAmPm = (iValue < 12 || iValue == 24) ? 0 : 1;
                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, iAmPm);

                        iValue = (iValue == 0) ? iValue : ((iValue - 1) % 12 + 1);
                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, iValue);
                    }
                    break;

                case HandType.Hh:
                    // 24-hour reading reduced modulo 24, so 25 shows as 01, with the tens digit
                    // blank.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, ((int)aValue) % 24);
                    break;

                case HandType.Mm:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, ((int)aValue) % 60);
                    break;

                case HandType.Ss:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, ((int)aValue) % 60);
                    break;

                case HandType.Ww:
                    // The value indexes WeekDays directly after % 7, so 0 is Sunday and 6 is
                    // Saturday.
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, ((int)aValue) % 7);
                    break;

                case HandType.Dd:
                    {
                        int iValue = (int)aValue;
                        // Zero is kept. Other days wrap into 1-31 through (d - 1) % 31 + 1, so 32
                        // shows as 1 and 31 stays 31.
                        iValue = (iValue == 0) ? iValue : ((iValue - 1) % 31 + 1);

                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Day, iValue);
                    }
                    break;

                case HandType.Mo:
                    {
                        int iValue = (int)aValue;
                        // Same wrap into 1-12 for months: 13 shows as 1 and 0 stays 0, which shows
                        // as blank then 0.
                        iValue = (iValue == 0) ? iValue : ((iValue - 1) % 12 + 1);
                        ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Month, iValue);
                    }
                    break;

                default:
                    // Any other hand type is treated as an analog hand and rotated, when the
                    // current display mode has a hand map.
                    Dictionary<HandType, DordarioImage> lHandMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (lHandMap != null) ChangeImageAngle(lHandMap, aHandType, aValue);
                    break;
            }
        }

        override internal void AdjustHomeCity(City aCity)
        {
            // A null city leaves the DST indicator unchanged.
            if (aCity == null)
            {
                return;
            }
            Log.Debug("", "StandardWatchView.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst );
            CityTimeInfo lTimeInfo = aCity.CityTimeInfo;
            // The city's DST flag picks the indicator: true shows the DST image and false shows
            // blank.
            ChangeAlternativeImage(mDSTImage, lTimeInfo.Dst);
        }

        override internal void Prepare4Transition(WatchMode aWatchMode)
        {
            // Resets the target mode's cached digit indexes first, so every slot is rewritten even
            // when another mode sharing the same static parts left a matching AltIndex.
            Log.Debug("", "StandardWatchView.Prepare4Transition({0})", aWatchMode );
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Dordario Menu画面の モード切り替え
        /// </summary>
        override internal void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // Only a view built for DordarioMenu holds the submode parts this method switches
            // between.
            if (mCurrentWatchMode != WatchMode.DordarioMenu) return;
            Log.Debug("", "StandardWatchView.ChangeDordarioMenuMode({0})", aWatchMode );

            // The mode is stored before visibility is updated, so later fades and digit updates
            // target the new submode's views.
            mCurrentWatchDisplayMode = aWatchMode; // モード切り替え
            ChangePartsVisibleProperty(aWatchMode);

            // アニメーション係数設定
            Scale = mMaxScales.GetValueOrDefault<WatchMode, double>(aWatchMode);

            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // The white body and base overlays start hidden, and only FadeDordarioMenuMode4SwapCity
            // raises them. Both fields must already be set; AppendModeChangeDigitList sets them
            // when the white Outer and Face parts are created.
            mWatchBodyPart.View.Opacity = 0;
            mBaseLayerPart.View.Opacity = 0;

            // Clears the new submode's cached digit indexes, so the next Update redraws all its
            // slots.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Dordario Menu画面の フェード
        /// </summary>
        override internal void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            // Fades from whatever mode is currently displayed. The display mode itself does not
            // change here; ChangeDordarioMenuMode must be called to commit it.
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // The view sets are rebuilt only when the from/to pair changes, so repeated calls with
            // a new progress only rewrite opacities. ChangeDordarioMenuMode clears the pair to
            // force a rebuild for the next transition.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo)
            {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, Xamarin.Forms.View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out List<PartAndView> lFromViews))
                {
                    for (int i = 0; i < lFromViews.Count; ++i)
                    {
                        PartAndView lPartAndView = lFromViews[i];
                        // Keys are view hash codes, so a view registered in both modes is found in
                        // both sets and is left untouched by the fade below.
                        mImageFrom.Add(lPartAndView.View.GetHashCode(), lPartAndView.View);
                    }
                }

                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, Xamarin.Forms.View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out List<PartAndView> lToViews))
                {
                    for (int i = 0; i < lToViews.Count; ++i)
                    {
                        PartAndView lPartAndView = lToViews[i];
                        mImageTo.Add(lPartAndView.View.GetHashCode(), lPartAndView.View);
                        // Incoming views are made visible at once; their opacity is then driven by
                        // the progress below.
                        lPartAndView.View.IsVisible = true;
                    }
                }
            }

            if (mImageFrom != null && mImageTo != null)
            {
                // Views only in the source fade from the source mode's maximum toward 0, and views
                // only in the target rise from 0 toward the target's maximum. At progress 0.25
                // with both maxima 1.0, outgoing views sit at 0.75 and incoming at 0.25. A mode
                // absent from mMaxOpacities gets 0, so its views stay invisible.
                double lMaxOpacity = mMaxOpacities.GetValueOrDefault<WatchMode, double>(aDisplayModeFrom);
                foreach (var lKeyValuePair in mImageFrom)
                {
                    if (!mImageTo.ContainsKey(lKeyValuePair.Key))
                    {
                        lKeyValuePair.Value.Opacity = lMaxOpacity * (1.0 - aProgress);
                    }
                }

                double lMaxOpacityTo = mMaxOpacities.GetValueOrDefault<WatchMode, double>(aDisplayModeTo);
                foreach (var lKeyValuePair in mImageTo)
                {
                    if (!mImageFrom.ContainsKey(lKeyValuePair.Key))
                    {
                        lKeyValuePair.Value.Opacity = lMaxOpacityTo * aProgress;
                    }
                }
            }
        }

        internal void FadeDordarioMenuMode4SwapCity(double aProgress)
        {
            // Only the world-time submode owns the white overlays.
            if (mCurrentWatchDisplayMode == WatchMode.DordarioMenu_WorldTimeTop)
            {
                if (mWatchBodyPart != null && mBaseLayerPart != null)
                {
                    // Each pair's opacities always sum to 1: at progress 0.3 the normal body and
                    // base are at 0.7 and the white overlays at 0.3.
                    mWatchBody.Opacity = 1.0 - aProgress;
                    mWatchBodyPart.View.Opacity = aProgress;
                    mBaseLayerImage.Opacity = 1.0 - aProgress;
                    mBaseLayerPart.View.Opacity = aProgress;
                }
            }
        }

        /// <summary>
        /// ガイド技術カテゴリモードの モード切り替え
        /// </summary>
        override internal void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Only a view built for GuideCategory holds the category parts this method switches
            // between.
            if (mCurrentWatchMode != WatchMode.GuideCategory) return;
            Log.Debug("", "StandardWatchView.ChangeGuideCategory({0})", aWatchMode );
            // モード切り替え
            mCurrentWatchDisplayMode = aWatchMode;
            // Unlike the menu change, there is no scale, fade state or digit reset here; guide
            // category parts only swap visibility.
            ChangePartsVisibleProperty(aWatchMode);
        }
        #endregion











        // ==========================================================================================
        #region UserInterface Drawing

        /// <summary>
        /// 部品の生成
        /// </summary>
        override protected void InitWatch(WatchMode aWatchMode)
        {
            // Created empty: this path registers no views for mode switching, so
            // ChangePartsVisibleProperty finds nothing to toggle.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            mCurrentWatchDisplayMode = aWatchMode;
            // Only lists registered under this exact mode, or whatever GetPartsList returns for
            // it, are created. Their digits, DST and Bluetooth parts are registered through
            // AppendModeChangeDigitList.
            CreatePartsFromList(aWatchMode, mBody_Buttons);
            CreatePartsFromList(aWatchMode, mFace_Bases);

            // Starts both indicators blank. The bool overload resets AltIndex afterward, so the
            // first real DST or connection value is always applied.
            ChangeAlternativeImage(mDSTImage, false);
            ChangeAlternativeImage(mBlutoothImage, false);
        }

        // Dordario Menu 画面
        override protected void InitWatch_forDordarioMenu()
        {
            // Alternative Image制御の初期化
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            // Each submode gets its own views from the same static parts, so each fade and
            // visibility change acts on that submode's copies only. Only the world-time submode
            // has white overlays, so only it registers mWatchBodyPart and mBaseLayerPart.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Fades);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Fades);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBody_Fades);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mBody_Fades);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBody_Fades);

            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mBody_Buttons);

            // The LCD indicators are created once and not registered per submode, so they stay
            // visible across submode changes.
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_Bases);

            // Digit views are registered per submode, giving each submode its own twelve-slot
            // array while the five copies share the static parts' AltIndex.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_Digitals);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_Digitals);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_Digitals);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_TimeAndPlace, mFace_Digitals);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_Digitals);

            ChangeAlternativeImage(mDSTImage, false);
            ChangeAlternativeImage(mBlutoothImage, false);
        }

        // Adjust time and date 画面
        override protected void InitWatch_forAdjustHand() { }

        // Guide Category 画面
        override protected void InitWatch_forGuideCategory()
        {
            // Alternative Image制御の初期化
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            // Guide categories register only buttons and face images. No digits or indicators are
            // created, so mDSTImage and mBlutoothImage stay null and the IsConnected setter does
            // nothing.
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);

            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mFace_Bases);
        }


        private void InitWatch_forBlutoothOn()
        {
            // The display mode is set here rather than in the constructor, so Update draws into
            // the BtOnGuidance digit array.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_Bases);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_Digitals);

            ChangeAlternativeImage(mDSTImage, false);
            ChangeAlternativeImage(mBlutoothImage, false);

            // Resets the cache after creation, so the first Update sets every slot.
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        /// <summary>
        /// Sets AltIndex to -1 on every non-null slot of the mode's array. The next
        /// ChangeAlternativeImage call then always applies its image, since no real index equals
        /// -1. A mode without an array is ignored.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lPartAndViewArray))
            {
                for (int i = 0; i < lPartAndViewArray.Length; ++i)
                {
                    var lParts = lPartAndViewArray[i];
                    if (lParts != null) lParts.Part.AltIndex = -1;
                }
            }
        }

        /// <summary>
        /// モードごとの表示切り替え、アルファ値の指定
        /// </summary>
        override protected void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            // Iterates over a copy of the keys. Every registered mode is hidden except the
            // requested one, which becomes visible at that mode's maximum opacity, or 0 if the
            // mode is not listed in mMaxOpacities.
            List<WatchMode> lModes = new List<WatchMode>(mModeChangeListMap.Keys);
            double lMaxOpacity = mMaxOpacities.GetValueOrDefault<WatchMode, double>(aWatchMode);

            for (int i = 0; i < lModes.Count; ++i)
            {
                var lMode = lModes[i];
                if (mModeChangeListMap.TryGetValue(lMode, out List<PartAndView> lPartAndViews))
                {
                    foreach (var lPartAndView in lPartAndViews)
                    {
                        lPartAndView.View.IsVisible = (lMode == aWatchMode);
                        if (lMode == aWatchMode) lPartAndView.View.Opacity = lMaxOpacity;
                   }
                }
            }
        }

        // 時計盤オブジェクトに対して、指定モードの時刻を設定
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
            // Splits the value into two decimal digit indexes: 7 gives "07", so indexes 0 and 7.
            // The tens slot of hour, day and month uses a 0-suppress table, so 0 there shows
            // blank.
            String lString = aValue.ToString("00");
            int[] lIndexes = new int[2];
            lIndexes[0] = "0123456789".IndexOf(lString[0]);
            lIndexes[1] = "0123456789".IndexOf(lString[1]);


            // Nothing happens when the mode has no digit array. A slot missing from the array is
            // null and is skipped by ChangeAlternativeImage.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lPartAndViews))
            {
                PartAndView[] lAppoints = new PartAndView[2];

                switch (aPart)
                {
                    case DigitalPart.AmPm:
                        // AM/PM and weekday take the value itself as the index for a single part.
                        // The second entry is null, so it is ignored.
                        lIndexes[0] = aValue;
                        lIndexes[1] = 0;    // blank
                        lAppoints[0] = lPartAndViews[0];
                        lAppoints[1] = null;
                        break;
                    case DigitalPart.Hour:
                        lAppoints[0] = lPartAndViews[1];
                        lAppoints[1] = lPartAndViews[2];
                        break;
                    case DigitalPart.Minute:
                        lAppoints[0] = lPartAndViews[3];
                        lAppoints[1] = lPartAndViews[4];
                        break;
                    case DigitalPart.Second:
                        lAppoints[0] = lPartAndViews[5];
                        lAppoints[1] = lPartAndViews[6];
                        break;
                    case DigitalPart.Week:
                        lIndexes[0] = aValue;
                        lIndexes[1] = 0;    // blank
                        lAppoints[0] = lPartAndViews[11];
                        lAppoints[1] = null;
                        break;
                    case DigitalPart.Day:
                        lAppoints[0] = lPartAndViews[9];
                        lAppoints[1] = lPartAndViews[10];
                        break;
                    case DigitalPart.Month:
                        lAppoints[0] = lPartAndViews[7];
                        lAppoints[1] = lPartAndViews[8];
                        break;
                }

                // Pairs each chosen slot with its index. A slot whose index is unchanged keeps its
                // image.
                ChangeAlternativeImage(lAppoints, lIndexes);
            }
        }

        // 時計盤オブジェクトに対して、指定モードの時刻を設定
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            String lHomeTimeString;
            // The string is built with the invariant culture. "t" yields the first letter of "AM"
            // or "PM", and "ddd" yields an abbreviated day name from this same table, so the
            // lookup below finds it.
            String[] lHomeSpecifiers = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            int[] lIndexes = new int[12];

            if (Is24HourClock)
            {
                // In 24-hour mode the P mark is forced to index 0, blank, even though the string
                // still carries A or P.
                lHomeTimeString = aHomeTime.ToString("t HH mm ss MM dd ddd", CultureInfo.InvariantCulture);
                lIndexes[0] = 0;
            }
            else
            {
                // Fixed layout: letter at 0, then two-digit fields starting at 2, 5, 8, 11 and 14,
                // and the day name from 17. For 15:04:09 on a Tuesday in month 3, day 7, this
                // gives "P 03 04 09 03 07 Tue", so the indexes are P=1, hour 0 and 3, and so on,
                // ending with weekday 2.
                lHomeTimeString = aHomeTime.ToString("t hh mm ss MM dd ddd", CultureInfo.InvariantCulture);
                // A gives 0, blank, and P gives 1, the P mark.
                lIndexes[0] = "AP".IndexOf(lHomeTimeString[0]);
            }

            lIndexes[1] = "0123456789".IndexOf(lHomeTimeString[2]);
            lIndexes[2] = "0123456789".IndexOf(lHomeTimeString[3]);
            lIndexes[3] = "0123456789".IndexOf(lHomeTimeString[5]);
            lIndexes[4] = "0123456789".IndexOf(lHomeTimeString[6]);
            lIndexes[5] = "0123456789".IndexOf(lHomeTimeString[8]);
            lIndexes[6] = "0123456789".IndexOf(lHomeTimeString[9]);
            lIndexes[7] = "0123456789".IndexOf(lHomeTimeString[11]);
            lIndexes[8] = "0123456789".IndexOf(lHomeTimeString[12]);
            lIndexes[9] = "0123456789".IndexOf(lHomeTimeString[14]);
            lIndexes[10] = "0123456789".IndexOf(lHomeTimeString[15]);
            // Index into AbbreviatedDayNames, which runs Sunday to Saturday, the same order as
            // WeekDays.
            lIndexes[11] = System.Array.IndexOf<string>(lHomeSpecifiers, lHomeTimeString.Substring(17));

            if ( mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lPartAndViews) )
            {
                // Writes all twelve slots. Slots whose AltIndex already matches are skipped inside
                // ChangeAlternativeImage.
                ChangeAlternativeImage(lPartAndViews, lIndexes);
            }
        }



        /// <summary>
        /// 部品の切り替え
        /// </summary>
        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            // Stops at the shorter of the two arrays. Null parts in the array are skipped by the
            // single-part overload.
            for( int i=0; i< aParts.Length && i<aIndexes.Length; ++i )
            {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }
        /// <summary>
        /// Applies index 1 for true and 0 for false, then sets AltIndex back to -1, so the next
        /// call for this part reapplies even an unchanged state.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null)
            {
                int iValue = aValue ? 1 : 0;
                ChangeAlternativeImage(aPart, iValue);
                aPart.Part.AltIndex = -1;
            }
        }
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null)
            {
                WatchPart lWpart = aPart.Part;
                // AltIndex caches the last index applied to this part. A repeat value returns
                // without touching the image source, which keeps per-second updates limited to the
                // digits that change.
                if (lWpart.AltIndex != aIndex)
                {
                    PartsId lId;
                    // A negative index restores the part's default ResId. Any other index must lie
                    // within AltImages, and the part must have AltImages.
                    if (aIndex < 0)
                    {
                        lId = lWpart.ResId;
                    }
                    else
                    {
                        lId = lWpart.AltImages[aIndex];
                    }

                    if (mPartsResources.TryGetValue(lId, out string lImageResource))
                    {
                        if (aPart.View is DordarioImage lImage)
                        {
                            lImage.Source = lImageResource;
                            // The cache is updated only after the image was applied. An unknown
                            // resource id or a view that is not a DordarioImage leaves AltIndex
                            // unchanged, so the change is tried again on the next call.
                            lWpart.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 部品の作成
        /// </summary>
        override protected DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Single-part variant. The part is created and registered only for digit, indicator or
            // overlay tracking, not for mode switching.
            if (GetParts(aWatchMode, aPartMap) is WatchPart lParts)
            {
                DordarioImage lImage = CreatePartsImage(lParts);
                AddChildrenRelativeWatchBody(lParts, lImage);
                AppendModeChangeDigitList(aWatchMode, lParts, lImage);


                return lImage;
            }

            return null;
        }

        override protected void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // Creates every WatchPart in the list for the mode, attaches each to the body, and
            // sends it to the digit and indicator registry. Entries that are not WatchPart are
            // skipped. A null list creates nothing.
            List<wParts> lPartsList = GetPartsList(aWatchMode, aPartMap);
            if (lPartsList != null)
            {
                for (int i = 0; i < lPartsList.Count; ++i)
                {
                    if (lPartsList[i] is WatchPart lParts)
                    {
                        DordarioImage lImage = CreatePartsImage(lParts);
                        AddChildrenRelativeWatchBody(lParts, lImage);
                        AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                    }
                }
            }
        }


        override protected DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            if (GetParts(aWatchMode, aPartMap) is WatchPart lParts)
            {
                DordarioImage lImage = CreatePartsImage(lParts);
                AddChildrenRelativeWatchBody(lParts, lImage);
                // Unlike CreateParts, the view is also registered for the mode's visibility and
                // fade handling.
                AppendModeChangeImageList(aWatchMode, lParts, lImage);
                AppendModeChangeDigitList(aWatchMode, lParts, lImage);

                return lImage;
            }

            return null;
        }

        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // List form of CreatePartsAndSetModChgLst: every part becomes a view that is both
            // switched with the mode and tracked for digits and indicators.
            List<wParts> lPartsList = GetPartsList(aWatchMode, aPartMap);
            if (lPartsList != null)
            {
                for (int i = 0; i < lPartsList.Count; ++i)
                {
                    if (lPartsList[i] is WatchPart lParts)
                    {
                        DordarioImage lImage = CreatePartsImage(lParts);
                        AddChildrenRelativeWatchBody(lParts, lImage);
                        AppendModeChangeImageList(aWatchMode, lParts, lImage);
                        AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                    }
                }
            }
        }

        private void AppendModeChangeImageList(WatchMode aWatchMode, WatchPart aPart, View aView)
        {
            // Creates the mode's list on first use, so modes never registered simply have no
            // entry.
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out List<PartAndView> lList))
            {
                lList = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, lList);
            }

            // Wraps the shared static part with the view just created for this mode.
            PartAndView lPartAndView = new PartAndView(aPart, aView);
            lList.Add(lPartAndView);
        }

        private void AppendModeChangeDigitList(WatchMode aWatchMode, WatchPart aPart, DordarioImage aImage)
        {
            // Checks run in this order, and the first match wins, so a part is stored in only one
            // place. Later matches overwrite earlier ones: when several Outer, Face, Bluetooth or
            // DST parts are created, the last one is kept.
            if ( aPart.IsExterior )
            {
                mWatchBodyPart = new PartAndView(aPart, aImage);
                return;
            }

            if (aPart.IsBaseLayer)
            {
                mBaseLayerPart = new PartAndView(aPart, aImage);
                return;
            }

            if (aPart.IsBlutoothPart)
            {
                mBlutoothImage = new PartAndView(aPart, aImage);
                return;
            }
            if (aPart.IsDSTPart)
            {
                mDSTImage = new PartAndView(aPart, aImage);
                return;
            }
            // Digit parts with DigitPos 0-11 fill their slot in the mode's twelve-slot array.
            // Those with DigitPos -1 are not stored. A later part with the same DigitPos in the
            // same mode replaces the earlier one.
            if (aPart.IsDigitalDigit)
            {
                if (aPart.DigitPos >= 0)
                {
                    if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lPartAndViewArray))
                    {
                        // Twelve slots cover DigitPos 0 to 11. Slots no part claims stay null.
                        lPartAndViewArray = new PartAndView[12];
                        mModeChangeDigitArrayMap.Add(aWatchMode, lPartAndViewArray);
                    }

                    PartAndView lPartAndView = new PartAndView(aPart, aImage);
                    lPartAndViewArray[aPart.DigitPos] = lPartAndView;
                    return;
                }
            }
        }

        protected override void AddChildrenRelativeWatchBodyForFlashLayer()
        {
            // Fixed 100 by 66 rounded rectangle, the same size as the face and LCD parts, starting
            // fully transparent.
            mWatchFaceFlash = new DordarioShapeView()
            {
                BackgroundColor = Color.White,
                WidthRequest = 100,
                HeightRequest = 66,
                Opacity = 0,
                Shape = DordarioShapeView.ShapeType.RoundRect,
                CornerRadius = 5
            };


            Children.Add(mWatchFaceFlash,
                                         Constraint.RelativeToView(
                                                                   mWatchBody,
                                                                   (parent, sibling) =>
                                                                   {
                                                                       // Centres the flash on the body: left is the body's
                                                                       // centre minus half of 100, and top is its centre
                                                                       // minus half of 66.
                                                                       return sibling.X + sibling.Width / 2.0 - 50;
                                                                   }),
                                         Constraint.RelativeToView(
                                                                   mWatchBody,
                                                                   (parent, sibling) =>
                                                                   {
                                                                       return sibling.Y + sibling.Height / 2.0 - 33;
                                                                   }),
                                                                                 Constraint.Constant(100),
                                                                                 Constraint.Constant(66)
                                                                                 );
        }

        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Adds this model's extra per-mode part lists. The dictionaries are added to with Add,
            // so this must run once per instance, and only the four container or detail modes
            // listed add anything.
            switch (aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // The white body and base overlays are created only for the world-time
                    // submode, which is the only one FadeDordarioMenuMode4SwapCity acts on.
                    mBody_Fades.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>() { mParts_Body_Bg_White, mParts_Face_BaseLayer_White });

                    mBody_Buttons.Add(WatchMode.DordarioMenu_TimeAndPlace, new List<wParts>() { mParts_Body_Button1 });
                    break;

                case WatchMode.GuideCategory:
                    {
                        // The list named l3Buttons holds four button images and l4Buttons holds
                        // three. The watch and world-time categories get the four-image list;
                        // alarm, stopwatch and timer get the three-image list.
                        List<wParts> l3Buttons = new List<wParts>() { mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_Button4 };
                        List<wParts> l4Buttons = new List<wParts>() { mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3 };

                        mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, l3Buttons);
                        mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, l3Buttons);

                        mBody_Buttons.Add(WatchMode.GuideCate_Alarm, l4Buttons);
                        mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, l4Buttons);
                        mBody_Buttons.Add(WatchMode.GuideCate_Timer, l4Buttons);

                        // Each guide category gets one full-face image, which
                        // ChangePartsVisibleProperty shows only while its category is active.
                        mFace_Bases.Add(WatchMode.GuideCate_WatchMode, new List<wParts>() { mParts_Guide_WatchMode });
                        mFace_Bases.Add(WatchMode.GuideCate_WorldTime, new List<wParts>() { mParts_Guide_WorldTime });
                        mFace_Bases.Add(WatchMode.GuideCate_Alarm, new List<wParts>() { mParts_Guide_Alarm });
                        mFace_Bases.Add(WatchMode.GuideCate_StopWatch, new List<wParts>() { mParts_Guide_StopWatch });
                        mFace_Bases.Add(WatchMode.GuideCate_Timer, new List<wParts>() { mParts_Guide_Timer });
                    }
                    break;

                case WatchMode.GuideDetail_TimeRecept:
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>() { mParts_Body_Button1 });

                    mFace_Bases.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>() { mParts_Guide_Adjust });
                    break;

                case WatchMode.GuideDetail_Connect:
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts>() { mParts_Body_Button3 });

                    mFace_Bases.Add(WatchMode.GuideDetail_Connect, new List<wParts>() { mParts_Guide_Connect });
                    break;
            }
        }

        override protected void InitWatchModelResources()
        {
            // Maps each part id to the image resource name that ChangeAlternativeImage assigns as
            // a Source. Ids without an entry are never drawn, and their AltIndex stays unchanged.
            mPartsResources.Add(PartsId.L31_w_guide_base, "qx_gv1_guide_face_cate_base");
            mPartsResources.Add(PartsId.L31_w_guide_worldtime, "qx_gv1_guide_face_cate_wt");
            mPartsResources.Add(PartsId.L31_w_guide_alarm, "qx_gv1_guide_face_cate_al");
            mPartsResources.Add(PartsId.L31_w_guide_stopwatch, "qx_gv1_guide_face_cate_sw");
            mPartsResources.Add(PartsId.L31_w_guide_timer, "qx_gv1_guide_face_cate_tr");
            mPartsResources.Add(PartsId.L31_w_guide_adjust, "qx_gv1_guide_face_detail_adjust");
            mPartsResources.Add(PartsId.L31_w_guide_connect, "qx_gv1_guide_face_detail_connect");

            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_gv1_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_alarm, "qx_gv1_face_alm");
            mPartsResources.Add(PartsId.L31_w_lcd_blutooth, "qx_gv1_face_ble");
            mPartsResources.Add(PartsId.L31_w_lcd_ps, "qx_gv1_face_ps");
            mPartsResources.Add(PartsId.L31_w_lcd_snz, "qx_gv1_face_snz");

            mPartsResources.Add(PartsId.L31_w_dotnum_colon, "qx_gv1_face_dotcolon");
            mPartsResources.Add(PartsId.L31_w_dotnum_00, "qx_gv1_face_dotnum_00");
            mPartsResources.Add(PartsId.L31_w_dotnum_01, "qx_gv1_face_dotnum_01");
            mPartsResources.Add(PartsId.L31_w_dotnum_02, "qx_gv1_face_dotnum_02");
            mPartsResources.Add(PartsId.L31_w_dotnum_03, "qx_gv1_face_dotnum_03");
            mPartsResources.Add(PartsId.L31_w_dotnum_04, "qx_gv1_face_dotnum_04");
            mPartsResources.Add(PartsId.L31_w_dotnum_05, "qx_gv1_face_dotnum_05");
            mPartsResources.Add(PartsId.L31_w_dotnum_06, "qx_gv1_face_dotnum_06");
            mPartsResources.Add(PartsId.L31_w_dotnum_07, "qx_gv1_face_dotnum_07");
            mPartsResources.Add(PartsId.L31_w_dotnum_08, "qx_gv1_face_dotnum_08");
            mPartsResources.Add(PartsId.L31_w_dotnum_09, "qx_gv1_face_dotnum_09");
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_gv1_face_su");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_gv1_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_gv1_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_gv1_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_gv1_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_gv1_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_gv1_face_sa");

            mPartsResources.Add(PartsId.L31_w_num_colon, "qx_gv1_face_num_colon");
            mPartsResources.Add(PartsId.L31_w_num_p, "qx_gv1_face_num_p");
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_gv1_face_num_00");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_gv1_face_num_01");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_gv1_face_num_02");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_gv1_face_num_03");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_gv1_face_num_04");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_gv1_face_num_05");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_gv1_face_num_06");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_gv1_face_num_07");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_gv1_face_num_08");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_gv1_face_num_09");
            mPartsResources.Add(PartsId.L31_w_num_min_00, "qx_gv1_face_num_min_00");
            mPartsResources.Add(PartsId.L31_w_num_min_01, "qx_gv1_face_num_min_01");
            mPartsResources.Add(PartsId.L31_w_num_min_02, "qx_gv1_face_num_min_02");
            mPartsResources.Add(PartsId.L31_w_num_min_03, "qx_gv1_face_num_min_03");
            mPartsResources.Add(PartsId.L31_w_num_min_04, "qx_gv1_face_num_min_04");
            mPartsResources.Add(PartsId.L31_w_num_min_05, "qx_gv1_face_num_min_05");
            mPartsResources.Add(PartsId.L31_w_num_min_06, "qx_gv1_face_num_min_06");
            mPartsResources.Add(PartsId.L31_w_num_min_07, "qx_gv1_face_num_min_07");
            mPartsResources.Add(PartsId.L31_w_num_min_08, "qx_gv1_face_num_min_08");
            mPartsResources.Add(PartsId.L31_w_num_min_09, "qx_gv1_face_num_min_09");

            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_gv1_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_gv1_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_gv1_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_gv1_watch_guide_btns4");

            mPartsResources.Add(PartsId.L2_w_base, "qx_gv1_watch_face_base");
            mPartsResources.Add(PartsId.L2_w_base_white, "qx_gv1_watch_face_base_wt");

            mPartsResources.Add(PartsId.L1_w_bg, "qx_gv1_watch_bg");
            mPartsResources.Add(PartsId.L1_w_bg_white, "qx_gv1_watch_wt_bg");

            // The blank id is registered, so a part switched to blank resolves, and its AltIndex
            // cache is updated like any other.
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }












        // ------------------------------------------------------------------------------------------
        private class WatchPart : wParts
        {
            /// <summary>
            /// Parts of this model never take part in hand flashing.
            /// </summary>
            internal override bool IsFlashHands { get { return false; } }
            /// <summary>
            /// -1 means no alternative image has been applied yet, or the cache was reset. It
            /// always differs from any real index, so the next change is always applied.
            /// </summary>
            internal int AltIndex { get; set; } = -1;
            /// <summary>
            /// -1 means the part has no slot in the twelve-slot digit array.
            /// </summary>
            internal int DigitPos { get; set; } = -1;

            internal WatchPart(PartsCate aPartCategory) : base(aPartCategory)
            {
                // Sets size, offset and origin per category. Object initializers on the static
                // definitions run afterwards and can override OffsetX. Categories not listed keep
                // the base class defaults.
                switch (mPartsCategory)
                {
                    default:
                        break;

                    case PartsCate.Face:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 100;
                        Height = 66;
                        break;

                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 224;
                        Height = 100;
                        break;

                    case PartsCate.LCDDisplay:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 100;
                        Height = 66;
                        break;

                    // P mark, anchored at its bottom-left corner at -45 on x and 28 on y, left of
                    // the hour digits.
                    case PartsCate.TimeP:
                        // Home Time P
                        mSize = 0;
                        OffsetX = -45;
                        OffsetY = 28;
                        Width = 6;
                        Height = 29;
                        // 左下原点
                        IsLeftOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    // Hyphen between month and day, 4 by 14, anchored top-right on the date row at
                    // y -23.
                    case PartsCate.DateHyphen:
                        // Home Date HYPHEN
                        mSize = 0;
                        OffsetX = 25;
                        OffsetY = -23;
                        Width = 4;
                        Height = 14;
                        // 右上原点
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;

                    // Colon at -10, between the hour digit at -15 and the minute digit at 5,
                    // anchored bottom-right on the time row at y 28.
                    case PartsCate.TimeColon:
                        // Home Digit COLON
                        mSize = 0;
                        OffsetX = -10;
                        OffsetY = 28;
                        Width = 5;
                        Height = 26;
                        // 右下原点
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    // Weekday label, anchored top-left at -31 on the date row, y -23.
                    case PartsCate.FaceWeek:
                        // Home Date 曜日
                        mSize = 0;
                        OffsetX = -31;
                        OffsetY = -23;
                        Width = 27;
                        Height = 15;
                        // 左上原点
                        IsLeftOrigin = true;
                        IsTopOrigin = true;
                        break;

                    // Seconds share the time row (y 28) with hours and minutes but are smaller: 12
                    // by 19 instead of 15 by 26.
                    case PartsCate.FaceSecond:
                        // Home Digit Second
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 28;
                        Width = 12;
                        Height = 19;
                        // 右下原点
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceTime:
                        // Home Digit Hour/Minute
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 28;
                        Width = 15;
                        Height = 26;
                        // 右下原点
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    // Month and day digits, 9 by 14, anchored top-right on the date row. Their x
                    // positions come from the OffsetX set on each part.
                    case PartsCate.FaceDate:
                        // Home Date Month/Day
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = -23;
                        Width = 9;
                        Height = 14;
                        // 右上原点
                        IsRightOrigin = true;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.FaceTimeRight:
                        break;
                }
            }

            /// <summary>
            /// Mixes category into the high bits and ResId from bit 8, then XORs DigitPos and the
            /// OffsetX hash. Parts sharing all four produce the same value.
            /// </summary>
            public override int GetHashCode()
            {
                int lHashCode = (int)mPartsCategory << 24;
                lHashCode ^= ((int)ResId) << 8;
                lHashCode ^= DigitPos;
                lHashCode ^= OffsetX.GetHashCode();

                return lHashCode;
            }

            internal bool IsDigitalDigit
            {
                // Relies on the numeric order of PartsCate: any category between FaceWeek and
                // FaceTimeRight counts as a digit, and TimeP is added explicitly.
                get { return ((int)PartsCate.FaceWeek <= (int)mPartsCategory && (int)mPartsCategory <= (int)PartsCate.FaceTimeRight) || mPartsCategory == PartsCate.TimeP; }
            }

            /// <summary>
            /// Identified by its default resource id, not by AltImages, so the check holds
            /// whichever image is currently shown.
            /// </summary>
            internal bool IsDSTPart
            {
                get { return mPartsCategory == PartsCate.LCDDisplay && ResId == PartsId.L31_w_lcd_dst; }
            }

            internal bool IsBlutoothPart
            {
                get { return mPartsCategory == PartsCate.LCDDisplay && ResId == PartsId.L31_w_lcd_blutooth; }
            }

            internal bool IsExterior
            {
                get { return mPartsCategory == PartsCate.Outer; }
            }

            internal bool IsBaseLayer
            {
                get { return mPartsCategory == PartsCate.Face; }
            }

            /// <summary>
            /// Images ChangeAlternativeImage chooses by index. Null on parts that never switch.
            /// </summary>
            internal WatchView.PartsId[] AltImages { get; set; }
        }

        /// <summary>
        /// Pairs a shared static part with the one view created from it for a particular mode, so
        /// the cached index on the part and the image on the view are updated together.
        /// </summary>
        private class PartAndView
        {
            internal WatchPart Part { get; private set; }
            internal View        View { get; private set; }

            internal PartAndView(WatchPart aPart= null, View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }
        #endregion
    }
}
