/*
 * Builds and animates the on-screen picture of one watch model out of layered image parts, with
 * analog hands, an LCD panel of digit images and guide buttons. The constructor fills per-mode
 * layer maps (InitWatchParts), creates the body and then the images for one top-level mode,
 * registering them in three lookup tables: views per display mode for visibility switching, a
 * 12-slot digit array per mode, and one DST indicator per mode. Afterwards Update, AdjustHand,
 * AdjustWeek and the city and battery setters rotate hands or swap digit images in those tables.
 * ChangeDordarioMenuMode, FadeDordarioMenuMode and the other Change*Mode methods switch or
 * cross-fade which mode's views are shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// 腕時計の見え方を制御するクラス(ProductCode:QXSH5)[5587]
    /// </summary>
    class WatchViewQXSH5 : WatchView
    {
        /// <summary>
        /// Part description for this model. On top of the base part it adds an alternative-image
        /// table (AltImages), the index of the image now shown (AltIndex) and the LCD slot it fills
        /// (DigitPos). Geometry comes from the category in the constructor, though object
        /// initializers on the static definitions below can still override OffsetX or Width
        /// afterwards.
        /// </summary>
        class WPartsQXSH5 : wParts
        {
            /// <summary>
            /// Both the small function hand and the three home-time hands count as flashable. The
            /// list of flashing parts is built from this property after construction, in
            /// AddChildrenRelativeWatchBodyForFlashLayer.
            /// </summary>
            internal override bool IsFlashHands {
                get {
                    return (mPartsCategory == PartsCate.FunctionHand) ||
                        (mPartsCategory == PartsCate.HomeTimeHands);
                }
            }
            /// <summary>
            /// True for the P indicator and for any category whose enum value lies from FaceDate to
            /// FaceWeek inclusive, so this depends on the enum order. A part is only placed in the
            /// digit array when this is true and DigitPos is also 0 or more, so the date dot and
            /// the colon never get a slot.
            /// </summary>
            internal bool IsDigitalDigit {
                get {
                    return (mPartsCategory == PartsCate.TimeP) ||
                        ((PartsCate.FaceDate <= mPartsCategory) && (mPartsCategory <= PartsCate.FaceWeek));
                }
            }
            /// <summary>
            /// Marks the DST indicator. AppendModeChangeDigitList files such a part in mDSTImageMap
            /// instead of the digit array.
            /// </summary>
            internal bool IsDSTPart {
                get {
                    return (mPartsCategory == PartsCate.TimeDST);
                }
            }
            /// <summary>
            /// Images the part can switch between, indexed by the value to display. For example,
            /// slot 3 of a digit table shows the digit 3, and slot 1 of a DST table shows the lit
            /// indicator. It is null for parts that never change, and ChangeAlternativeImage must
            /// only be given indexes below its length.
            /// </summary>
            internal PartsId[] AltImages {
                get;
                set;
            }
            /// <summary>
            /// Index into AltImages currently shown, or -1 when the part shows its base ResId
            /// image. ChangeAlternativeImage compares against it so an unchanged digit is not
            /// reassigned on every tick. Setting it back to -1 forces the next call to redraw.
            /// </summary>
            internal int AltIndex {
                get;
                set;
            } = -1;
            /// <summary>
            /// Slot 0–11 in the per-mode digit array: 0 P mark, 1–2 hour, 3–4 minute, 5–6 second,
            /// 7–8 month, 9–10 day, 11 weekday. The default -1 means the part never receives a
            /// digit value.
            /// </summary>
            internal int DigitPos {
                get;
                set;
            } = -1;

            /// <summary>
            /// Sets size, offset and anchor flags by category. Each square part copies mSize into
            /// both Width and Height. Parts that set IsBottomOrigin, IsLeftOrigin or IsRightOrigin
            /// carry flags for the base layout to read. Categories not listed keep the base
            /// defaults.
            /// </summary>
            internal WPartsQXSH5(PartsCate aPartCategory) : base(aPartCategory)
            {
                switch (aPartCategory) {
                    case PartsCate.Face:
                        mSize = 180; OffsetX = 0; OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.FunctionWindow:
                        mSize = 80; OffsetX = 0; OffsetY = 40;
                        Width = mSize; Height = mSize;
                        break;
                    // The function hand sits 40 units below centre, on the same offset as the
                    // 80-unit function window that it turns inside.
                    case PartsCate.FunctionHand:
                        mSize = 48; OffsetX = 0; OffsetY = 40;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.HomeTimeHands:
                        mSize = 132; OffsetX = 0; OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.GuideButton:
                        OffsetX = 0; OffsetY = 0;
                        Width = 274; Height = 266;
                        break;
                    case PartsCate.FaceBaseLayer:
                        mSize = 160; OffsetX = 0; OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    // The LCD window is not square, so mSize stays 0 and an explicit 108 × 37 box
                    // is used, anchored at its bottom edge 19 units below centre.
                    case PartsCate.LCDWindow:
                        mSize = 0; OffsetX = 0; OffsetY = -19;
                        Width = 108; Height = 37;
                        IsBottomOrigin = true;
                        break;
                    // The P indicator is a 4-unit square. Its Y offset is derived from the size:
                    // -51 + 4 = -47, the same line as the DST mark below.
                    case PartsCate.TimeP:
                        mSize = 4; OffsetX = -42; OffsetY = -51 + mSize;
                        Width = mSize; Height = mSize;
                        IsLeftOrigin = true; IsBottomOrigin = true;
                        break;
                    // The DST mark is a 12 × 4 strip, anchored bottom-left at (-30, -47), to the
                    // right of the P mark.
                    case PartsCate.TimeDST:
                        mSize = 0; OffsetX = -30; OffsetY = -47;
                        Width = 12; Height = 4;
                        IsLeftOrigin = true; IsBottomOrigin = true;
                        break;
                    // The colon and every digit below share the 18-unit height and the -25.5
                    // baseline, and are anchored right and bottom. Individual digits then receive
                    // their own OffsetX from the static definitions.
                    case PartsCate.TimeColon:
                        mSize = 0; OffsetX = -15; OffsetY = -25.5;
                        Width = 3; Height = 18;
                        IsRightOrigin = true; IsBottomOrigin = true;
                        break;

                    // Date digits are 8 wide and time digits 11 wide. The weekday label is 29 wide
                    // at X 37, so it sits right of the date in the same row.
                    case PartsCate.FaceDate:
                        mSize = 0; OffsetX = 0; OffsetY = -25.5;
                        Width = 8; Height = 18;
                        IsRightOrigin = true; IsBottomOrigin = true;
                        break;
                    case PartsCate.FaceTime:
                        mSize = 0; OffsetX = 0; OffsetY = -25.5;
                        Width = 11; Height = 18;
                        IsRightOrigin = true; IsBottomOrigin = true;
                        break;
                    case PartsCate.FaceWeek:
                        mSize = 0; OffsetX = 37; OffsetY = -25.5;
                        Width = 29; Height = 18;
                        IsRightOrigin = true; IsBottomOrigin = true;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Mixes the category (shifted 24 bits), the resource id (shifted 8 bits), DigitPos and
            /// the OffsetX hash with XOR. Two digit parts that share a category and image then
            /// still differ by slot and position.
            /// </summary>
            public override int GetHashCode()
            {
                int lPartsCategory = (int)mPartsCategory << 24;
                int lResId = (int)ResId << 8;
                int lDigitPos = DigitPos;
                int lOffsetX = OffsetX.GetHashCode();
                return (lPartsCategory ^ lResId ^ lDigitPos ^ lOffsetX);
            }
        }

        /// <summary>
        /// Pairs a part description with the view created from it. The change lists, the digit
        /// arrays and the DST map all store these pairs, so that a view can be redrawn using its
        /// part's AltImages and AltIndex.
        /// </summary>
        private class PartAndView
        {
            internal WPartsQXSH5 Part {
                get; private set;
            }
            internal Xamarin.Forms.View View {
                get; private set;
            }

            /// <summary>
            /// Both arguments default to null, but every call in this class passes a part and a
            /// view. The ChangeAlternativeImage overloads dereference Part without a check.
            /// </summary>
            internal PartAndView(WPartsQXSH5 aPart = null, Xamarin.Forms.View aView = null)
            {
                Part = aPart;
                View = aView;
            }
        }

        #region 各モードでの、レイヤー別要素リスト

        /// <summary>
        /// Each layer map holds only a Default entry at construction. InitWatchParts adds the
        /// mode-specific variants, such as white or half-opacity parts, before any images are
        /// created. GetParts picks the part for a mode from these maps.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_MojibanLayer = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Face_Timepiece}
        };

        private readonly Dictionary<WatchMode, wParts> mFace_FuncBaseLayer = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Face_FuncBase}
        };

        private readonly Dictionary<WatchMode, wParts> mHand_Function1 = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Hand_FuncHand}
        };

        private readonly Dictionary<WatchMode, wParts> mFace_LCD_Base = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Face_LCD}
        };

        /// <summary>
        /// Default LCD contents are the DST mark, month tens and units, the dot, day tens and
        /// units, and the weekday, filling digit slots 7–11. For WorldTimeTop, InitWatchParts adds
        /// a red time list that fills slots 0–6.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_LCD_Digital = new Dictionary<WatchMode, List<wParts>>
        {
            {WatchMode.Default, new List<wParts>
                {mParts_Face_DST, mParts_Face_DateM1, mParts_Face_DateM0, mParts_Face_DateDot,
                    mParts_Face_DateD1, mParts_Face_DateD0, mParts_Face_Week}}
        };

        /// <summary>
        /// Starts empty. InitWatchParts adds a red guide overlay for the GuideTop_Preconnect and
        /// BtOnGuidance modes only.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mFace_EffectLayer = new Dictionary<WatchMode, List<wParts>>();

        /// <summary>
        /// Hour-marker ring layer. Its Default is the plain image, and the white, white2 and half
        /// variants are added per mode in InitWatchParts.
        /// </summary>
        private readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Face_Tokiji_Inactive}
        };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Hand_HomeTimeHour12}
        };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Hand_HomeTimeMinute}
        };

        private readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>
        {
            {WatchMode.Default, mParts_Hand_HomeTimeSecond}
        };

        /// <summary>
        /// Guide button overlays per mode. The map starts empty and is filled by InitWatchParts for
        /// the menu, guide category and guide detail modes.
        /// </summary>
        private readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        #endregion

        /// ----------------------------------------------------------------
        #region コンパチ対応
        internal override double BODY_WIDTH {
            // The body size of 272 × 490 matches the Width and Height given to mParts_Body_Bg.
            get { return 272; }
        }
        internal override double BODY_HEIGHT {
            get { return 490; }
        }

        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }

        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }

        /// <summary>
        /// The flash glass size of 180 equals the size of the Face category, so the flash layer
        /// covers the dial.
        /// </summary>
        protected override double FlashGlassSize()
        {
            return 180;
        }

        #endregion


        /// ----------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// [5584]
        /// </summary>
        /// <param name="aWatchMode">初期モードをCasioMenu以外で生成したい場合のみセットする</param>
        public WatchViewQXSH5(WatchMode aWatchMode)
        {
            // リソース
            mPartsResources = new Dictionary<PartsId, string>();
            // Resources must be registered before any part image is built, because image lookups
            // and ChangeAlternativeImage read mPartsResources.
            InitWatchModelResources();

            // The display sub-modes listed here are never valid as a starting mode. For them the
            // constructor returns without a body, maps or parts. Only top-level modes reach the
            // default branch and build the watch.
            switch (aWatchMode) {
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
                    // The three lookup maps must exist before InitWatchParts and the InitWatch_*
                    // methods run, because parts are registered into them as they are created.
                    mCurrentWatchMode = aWatchMode;
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    mModeChangeDigitArrayMap = new Dictionary<WatchMode, PartAndView[]>();
                    mDSTImageMap = new Dictionary<WatchMode, PartAndView>();

                    // 生成モードのパーツをリストからmPartsのメンバにセットする
                    InitWatchParts(mCurrentWatchMode);

                    // Every top-level mode builds the body background and the base layer first,
                    // then calls its own InitWatch_* variant. AdjustHand alone draws the body at
                    // half opacity (0.5) instead of the part's own opacity.
                    switch (mCurrentWatchMode) {
                        case WatchMode.DordarioMenu:
                                // 時計本体初期化
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                                // 時計本体初期化
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = 0.5 };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forAdjustHand();
                            break;
                        case WatchMode.GuideCategory:
                                // 時計本体初期化
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forGuideCategory();
                            break;
                        case WatchMode.BtOnGuidance:
                                // 時計本体初期化
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch_forBlutoothOn();
                            break;
                        default:
                                // 時計本体初期化
                            mWatchBody = new DordarioImage { Source = GetImageSource(mParts_Body_Bg), Opacity = mParts_Body_Bg.Opacity };
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            CreateParts_simple(mParts_Face_BaseLayer);
                            InitWatch(mCurrentWatchMode);
                            break;
                    }

                    // 点滅ができるパーツを探してリストに登録し、また、本体に親ドラを登録する
                    AddChildrenRelativeWatchBodyForFlashLayer();

                    // Runs after the mode-specific creation, so that every hand image already
                    // exists when flashable parts are collected.
                    break;
            }

            return;
        }

        /// <summary>
        /// Stores both times so that Prepare4Transition can redraw a mode later. It then turns the
        /// hands of the current display mode to home time and refreshes its LCD digits. In
        /// WorldTimeTop the digits show world time, and in every other mode they show the home
        /// date.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;
            AdJustHandsHomeTime(mCurrentWatchDisplayMode, aHomeTime);
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        /// <summary>
        /// Digital hand types go to LCD digit slots and everything else rotates an analog hand
        /// image. Values are truncated to int and wrapped into range first. For example, 75 minutes
        /// gives 75 % 60 = 15.
        /// </summary>
        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            switch (aHandType) {
                case HandType.DigitalHour12:
                    int lHourVal12 = (int)aValue;
                    // An hour of 0–11 or exactly 24 counts as AM (index 0, blank), and 12–23
                    // counts as PM (index 1, the P mark). For example, 13 gives PM, while 12 is PM
                    // and 24 is AM.
                    int lHourAmPmValue = ((lHourVal12 < 12) || (lHourVal12 == 24)) ? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.AmPm, lHourAmPmValue);
                    // Maps 1–24 onto 1–12 and leaves 0 as 0. For example, 13 gives ((13-1) % 12) +
                    // 1 = 1, and 24 gives (23 % 12) + 1 = 12.
                    lHourVal12 = (lHourVal12 == 0) ? lHourVal12 : ((lHourVal12 - 1) % 12) + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, lHourVal12);
                    break;
                case HandType.DigitalHour24:
                    int lHourVal = (int)aValue % 24;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Hour, lHourVal);
                    break;
                case HandType.DigitalMinute:
                    int lMinuteVal = (int)aValue % 60;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Minute, lMinuteVal);
                    break;
                case HandType.DigitalSecond:
                    int lSecondVal = (int)aValue % 60;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Second, lSecondVal);
                    break;
                // Other hand types look up the image map of the current display mode. A mode with
                // no hand map silently ignores the request.
                default:
                    Dictionary<HandType, DordarioImage> lMap = GetHandMap(mCurrentWatchDisplayMode);
                    if (lMap != null) {
                        ChangeImageAngle(lMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// A world city only drives the DST mark of WorldTimeTop. A null city is ignored.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (aCity == null) {
                return;
            }
            Log.Debug("", "WatchViewQXSH5.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);
            PartAndView lImage;
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out lImage)) {
                ChangeAlternativeImage(lImage, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// The home city's DST flag is applied to every mode's DST mark except WorldTimeTop's,
        /// which follows the world city instead.
        /// </summary>
        internal override void AdjustHomeCity(City aCity)
        {
            if (aCity == null) {
                return;
            }
            Log.Debug("", "WatchViewQXSH5.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);
            bool lDst = aCity.CityTimeInfo.Dst;

            foreach (KeyValuePair<WatchMode, PartAndView> lPair in mDSTImageMap) {
                if (lPair.Key != WatchMode.DordarioMenu_WorldTimeTop) {
                    ChangeAlternativeImage(lPair.Value, lDst);
                }
            }
        }

        /// <summary>
        /// Turns the function hand of every mode with a hand map to the angle for this battery
        /// level. WorldTimeTop is skipped because its function hand is fixed at 282 degrees in
        /// InitWatch_forDordarioMenu.
        /// </summary>
        internal override void AdjustBatteryLevel(WatchConstants.BatteryLevel aBatteryLevel)
        {
            foreach (WatchMode lWatchMode in mModeChangeHandSetMap.Keys) {
                if (lWatchMode != WatchMode.DordarioMenu_WorldTimeTop) {
                    Dictionary<HandType, DordarioImage> lMap = GetHandMap(lWatchMode);
                    if (lMap != null) {
                        ChangeImageAngle(lMap, HandType.Battery, mBatteryAngles.GetValueOrDefault(aBatteryLevel));
                    }
                }
            }
        }

        /// <summary>
        /// Battery level to function-hand angle, falling from 262 to 222 degrees in 10-degree
        /// steps. Neighbouring levels share an angle: for example, Level4 and Level5 both give 242.
        /// </summary>
        static readonly Dictionary<WatchConstants.BatteryLevel, double> mBatteryAngles =
            new Dictionary<WatchConstants.BatteryLevel, double>
        {
            {WatchConstants.BatteryLevel.Level1, 262.0 },
            {WatchConstants.BatteryLevel.Level2, 262.0 },
            {WatchConstants.BatteryLevel.Level3, 252.0 },
            {WatchConstants.BatteryLevel.Level4, 242.0 },
            {WatchConstants.BatteryLevel.Level5, 242.0 },
            {WatchConstants.BatteryLevel.Level6, 232.0 },
            {WatchConstants.BatteryLevel.Level7, 222.0 },
            {WatchConstants.BatteryLevel.Level8, 222.0 }
        };

        /// <summary>
        /// Rounds to the nearest whole day and wraps by 7. For example, 2.6 gives (int)3.1 % 7 = 3,
        /// which selects WeekDays[3] in slot 11.
        /// </summary>
        internal override void AdjustWeek(double aValue)
        {
            ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.Week, (int)(aValue + 0.5) % 7);
        }

        /// <summary>
        /// Called before a cross-fade to another mode. Resetting AltIndex to -1 forces every digit
        /// of the target mode to redraw, and the times stored by the last Update then give it
        /// current values before it becomes visible.
        /// </summary>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        #region DordarioMenu

        /// <summary>
        /// Only acts when the view was built for DordarioMenu, because only then do the menu
        /// sub-modes have images.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.DordarioMenu) {
                return;     // aWatchMode:CasioMenu_MissionStampとかはこないはず
            }
            Log.Debug("", "WatchViewQXSH5.ChangeCasioMenuMode({0})", aWatchMode);

            // Shows only the target mode's views at full opacity, then drops the cached fade state
            // so that the next FadeDordarioMenuMode call rebuilds its from and to sets.
            mCurrentWatchDisplayMode = aWatchMode;
            ChangePartsVisibleProperty(aWatchMode);

            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            // Resets the digit cache of the newly shown mode so that its next Update redraws all
            // its digits.
            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Copies the hand angles into the target mode's own hand images before fading, so that
        /// hands do not jump when the images swap.
        /// </summary>
        internal override void FadeDordarioMenuMode(WatchMode aWatchMode, double aProgress)
        {
            CopyHandsRotationWOFunction(mCurrentWatchDisplayMode, aWatchMode);
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        /// Cross-fades between the view sets of two modes. The sets are rebuilt only when the pair
        /// of modes changes. Views present in both modes keep their opacity. Views only in the
        /// outgoing mode fade to max × (1 − progress) and views only in the incoming mode fade to
        /// max × progress. For example, at progress 0.25 with a maximum of 1.0 they reach 0.75 and
        /// 0.25.
        /// </summary>
        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            if ((mWatchModeFrom != aDisplayModeFrom) || (mWatchModeTo != aDisplayModeTo)) {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, Xamarin.Forms.View>();
                // A from-mode of Default has no views, so the from set stays empty and every
                // incoming view fades in from 0.
                if ((aDisplayModeFrom != WatchMode.Default) && mModeChangeListMap.TryGetValue(aDisplayModeFrom, out List<PartAndView> lListFrom)) {
                    for (int i = 0; i < lListFrom.Count; i++) {
                        PartAndView lPair = lListFrom[i];
                        mImageFrom.Add(lPair.View.GetHashCode(), lPair.View);
                    }
                }
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, Xamarin.Forms.View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out List<PartAndView> lListTo)) {
                    for (int i = 0; i < lListTo.Count; i++) {
                        PartAndView lPair = lListTo[i];
                        int lViewHash = lPair.View.GetHashCode();
                        mImageTo.Add(lViewHash, lPair.View);
                        // Incoming views not shared with the outgoing mode are made visible once,
                        // when the sets are built. Their opacity is then set by the progress
                        // below.
                        if (!mImageFrom.ContainsKey(lViewHash)) {
                            lPair.View.IsVisible = true;
                        }
                    }
                }
            }
            if ((mImageFrom != null) && (mImageTo != null)) {
                double lMaxOpacityFrom = mMaxOpacities.GetValueOrDefault(aDisplayModeFrom);
                foreach (KeyValuePair<int, Xamarin.Forms.View> lPair in mImageFrom) {
                    if (!mImageTo.ContainsKey(lPair.Key)) {
                        // The from set holds only the outgoing mode's views, so the outgoing views
                        // are the ones missing from the to set.
                        lPair.Value.Opacity = lMaxOpacityFrom * (1 - aProgress);
                    }
                }
                double lMaxOpacityTo = mMaxOpacities.GetValueOrDefault(aDisplayModeTo);
                foreach (KeyValuePair<int, Xamarin.Forms.View> lPair in mImageTo) {
                    if (!mImageFrom.ContainsKey(lPair.Key)) {
                        lPair.Value.Opacity = lMaxOpacityTo * aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Maximum opacity that each menu sub-mode's views reach at the end of a fade. Every mode
        /// listed here is at 1.0.
        /// </summary>
        private static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double> {
            {WatchMode.DordarioMenu_GuideTop_Preconnect, 1.0},
            {WatchMode.DordarioMenu_GuideTop_Postconnect, 1.0},
            {WatchMode.DordarioMenu_MissionStamp, 1.0},
            {WatchMode.DordarioMenu_WorldTimeTop, 1.0},
            {WatchMode.DordarioMenu_CountdownAlarm, 1.0},
            {WatchMode.DordarioMenu_Utility, 1.0}
        };

        #endregion

        #region AdjustHand

        /// <summary>
        /// Only acts when the view was built for AdjustHand. It resets the mode's hands to the
        /// HomeTime angle set and puts the function hand at 262 degrees, except in the Hand4
        /// execute mode, where its angle is left alone.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.AdjustHand) {
                return;     // aWatchMode:CasioMenu_MissionStampとかはこないはず
            }
            Log.Debug("", "WatchViewQXSH5.ChangeAdjustHandMode({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;
            Dictionary<HandType, DordarioImage> lMap = GetHandMap(mCurrentWatchDisplayMode);
            WatchView.HandAngles lAngles = new WatchView.HandAngles(WatchView.HandAngles.HWType.HomeTime);
            AdjustHandAnglesHomeTime(lMap, lAngles);
            switch (mCurrentWatchDisplayMode) {
                case WatchMode.AdjustHand_Execute_Hand4:
                    break;
                default:
                    ChangeImageAngle(lMap, HandType.Battery, 262.0);
                    break;
            }

            // Switches visibility while keeping opacity, because the AdjustHand parts carry their
            // own 0.5 opacity, which a reset to 1.0 would overwrite.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);

            InitDigitArrayIndex(aWatchMode);
        }
        #endregion

        #region GuideCategory

        /// <summary>
        /// Only acts for a view built for GuideCategory. It shows the button overlays of the chosen
        /// category and hides the others.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory) {
                return;
            }
            Log.Debug("", "WatchViewQXSH5.ChangeGuideCategory({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
            return;
        }
        #endregion
        /// ----------------------------------------------------------------
        /// <summary>
        /// モードによって変化する要素のリストから各モード用の要素を生成し、リストにそれらのパーツ登録を行う
        /// </summary>
        /// <param name="aWatchMode">モード</param>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // Used for top-level modes without a dedicated initializer. Only the button overlays
            // for the mode are created, and no visibility list is kept for them.
            mCurrentWatchDisplayMode = aWatchMode;
            CreatePartsFromList(aWatchMode, mBody_Buttons);

            return;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// CasioMenuモードで腕時計を初期化する
        /// [5600]
        /// Module時刻、ホーム都市時刻、ワールド都市時刻の管理変数を初期化
        /// </summary>

        protected override void InitWatch_forDordarioMenu()
        {
            // Dial and function-window base are created through CreateParts, outside the change
            // lists, so they stay visible in every menu sub-mode. Every later layer is created
            // once per sub-mode and registered for visibility switching and fading.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.DordarioMenu, mFace_MojibanLayer);
            CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);

            // Watch Modeによって分けるもの
            DordarioImage lDordarioMenuBaseHand1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_Function1);
            DordarioImage lGuideTopPostconnected = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_Function1);
            DordarioImage lMissionStampBaseHand1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_Function1);
            DordarioImage lWorldTimeHand1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_Function1);
            DordarioImage lMyPlaceHand1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mHand_Function1);
            DordarioImage lOtherHand1 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_Function1);

            // Each menu sub-mode gets its own LCD base image. WorldTimeTop receives the red
            // variant that InitWatchParts registered.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mFace_LCD_Base);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Base);

            // Creating the LCD lists per mode also fills that mode's digit array and DST entry
            // through AppendModeChangeDigitList.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);

            // The red guide overlay belongs to GuideTop_Preconnect only. The Tokiji ring follows
            // for every sub-mode.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);

            DordarioImage lDordarioMenuBaseHand23 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage lGuideTopPostconnectHand23 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage lMissionStampBaseHand23 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            DordarioImage lWorldTimeHand23 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage lMyPlaceHand234 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mHand_HomeTimeHour12);
            DordarioImage lOtherHand234 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);

            DordarioImage lDordarioMenuBaseHand34 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage lGuideTopPostconnectHand34 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage lMissionStampBaseHand34 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            DordarioImage lWorldTimeHand34 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage lMyPlaceHand243 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mHand_HomeTimeMinute);
            DordarioImage lOtherHand24 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);

            DordarioImage lDordarioMenuBaseHand45 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage lGuideTopPostconnectHand45 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage lMissionStampBaseHand45 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            DordarioImage lWorldTimeHand5 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage lMyPlaceHand56 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_CountdownAlarm, mHand_HomeTimeSecond);
            DordarioImage lOtherHand45 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);

            // Only MissionStamp gets a button overlay in the menu, the single front-right guide
            // button added by InitWatchParts.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);

            // Each sub-mode's hand map files the function hand under Battery, so battery updates
            // and Battery adjustments rotate the function hand.
            Dictionary<HandType, DordarioImage> lGuideTopPreconnectHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lDordarioMenuBaseHand1}, {HandType.Hour12, lDordarioMenuBaseHand23},
                {HandType.Minute, lDordarioMenuBaseHand34}, {HandType.Second, lDordarioMenuBaseHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, lGuideTopPreconnectHandsMap);

            Dictionary<HandType, DordarioImage> lGuideTopPostconnectHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lGuideTopPostconnected}, {HandType.Hour12, lGuideTopPostconnectHand23},
                {HandType.Minute, lGuideTopPostconnectHand34}, {HandType.Second, lGuideTopPostconnectHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, lGuideTopPostconnectHandsMap);

            Dictionary<HandType, DordarioImage> lMissionStampHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lMissionStampBaseHand1}, {HandType.Hour12, lMissionStampBaseHand23},
                {HandType.Minute, lMissionStampBaseHand34}, {HandType.Second, lMissionStampBaseHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, lMissionStampHandsMap);

            Dictionary<HandType, DordarioImage> lWorldTimeHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lWorldTimeHand1}, {HandType.Hour12, lWorldTimeHand23},
                {HandType.Minute, lWorldTimeHand34}, {HandType.Second, lWorldTimeHand5}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, lWorldTimeHandsMap);
            // Unlike the other modes, WorldTimeTop's function hand is set to a fixed 282 degrees.
            // AdjustBatteryLevel later skips this mode so the angle is kept.
            lWorldTimeHand1.Rotation = 282;     // ワールド都市の時刻を指す針の角度が違うので修正する

            Dictionary<HandType, DordarioImage> lMyPlaceHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lMyPlaceHand1}, {HandType.Hour12, lMyPlaceHand234},
                {HandType.Minute, lMyPlaceHand243}, {HandType.Second, lMyPlaceHand56}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_CountdownAlarm, lMyPlaceHandsMap);

            Dictionary<HandType, DordarioImage> lOtherHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lOtherHand1}, {HandType.Hour12, lOtherHand234},
                {HandType.Minute, lOtherHand24}, {HandType.Second, lOtherHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, lOtherHandsMap);

            // Starts every DST mark on its unlit image (index 0). The bool overload then clears
            // AltIndex so the next city update always reapplies.
            ChangeAlternativeImage(mDSTImageMap, false);
            return;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// AdjustHandモードで腕時計を初期化する
        /// </summary>

        protected override void InitWatch_forAdjustHand()
        {
            // Dial and LCD base are shared by all AdjustHand sub-modes, and only the Select and
            // Execute Hand1_2, Hand3 and Hand4 modes get their own images. Each sub-mode's mix of
            // white and half-opacity parts comes from InitWatchParts.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreateParts(WatchMode.AdjustHand, mFace_MojibanLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);

            DordarioImage lSelectHand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function1);
            DordarioImage lHand1_2Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_Function1);
            DordarioImage lHand3Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_Function1);
            DordarioImage lHand4Hand1 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function1);

            // The LCD is created without a digit list, so AdjustHand modes show only the LCD base
            // and no date digits.
            CreateParts(WatchMode.AdjustHand, mFace_LCD_Base);
            CreatePartsFromList(WatchMode.AdjustHand, mFace_EffectLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);

            DordarioImage lSelectHandsHand23 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage lHand1_2Handus3 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeHour12);
            DordarioImage lHand3HandsHand23 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeHour12);
            DordarioImage lHand4HandsHand23 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);

            DordarioImage lSelectHandsHand34 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage lHand1_2Hand24 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeMinute);
            DordarioImage lHand3HandsHand34 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeMinute);
            DordarioImage lHand4HandsHand34 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);

            DordarioImage lSelectHandsHand45 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage lHand1_2HandsHand45 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2, mHand_HomeTimeSecond);
            DordarioImage lHand3HandsHand45 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand3, mHand_HomeTimeSecond);
            DordarioImage lHand4HandsHand45 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);

            // Hand maps are built per sub-mode the same way as in the menu, so
            // ChangeAdjustHandMode and AdjustHand can address hands by type.
            Dictionary<HandType, DordarioImage> lSelectHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lSelectHand1}, {HandType.Hour12, lSelectHandsHand23},
                {HandType.Minute, lSelectHandsHand34}, {HandType.Second, lSelectHandsHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, lSelectHandsMap);

            Dictionary<HandType, DordarioImage> lHand1_2HandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lHand1_2Hand1}, {HandType.Hour12, lHand1_2Handus3},
                {HandType.Minute, lHand1_2Hand24}, {HandType.Second, lHand1_2HandsHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2, lHand1_2HandsMap);

            Dictionary<HandType, DordarioImage> lHand3HandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lHand3Hand1}, {HandType.Hour12, lHand3HandsHand23},
                {HandType.Minute, lHand3HandsHand34}, {HandType.Second, lHand3HandsHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand3, lHand3HandsMap);

            Dictionary<HandType, DordarioImage> lHand4HandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lHand4Hand1}, {HandType.Hour12, lHand4HandsHand23},
                {HandType.Minute, lHand4HandsHand34}, {HandType.Second, lHand4HandsHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, lHand4HandsMap);

            return;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// GuideCategoryモードで腕時計を初期化する
        /// </summary>

        protected override void InitWatch_forGuideCategory()
        {
            // Guide categories consist of button overlays only. Each category's views are
            // registered for visibility switching, and no hands or LCD are created.
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchMode.GuideCate_Alarm, mBody_Buttons);
            return;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// 設定したモードで腕時計を作成する(BluetoothOn用)
        /// [5587]
        /// </summary>
        void InitWatch_forBlutoothOn()
        {
            // A single fixed mode, so every layer is created with CreateParts or
            // CreatePartsFromList and nothing is registered for visibility switching. Its digit
            // array and hand map are filed under BtOnGuidance.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;

            CreateParts(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);
            DordarioImage lHand1 = CreateParts(WatchMode.BtOnGuidance, mHand_Function1);
            CreateParts(WatchMode.BtOnGuidance, mFace_LCD_Base);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_EffectLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);
            DordarioImage lHand23 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage lHand34 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            DordarioImage lHand45 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);

            Dictionary<HandType, DordarioImage> lGuideHandsMap = new Dictionary<HandType, DordarioImage> {
                {HandType.Battery, lHand1}, {HandType.Hour12, lHand23},
                {HandType.Minute, lHand34}, {HandType.Second, lHand45}
            };
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, lGuideHandsMap);

            // Clears the digit cache so that the first Update draws every LCD digit.
            InitDigitArrayIndex(WatchMode.BtOnGuidance);

            return;
        }

        #region 操作用メソッド

        /// ----------------------------------------------------------------
        /// <summary>
        /// 各針の描画値を、ホーム都市の日時で再設定する
        /// [5572]
        /// </summary>
        /// <param name="aDateTime">ホーム都市の日時</param>
        private void AdJustHandsHomeTime(WatchMode aWatchMode, DateTime aDateTime)
        {
            // Builds the angle set from the date-time and applies hour, minute and second. The
            // function hand is not touched here.
            Dictionary<HandType, DordarioImage> lMap = GetHandMap(aWatchMode);
            if (lMap != null) {
                WatchView.HandAngles lAngles = new WatchView.HandAngles(aDateTime);
                ChangeImageAngle(lMap, HandType.Hour12, lAngles.Hour12Angle);
                ChangeImageAngle(lMap, HandType.Minute, lAngles.MinuteAngle);
                ChangeImageAngle(lMap, HandType.Second, lAngles.SecondAngle);
            }
        }

        #region プロパティー変更関連
        /// ----------------------------------------------------------------
        /// <summary>
        /// 各モードにより表示/非表示、拡大/縮小、透明度、回転角度を変える
        /// [5436]
        /// </summary>
        /// <param name="aWatchMode">モード</param>

        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode)
        {
            // Iterates over a copy of the keys. Every registered view is hidden except the target
            // mode's views, which become visible at full opacity. Views created outside the change
            // lists are not affected.
            List<WatchMode> lKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int lIndex = 0; lIndex < lKeys.Count; lIndex++) {
                WatchMode lMode = lKeys[lIndex];
                if (mModeChangeListMap.TryGetValue(lMode, out List<PartAndView> lList)) {
                    foreach (PartAndView lPair in lList) {
                        lPair.View.IsVisible = lMode == aWatchMode;
                        if (lMode == aWatchMode) {
                            lPair.View.Opacity = 1.0;
                        }
                    }
                }
            }
            return;
        }
        /// ----------------------------------------------------------------
        /// <summary>
        /// 各モードにより表示/非表示、透明度は前の状態を保持する
        /// </summary>
        /// <param name="aWatchMode">モード</param>

        protected override void ChangePartsVisiblePropertyWOOpacity(WatchMode aWatchMode)
        {
            // Same visibility switch as above, but each view keeps its current opacity, so
            // half-opacity parts stay dimmed.
            List<WatchMode> lKeys = new List<WatchMode>(mModeChangeListMap.Keys);
            for (int lIndex = 0; lIndex < lKeys.Count; lIndex++) {
                WatchMode lMode = lKeys[lIndex];
                if (mModeChangeListMap.TryGetValue(lMode, out List<PartAndView> lList)) {
                    foreach (PartAndView lPair in lList) {
                        lPair.View.IsVisible = lMode == aWatchMode;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Copies hour, minute and second angles from one mode's hand images to another's. It does
        /// nothing when the modes are equal, when either mode has no hand map, or when both entries
        /// are the same image. Battery is not in mHandTypes4Copy, so each mode's function hand
        /// keeps its own angle.
        /// </summary>
        private void CopyHandsRotationWOFunction(WatchMode aModeFrom, WatchMode aModeTo)
        {
            if (aModeFrom == aModeTo) {
                return;
            }
            Dictionary<HandType, DordarioImage> lFromHands = GetHandMap(aModeFrom);
            Dictionary<HandType, DordarioImage> lToHands = GetHandMap(aModeTo);
            if ((lFromHands == null) || (lToHands == null)) {
                return;
            }
            foreach (HandType lHandType in mHandTypes4Copy) {
                DordarioImage lFromImage = lFromHands.GetValueOrDefault(lHandType);
                DordarioImage lToImage = lToHands.GetValueOrDefault(lHandType);
                if ((lFromImage != null) && (lToImage != null) && !lFromImage.Equals(lToImage)) {
                    lToImage.Rotation = lFromImage.Rotation;
                }
            }
        }

        /// <summary>
        /// Sets AltIndex to -1 on every filled slot of the mode's digit array, so the next
        /// ChangeAlternativeImage call redraws each digit. Empty slots are skipped.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode)
        {
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lParts)) {
                foreach (PartAndView lPair in lParts) {
                    if (lPair != null) {
                        lPair.Part.AltIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Computes all 12 slot indexes from formatted text. WorldTimeTop fills slots 0–6 from
        /// world time and every other mode fills slots 7–11 from the home date. The slots not
        /// computed stay 0, and for each mode only the slots its parts occupy are non-null, so a 0
        /// in an empty slot has no effect.
        /// </summary>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            int[] lIndex = new int[12];
            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop) {
                string lWorldTime = null;
                // "t HH mm ss" places the AM/PM letter at index 0 and the digit pairs at indexes
                // 2–3, 5–6 and 8–9. In 24-hour mode the P slot gets index 0, the blank image.
                if (Is24HourClock) {
                    lWorldTime = aWorldTim.ToString("t HH mm ss", CultureInfo.InvariantCulture);
                    lIndex[0] = 0;
                } else {
                    lWorldTime = aWorldTim.ToString("t hh mm ss", CultureInfo.InvariantCulture);
                    // With the invariant culture the letter is 'A' or 'P', so the index is 0 or 1.
                    // For example, 13:05:09 formats as "P 01 05 09", giving P = 1 and digits 0, 1,
                    // 0, 5, 0, 9. The hour tens slot uses a zero-suppressed table, so its 0 shows
                    // blank.
                    lIndex[0] = "AP".IndexOf(lWorldTime[0]);
                }
                lIndex[1] = "0123456789".IndexOf(lWorldTime[2]);
                lIndex[2] = "0123456789".IndexOf(lWorldTime[3]);
                lIndex[3] = "0123456789".IndexOf(lWorldTime[5]);
                lIndex[4] = "0123456789".IndexOf(lWorldTime[6]);
                lIndex[5] = "0123456789".IndexOf(lWorldTime[8]);
                lIndex[6] = "0123456789".IndexOf(lWorldTime[9]);
            } else {
                // "MM dd ddd" yields, for example, "03 07 Tue". The month digits are at indexes
                // 0–1, the day digits at 3–4, and the abbreviated day name starts at index 6.
                string lHomeDate = aHomeTime.ToString("MM dd ddd", CultureInfo.InvariantCulture);
                lIndex[7] = "0123456789".IndexOf(lHomeDate[0]);
                lIndex[8] = "0123456789".IndexOf(lHomeDate[1]);
                lIndex[9] = "0123456789".IndexOf(lHomeDate[3]);
                lIndex[10] = "0123456789".IndexOf(lHomeDate[4]);

                // The invariant abbreviated names run Sun to Sat, the same order as WeekDays. For
                // example, "Tue" gives index 2, which shows the Tuesday image.
                string[] lNames = DateTimeFormatInfo.InvariantInfo.AbbreviatedDayNames;
                lIndex[11] = Array.IndexOf(lNames, lHomeDate.Substring(6));
            }

            // A mode without a digit array, such as one with no LCD digits, is left unchanged.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lParts)) {
                ChangeAlternativeImage(lParts, lIndex);
            }
        }

        /// <summary>
        /// The LCD fields that ChangeDigitalPartImage can set. Each field maps to a fixed pair of
        /// digit slots, or to a single slot for AmPm and Week.
        /// </summary>
        private enum DigitalPart {
            AmPm,
            Hour,
            Minute,
            Second,
            Month,
            Day,
            Week
        }

        /// <summary>
        /// Writes one field into the current digit array. The value is zero-padded to two
        /// characters and each character becomes an index. For example, 7 gives "07", which becomes
        /// indexes 0 and 7, in the slots listed in the switch.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue)
        {
             // Only the first two characters are read, so a value must be 0–99 to give both
             // digits.
             string lStr = aValue.ToString("00");
             int[] lIndex = new int[2];
             lIndex[0] = "0123456789".IndexOf(lStr[0]);
             lIndex[1] = "0123456789".IndexOf(lStr[1]);

            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lParts)) {
                PartAndView[] lPairs = new PartAndView[2];
                switch (aPart) {
                    // AmPm and Week are single-image fields. The raw value indexes AltImages
                    // directly, and the second slot is null so that only one part changes.
                    case DigitalPart.AmPm:
                        lIndex[0] = aValue;
                        lIndex[1] = 0;
                        lPairs[0] = lParts[0];
                        lPairs[1] = null;
                        break;
                    case DigitalPart.Hour:
                        lPairs[0] = lParts[1]; lPairs[1] = lParts[2];
                        break;
                    case DigitalPart.Minute:
                        lPairs[0] = lParts[3]; lPairs[1] = lParts[4];
                        break;
                    case DigitalPart.Second:
                        lPairs[0] = lParts[5]; lPairs[1] = lParts[6];
                        break;
                    case DigitalPart.Month:
                        lPairs[0] = lParts[7]; lPairs[1] = lParts[8];
                        break;
                    case DigitalPart.Day:
                        lPairs[0] = lParts[9]; lPairs[1] = lParts[10];
                        break;
                    case DigitalPart.Week:
                        lIndex[0] = aValue;
                        lIndex[1] = 0;
                        lPairs[0] = lParts[11];
                        lPairs[1] = null;
                        break;
                }
                ChangeAlternativeImage(lPairs, lIndex);
            }
        }

        /// <summary>
        /// Applies one on/off state to every DST mark in the map, for example at startup to clear
        /// them all.
        /// </summary>
        private void ChangeAlternativeImage(Dictionary<WatchMode, PartAndView> aPartMap, bool aValue)
        {
            foreach (KeyValuePair<WatchMode, PartAndView> lPair in aPartMap) {
                ChangeAlternativeImage(lPair.Value, aValue);
            }
        }

        /// <summary>
        /// Pairs slots with indexes up to the shorter of the two arrays. Null slots are skipped in
        /// the single-part overload.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView[] aParts, int[] aIndexes)
        {
            for (int i = 0; ((i < aParts.Length) && (i < aIndexes.Length)); i++) {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        /// <summary>
        /// Converts the flag into AltImages index 1 (on) or 0 (off). Afterwards AltIndex is
        /// cleared, so the next call for this part always redraws, even with the same value.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue)
        {
            if (aPart != null) {
                int lIndex = aValue ? 1 : 0;
                ChangeAlternativeImage(aPart, lIndex);
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Shows the image for the index, or the base ResId image when the index is negative, which
        /// happens when IndexOf finds no match. AltIndex is updated only after the source is
        /// actually set.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex)
        {
            if (aPart != null) {
                WPartsQXSH5 lWParts = aPart.Part;
                // Skips the assignment when the part already shows this index, which avoids
                // reassigning the same source on every Update tick.
                if (lWParts.AltIndex != aIndex) {
                    PartsId lImageId = PartsId.L0_w_blank;
                    if (aIndex < 0) {
                        lImageId = lWParts.ResId;
                    } else {
                        lImageId = lWParts.AltImages[aIndex];
                    }
                    // If the image id has no resource entry, or the view is not a DordarioImage,
                    // nothing changes and AltIndex keeps its old value, so the next call tries
                    // again.
                    if (mPartsResources.TryGetValue(lImageId, out string lSource)) {
                        if (aPart.View is DordarioImage lDordarioImage) {
                            lDordarioImage.Source = lSource;
                            lWParts.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region 腕時計本体要素作成
        /// ----------------------------------------------------------------
        /// <summary>
        /// 腕時計本体で各モード用のパーツ作成を行う
        /// [5436]
        /// </summary>
        /// <param name="aWatchMode">モード</param>
        /// <param name="aPartMap">対象のパーツマップ</param>

        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // GetParts picks the part for the mode. A part that is not a WPartsQXSH5 yields null
            // and no image is made. The created image is added to the body and, if it is a digit
            // or DST part, to the lookup maps, but not to the visibility list.
            WPartsQXSH5 lParts = GetParts(aWatchMode, aPartMap) as WPartsQXSH5;
            if (lParts != null) {
                DordarioImage lImage = CreatePartsImage(lParts);
                AddChildrenRelativeWatchBody(lParts, lImage);
                AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                return lImage;
            }
            return null;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// パーツマップからパーツを作成する
        /// </summary>
        /// <param name="aWatchMode">モード</param>
        /// <param name="aPartMap">対象のパーツマップ</param>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // Creates an image for every part of the mode's list, skipping entries that are not
            // WPartsQXSH5. None of them join the visibility list.
            List<wParts> lPartsList = GetPartsList(aWatchMode, aPartMap);
            if (lPartsList != null) {
                for (int lIndex = 0; lIndex < lPartsList.Count; lIndex++) {
                    WPartsQXSH5 lParts = lPartsList[lIndex] as WPartsQXSH5;
                    if (lParts != null) {
                        DordarioImage lImage = CreatePartsImage(lParts);
                        AddChildrenRelativeWatchBody(lParts, lImage);
                        AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                    }
                }
            }
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// 各モード用のパーツを作成し、パーツ情報をリストで保持しておく
        /// </summary>
        /// <param name="aWatchMode">画面(モード)</param>
        /// <param name="aPartMap">対象のパーツマップ</param>

        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap)
        {
            // Same as CreateParts, but the image also joins the mode's visibility list, so the
            // Change*Mode and fade methods can show, hide and fade it.
            WPartsQXSH5 lParts = GetParts(aWatchMode, aPartMap) as WPartsQXSH5;
            if (lParts != null) {
                DordarioImage lImage = CreatePartsImage(lParts);
                AddChildrenRelativeWatchBody(lParts, lImage);
                AppendModeChangeImageList(aWatchMode, lParts, lImage);
                AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                return lImage;
            }
            return null;
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// リストに保持されているパーツ配列を作る
        /// </summary>
        /// <param name="aWatchMode">モード</param>
        /// <param name="aPartMap">対象のパーツマップ</param>

        protected override void CreatePartsFromListAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap)
        {
            // List form of CreatePartsAndSetModChgLst: every created image joins both the mode's
            // visibility list and, where it applies, its digit or DST table.
            List<wParts> lPartsList = GetPartsList(aWatchMode, aPartMap);
            if (lPartsList != null) {
                for (int lIndex = 0; lIndex < lPartsList.Count; lIndex++) {
                    WPartsQXSH5 lParts = lPartsList[lIndex] as WPartsQXSH5;
                    if (lParts != null) {
                        DordarioImage lImage = CreatePartsImage(lParts);
                        AddChildrenRelativeWatchBody(lParts, lImage);
                        AppendModeChangeImageList(aWatchMode, lParts, lImage);
                        AppendModeChangeDigitList(aWatchMode, lParts, lImage);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the mode's list on first use and appends the pair. The order of the list follows
        /// the creation order.
        /// </summary>
        private void AppendModeChangeImageList(WatchMode aWatchMode, WPartsQXSH5 aPart, View aView)
        {
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out List<PartAndView> lList)) {
                lList = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, lList);
            }
            PartAndView lPair = new PartAndView(aPart, aView);
            lList.Add(lPair);
        }

        /// <summary>
        /// Files a DST part as the mode's single DST entry. Dictionary.Add throws if a second DST
        /// part is added for the same mode.
        /// </summary>
        private void AppendModeChangeDigitList(WatchMode aWatchMode, WPartsQXSH5 aPart, DordarioImage aImage)
        {
            if (aPart.IsDSTPart) {
                PartAndView lImage = new PartAndView(aPart, aImage);
                mDSTImageMap.Add(aWatchMode, lImage);
                return;
            }
            // A digit part lands in the slot given by DigitPos of a 12-slot array created on first
            // use. A later part with the same DigitPos replaces the earlier one.
            if (aPart.IsDigitalDigit && (aPart.DigitPos >= 0)) {
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out PartAndView[] lParts)) {
                    lParts = new PartAndView[12];
                    mModeChangeDigitArrayMap.Add(aWatchMode, lParts);
                }
                PartAndView lImage = new PartAndView(aPart, aImage);
                lParts[aPart.DigitPos] = lImage;
            }
        }

        /// <summary>
        /// Display mode to every view registered for it, read by the visibility and fade methods.
        /// This map is created only by the menu, AdjustHand and GuideCategory initializers.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// Display mode to a 12-slot digit array indexed by DigitPos. A slot stays null when the
        /// mode has no part for it.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// Display mode to its DST indicator. The world-time entry is driven by the world city and
        /// every other entry by the home city.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;

        /// <summary>
        /// Views of the outgoing and incoming fade modes, keyed by view hash code, so that views
        /// present in both can be told apart from views that must fade. Both are null until the
        /// first fade and are reset by ChangeDordarioMenuMode.
        /// </summary>
        Dictionary<int, Xamarin.Forms.View> mImageFrom;
        Dictionary<int, Xamarin.Forms.View> mImageTo;

        #endregion

        #region 腕時計各種要素定義

        #region 共通リソース
        /*
         * リソース定数定義 開始
         */
        static WPartsQXSH5 mParts_Body_Bg = new WPartsQXSH5(PartsCate.Outer)
        { ResId = PartsId.L1_w_bg, Width = 272, Height = 490 };
        /// <summary>
        /// These part definitions are static and shared by every instance of this view. Only the
        /// per-instance layer maps decide which of them a mode uses.
        /// </summary>
        static WPartsQXSH5 mParts_Face_BaseLayer = new WPartsQXSH5(PartsCate.FaceBaseLayer)
        { ResId = PartsId.L2_w_base };

        static WPartsQXSH5 mParts_Face_Timepiece = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L6_w_mojiban };
        static WPartsQXSH5 mParts_Face_Timepiece_Half = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L6_w_mojiban, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Face_FuncBase = new WPartsQXSH5(PartsCate.FunctionWindow)
        { ResId = PartsId.L8_w_base_mode };
        static WPartsQXSH5 mParts_Face_FuncBase_Half = new WPartsQXSH5(PartsCate.FunctionWindow)
        { ResId = PartsId.L8_w_base_mode, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Hand_FuncHand = new WPartsQXSH5(PartsCate.FunctionHand)
        { ResId = PartsId.L9_w_hand_mode };
        static WPartsQXSH5 mParts_Hand_FuncHand_White = new WPartsQXSH5(PartsCate.FunctionHand)
        { ResId = PartsId.L9_w_hand_mode_white };
        static WPartsQXSH5 mParts_Hand_FuncHand_Half = new WPartsQXSH5(PartsCate.FunctionHand)
        { ResId = PartsId.L9_w_hand_mode, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Face_LCD = new WPartsQXSH5(PartsCate.LCDWindow)
        { ResId = PartsId.L30_w_lcd_base };
        static WPartsQXSH5 mParts_Face_LCD_Red = new WPartsQXSH5(PartsCate.LCDWindow)
        { ResId = PartsId.L30_w_lcd_base_red };
        static WPartsQXSH5 mParts_Face_LCD_Half = new WPartsQXSH5(PartsCate.LCDWindow)
        { ResId = PartsId.L30_w_lcd_base, Opacity = 0.5 };

        /// <summary>
        /// DST mark table: index 0 is the unlit state and index 1 the lit mark, selected by the
        /// bool overload of ChangeAlternativeImage.
        /// </summary>
        private static readonly PartsId[] DSTParts = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_lcd_dst };
        static WPartsQXSH5 mParts_Face_DST = new WPartsQXSH5(PartsCate.TimeDST)
        { ResId = PartsId.L0_w_blank, AltImages = DSTParts };
        private static readonly PartsId[] DSTParts_Red = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_lcd_dst_red };
        static WPartsQXSH5 mParts_Face_DST_Red = new WPartsQXSH5(PartsCate.TimeDST)
        { ResId = PartsId.L0_w_blank, AltImages = DSTParts_Red };

        /// <summary>
        /// Tens-digit table: index 0 maps to the blank image, so a leading zero is hidden. For
        /// example, month 3 ("03") shows blank followed by 3.
        /// </summary>
        private static readonly PartsId[] Digits_Date_0Suppress = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03,
            PartsId.L31_w_num_04, PartsId.L31_w_num_05, PartsId.L31_w_num_06,
            PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09 };
        /// <summary>
        /// Units-digit table with a real 0 image, so the units position always shows a digit.
        /// </summary>
        private static readonly PartsId[] Digits_Date = new PartsId[] {
            PartsId.L31_w_num_00, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03,
            PartsId.L31_w_num_04, PartsId.L31_w_num_05, PartsId.L31_w_num_06,
            PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09 };
        /// <summary>
        /// Month tens (slot 7) uses the zero-suppressed table. OffsetX overrides the category
        /// default of 0 to place each digit in the date row.
        /// </summary>
        static WPartsQXSH5 mParts_Face_DateM1 = new WPartsQXSH5(PartsCate.FaceDate)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Date_0Suppress, DigitPos = 7, OffsetX = -32 };
        static WPartsQXSH5 mParts_Face_DateM0 = new WPartsQXSH5(PartsCate.FaceDate)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Date, DigitPos = 8, OffsetX = -21.5 };
        /// <summary>
        /// The dot has no DigitPos, so it is never placed in the digit array and keeps its fixed
        /// image.
        /// </summary>
        static WPartsQXSH5 mParts_Face_DateDot = new WPartsQXSH5(PartsCate.FaceDate)
        { ResId = PartsId.L31_w_num_dot, OffsetX = -14 };
        static WPartsQXSH5 mParts_Face_DateD1 = new WPartsQXSH5(PartsCate.FaceDate)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Date_0Suppress, DigitPos = 9, OffsetX = -6.5 };
        static WPartsQXSH5 mParts_Face_DateD0 = new WPartsQXSH5(PartsCate.FaceDate)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Date, DigitPos = 10, OffsetX = 4 };
        /// <summary>
        /// Weekday images in Sunday-first order, the same order as the invariant
        /// AbbreviatedDayNames, so ChangeDigitArrayImage's index selects the matching day.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[] {
            PartsId.L31_w_sunday,
            PartsId.L31_w_monday,
            PartsId.L31_w_tuesday,
            PartsId.L31_w_wednesday,
            PartsId.L31_w_thursday,
            PartsId.L31_w_friday,
            PartsId.L31_w_saturday
        };
        /// <summary>
        /// The weekday occupies slot 11. Its AltImages has only 7 entries, so indexes must stay in
        /// 0–6.
        /// </summary>
        static WPartsQXSH5 mParts_Face_Week = new WPartsQXSH5(PartsCate.FaceWeek)
        { ResId = PartsId.L0_w_blank, AltImages = WeekDays, DigitPos = 11 };

        /// <summary>
        /// P-mark table: index 0 (AM, or 24-hour mode) is blank and index 1 (PM) shows the red P.
        /// </summary>
        private static readonly PartsId[] Time_AMPM_Red = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_p_red };
        static WPartsQXSH5 mParts_Face_TimeP_Red = new WPartsQXSH5(PartsCate.TimeP)
        { ResId = PartsId.L0_w_blank, AltImages = Time_AMPM_Red, DigitPos = 0 };

        /// <summary>
        /// Red hour tens table with blank at index 0, so for example 9 o'clock shows as a single
        /// digit.
        /// </summary>
        private static readonly PartsId[] Digits_Time_0Suppress_Red = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_wt_01_red, PartsId.L31_w_wt_02_red, PartsId.L31_w_wt_03_red,
            PartsId.L31_w_wt_04_red, PartsId.L31_w_wt_05_red, PartsId.L31_w_wt_06_red,
            PartsId.L31_w_wt_07_red, PartsId.L31_w_wt_08_red, PartsId.L31_w_wt_09_red };
        /// <summary>
        /// Red world-time digits fill slots 1–6 from left to right, with OffsetX from -33 to 39.
        /// The colon between hour and minute has no slot.
        /// </summary>
        static WPartsQXSH5 mParts_Face_TimeH1_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_0Suppress_Red, DigitPos = 1, OffsetX = -33 };
        private static readonly PartsId[] Digits_Time_Red = new PartsId[] {
            PartsId.L31_w_wt_00_red, PartsId.L31_w_wt_01_red, PartsId.L31_w_wt_02_red, PartsId.L31_w_wt_03_red,
            PartsId.L31_w_wt_04_red, PartsId.L31_w_wt_05_red, PartsId.L31_w_wt_06_red,
            PartsId.L31_w_wt_07_red, PartsId.L31_w_wt_08_red, PartsId.L31_w_wt_09_red };
        static WPartsQXSH5 mParts_Face_TimeH0_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 2, OffsetX = -20 };
        /// <summary>
        /// The colon has no DigitPos and is always drawn.
        /// </summary>
        static WPartsQXSH5 mParts_Face_TimeColon_Red = new WPartsQXSH5(PartsCate.TimeColon)
        { ResId = PartsId.L31_w_num_colon_red };
        static WPartsQXSH5 mParts_Face_TimeM1_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 3, OffsetX = -2 };
        static WPartsQXSH5 mParts_Face_TimeM0_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 4, OffsetX = 11 };
        static WPartsQXSH5 mParts_Face_TimeS1_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 5, OffsetX = 26 };
        static WPartsQXSH5 mParts_Face_TimeS0_Red = new WPartsQXSH5(PartsCate.FaceTime)
        { ResId = PartsId.L0_w_blank, AltImages = Digits_Time_Red, DigitPos = 6, OffsetX = 39 };

        static WPartsQXSH5 mParts_Face_GuideR_Red = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L15_w_guide_r_red };
        static WPartsQXSH5 mParts_Face_GuideC_Red = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L16_w_guide_ble_red };

        static WPartsQXSH5 mParts_Face_Tokiji_Inactive = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L17_w_tokiji };
        static WPartsQXSH5 mParts_Face_Tokiji_White = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L17_w_tokiji_white };
        static WPartsQXSH5 mParts_Face_Tokiji_White2 = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L17_w_tokiji_white2 };
        static WPartsQXSH5 mParts_Face_Tokiji_Half = new WPartsQXSH5(PartsCate.Face)
        { ResId = PartsId.L17_w_tokiji, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Hand_HomeTimeHour12 = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L18_w_hand_main_h };
        static WPartsQXSH5 mParts_Hand_HomeTimeHour12_White = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L18_w_hand_main_h_white };
        static WPartsQXSH5 mParts_Hand_HomeTimeHour12_Half = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Hand_HomeTimeMinute = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L19_w_hand_main_m };
        static WPartsQXSH5 mParts_Hand_HomeTimeMinute_White = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L19_w_hand_main_m_white };
        static WPartsQXSH5 mParts_Hand_HomeTimeMinute_Half = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Hand_HomeTimeSecond = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L24_w_hand_main_s };
        static WPartsQXSH5 mParts_Hand_HomeTimeSecond_White = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L24_w_hand_main_s_white };
        static WPartsQXSH5 mParts_Hand_HomeTimeSecond_Half = new WPartsQXSH5(PartsCate.HomeTimeHands)
        { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 };

        static WPartsQXSH5 mParts_Body_Button1 = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L28_w_guide_btns1 };
        static WPartsQXSH5 mParts_Body_Button2 = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L27_w_guide_btns2 };
        static WPartsQXSH5 mParts_Body_Button3 = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L26_w_guide_btns3 };
        static WPartsQXSH5 mParts_Body_Button4 = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L25_w_guide_btns4 };
        static WPartsQXSH5 mParts_Body_ButtonF = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L25_w_guide_btnsfront };
        static WPartsQXSH5 mParts_Body_ButtonR = new WPartsQXSH5(PartsCate.GuideButton)
        { ResId = PartsId.L25_w_guide_btnsr };

        /// <summary>
        /// Hand types reported to the base class. Battery is included because the function hand is
        /// filed under Battery in every hand map.
        /// </summary>
        static List<HandType> mHandTypes = new List<HandType>{
            HandType.Second, HandType.Minute, HandType.Hour12, HandType.Battery };
        static List<HandType> mFlashHandTypes = new List<HandType>{
            HandType.Second, HandType.Minute, HandType.Hour12 };
        /// <summary>
        /// Hands whose angles CopyHandsRotationWOFunction copies between modes. Battery, the
        /// function hand, is left out, so each mode keeps its own function-hand angle.
        /// </summary>
        static List<HandType> mHandTypes4Copy = new List<HandType>{
            HandType.Second, HandType.Minute, HandType.Hour12 };

        #endregion

        /// ----------------------------------------------------------------
        /// <summary>
        /// 生成モードで使うパーツを各レイヤーのパーツマップに追加する
        /// </summary>
        /// <param name="aWatchMode">モード</param>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Adds the mode-specific part variants to the instance layer maps before any image
            // exists. Dictionary.Add throws on a duplicate key, so this must run once per
            // instance, as the constructor does.
            List<wParts> lButtons;
            // Modes without a case add nothing, so their layers keep only the Default parts.
            switch (aWatchMode) {
                case WatchMode.DordarioMenu:
                    mHand_Function1.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Hand_FuncHand_White);

                    // Only WorldTimeTop gets the red LCD base, and a red time digit list that
                    // fills slots 0–6 instead of the date.
                    mFace_LCD_Base.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_LCD_Red);

                    List<wParts> lWorldTimeDigits = new List<wParts> {
                        mParts_Face_TimeP_Red, mParts_Face_DST_Red, mParts_Face_TimeH1_Red, mParts_Face_TimeH0_Red,
                        mParts_Face_TimeColon_Red, mParts_Face_TimeM1_Red, mParts_Face_TimeM0_Red,
                        mParts_Face_TimeS1_Red, mParts_Face_TimeS0_Red };
                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, lWorldTimeDigits);

                    // The red guide overlay is registered only for GuideTop_Preconnect, the only
                    // menu sub-mode that creates an effect layer.
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, new List<wParts> { mParts_Face_GuideC_Red });

                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Face_Tokiji_White2);

                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Hand_HomeTimeHour12_White);

                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Hand_HomeTimeMinute_White);

                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Hand_HomeTimeSecond_White);

                    // MissionStamp shows the single front-right button overlay, matching the one
                    // CreatePartsFromListAndSetModChgLst call in the menu initializer.
                    mBody_Buttons.Add(WatchMode.DordarioMenu_MissionStamp, new List<wParts> { mParts_Body_ButtonR });
                    break;
                // BtOnGuidance uses white hands, the red guide overlay and the white2 marker ring.
                // Its LCD base and digits stay on the Default entries.
                case WatchMode.BtOnGuidance:
                    mHand_Function1.Add(WatchMode.BtOnGuidance, mParts_Hand_FuncHand_White);
                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, new List<wParts> { mParts_Face_GuideC_Red });
                    mFace_TokijiLayer.Add(WatchMode.BtOnGuidance, mParts_Face_Tokiji_White2);
                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;
                // AdjustHand uses a half-opacity dial and LCD. Each execute sub-mode then mixes
                // white and half-opacity hands per hand.
                case WatchMode.AdjustHand:
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, mParts_Face_Timepiece_Half);

                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_FuncBase_Half);

                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_FuncHand_White);

                    mFace_LCD_Base.Add(WatchMode.AdjustHand, mParts_Face_LCD_Half);

                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand3, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_Tokiji_Half);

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
                // Each guide category lists its button overlays. StopWatch, Timer and Alarm share
                // one list instance with buttons 1, 3, 4 and R.
                case WatchMode.GuideCategory:
                    lButtons = new List<wParts> {
                        mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_ButtonF, mParts_Body_ButtonR };
                    mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, lButtons);
                    lButtons = new List<wParts> {
                        mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_Button4, mParts_Body_ButtonR };
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, lButtons);
                    lButtons = new List<wParts> {
                        mParts_Body_Button1, mParts_Body_Button3, mParts_Body_Button4, mParts_Body_ButtonR };
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, lButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, lButtons);
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, lButtons);
                    break;
                // The guide detail modes only add the R button. They go through the default
                // constructor branch, whose InitWatch creates mBody_Buttons for the mode.
                case WatchMode.GuideDetail_TimeRecept:
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts> { mParts_Body_ButtonR });
                    break;
                case WatchMode.GuideDetail_Connect:
                    mBody_Buttons.Add(WatchMode.GuideDetail_Connect, new List<wParts> { mParts_Body_ButtonR });
                    break;
                default:
                    break;
            }
        }

        /// ----------------------------------------------------------------
        /// <summary>
        /// 製品のリソース辞書にモデル切替前のリソースをすべて追加
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Maps each PartsId to the image resource name used for this model. An id missing here
            // cannot be shown by ChangeAlternativeImage. Dictionary.Add throws on a duplicate id.
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_sh5_face_su");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_sh5_face_mo");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_sh5_face_tu");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_sh5_face_we");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_sh5_face_th");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_sh5_face_fr");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_sh5_face_sa");
            mPartsResources.Add(PartsId.L31_w_sunday_red, "qx_sh5_face_su_red");
            mPartsResources.Add(PartsId.L31_w_monday_red, "qx_sh5_face_mo_red");
            mPartsResources.Add(PartsId.L31_w_tuesday_red, "qx_sh5_face_tu_red");
            mPartsResources.Add(PartsId.L31_w_wednesday_red, "qx_sh5_face_we_red");
            mPartsResources.Add(PartsId.L31_w_thursday_red, "qx_sh5_face_th_red");
            mPartsResources.Add(PartsId.L31_w_friday_red, "qx_sh5_face_fr_red");
            mPartsResources.Add(PartsId.L31_w_saturday_red, "qx_sh5_face_sa_red");
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_sh5_face_num_00");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_sh5_face_num_01");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_sh5_face_num_02");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_sh5_face_num_03");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_sh5_face_num_04");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_sh5_face_num_05");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_sh5_face_num_06");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_sh5_face_num_07");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_sh5_face_num_08");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_sh5_face_num_09");
            mPartsResources.Add(PartsId.L31_w_num_00_red, "qx_sh5_face_num_00_red");
            mPartsResources.Add(PartsId.L31_w_num_01_red, "qx_sh5_face_num_01_red");
            mPartsResources.Add(PartsId.L31_w_num_02_red, "qx_sh5_face_num_02_red");
            mPartsResources.Add(PartsId.L31_w_num_03_red, "qx_sh5_face_num_03_red");
            mPartsResources.Add(PartsId.L31_w_num_04_red, "qx_sh5_face_num_04_red");
            mPartsResources.Add(PartsId.L31_w_num_05_red, "qx_sh5_face_num_05_red");
            mPartsResources.Add(PartsId.L31_w_num_06_red, "qx_sh5_face_num_06_red");
            mPartsResources.Add(PartsId.L31_w_num_07_red, "qx_sh5_face_num_07_red");
            mPartsResources.Add(PartsId.L31_w_num_08_red, "qx_sh5_face_num_08_red");
            mPartsResources.Add(PartsId.L31_w_num_09_red, "qx_sh5_face_num_09_red");
            mPartsResources.Add(PartsId.L31_w_wt_00_red, "qx_sh5_face_wt_00_red");
            mPartsResources.Add(PartsId.L31_w_wt_01_red, "qx_sh5_face_wt_01_red");
            mPartsResources.Add(PartsId.L31_w_wt_02_red, "qx_sh5_face_wt_02_red");
            mPartsResources.Add(PartsId.L31_w_wt_03_red, "qx_sh5_face_wt_03_red");
            mPartsResources.Add(PartsId.L31_w_wt_04_red, "qx_sh5_face_wt_04_red");
            mPartsResources.Add(PartsId.L31_w_wt_05_red, "qx_sh5_face_wt_05_red");
            mPartsResources.Add(PartsId.L31_w_wt_06_red, "qx_sh5_face_wt_06_red");
            mPartsResources.Add(PartsId.L31_w_wt_07_red, "qx_sh5_face_wt_07_red");
            mPartsResources.Add(PartsId.L31_w_wt_08_red, "qx_sh5_face_wt_08_red");
            mPartsResources.Add(PartsId.L31_w_wt_09_red, "qx_sh5_face_wt_09_red");
            mPartsResources.Add(PartsId.L31_w_num_colon_red, "qx_sh5_face_wt_colon_red");
            mPartsResources.Add(PartsId.L31_w_num_p_red, "qx_sh5_face_wt_p_red");
            mPartsResources.Add(PartsId.L31_w_num_dot, "qx_sh5_face_num_dot");
            mPartsResources.Add(PartsId.L31_w_num_dot_red, "qx_sh5_face_num_dot_red");
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_sh5_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_dst_red, "qx_sh5_face_dst_red");
            mPartsResources.Add(PartsId.L30_w_lcd_base, "qx_sh5_watch_base_lcd");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_sh5_watch_base_lcd_red");
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_sh5_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_sh5_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_sh5_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_sh5_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsfront, "qx_sh5_watch_guide_btnsfront");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_sh5_watch_guide_btnsr");
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_sh5_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_sh5_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_sh5_watch_hand_main_s_red");
            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_sh5_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_sh5_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_sh5_watch_hand_main_m_red");
            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_sh5_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_sh5_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_sh5_watch_hand_main_h_red");
            mPartsResources.Add(PartsId.L17_w_tokiji, "qx_sh5_watch_tokiji");
            mPartsResources.Add(PartsId.L17_w_tokiji_white, "qx_sh5_watch_tokiji_white");
            mPartsResources.Add(PartsId.L17_w_tokiji_white2, "qx_sh5_watch_tokiji_white2");
            mPartsResources.Add(PartsId.L16_w_guide_ble_red, "qx_sh5_watch_ble_red");
            mPartsResources.Add(PartsId.L15_w_guide_r_red, "qx_sh5_watch_r_red");
            mPartsResources.Add(PartsId.L9_w_hand_mode, "qx_sh5_watch_hand_mode");
            mPartsResources.Add(PartsId.L9_w_hand_mode_white, "qx_sh5_watch_hand_mode_white");
            mPartsResources.Add(PartsId.L9_w_hand_mode_red, "qx_sh5_watch_hand_mode_red");
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_sh5_watch_base_mode");
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_sh5_watch_mojiban");
            mPartsResources.Add(PartsId.L2_w_base, "qx_sh5_watch_base");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_sh5_watch_bg");
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }
        #endregion
    }
}
