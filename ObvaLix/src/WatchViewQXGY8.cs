/*
 * Draws one watch model as a stack of image parts on a watch body and keeps its LCD digits,
 * daylight-saving mark, connection mark and a twenty-segment progress bar in step with the home
 * and world times. The constructor picks a build path by mode: the listed menu sub-modes, guide
 * categories and hand-adjust modes build nothing, while the others register resource names, fill
 * the per-mode part tables, add the body image and create a view for each part. As each view is
 * created its part is sorted into lookup tables, which later calls read: per-mode visibility
 * lists, per-mode 21-slot digit arrays, the DST map, the progress array and the connection mark.
 * Update and the Adjust methods turn times and values into indexes into each part's
 * alternative-image table, and mode changes either toggle visibility or cross-fade opacity between
 * the views registered for two modes. Part descriptors are static and shared between views, so the
 * image index cached on them is reset before a mode's digits are redrawn.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Watch view for one model whose face is an LCD assembled from separately positioned image
    /// parts; most displayed values are shown by swapping the image of a part rather than by
    /// rotating it.
    /// </summary>
    internal class WatchViewQXGY8 : WatchView
    {
        /// <summary>
        /// Views registered per mode for visibility switching and cross-fading. Only the menu and
        /// guide-category init paths create it, so it stays null on the other build paths and the
        /// methods that read it need one of those two paths to have run.
        /// </summary>
        private Dictionary<WatchMode, List<PartAndView>> mModeChangeListMap;
        /// <summary>
        /// Per-mode arrays of 21 digit slots indexed by the part's DigitPos: 0 weekday, 1 upper
        /// AM/PM mark, 2 to 7 upper hour, minute and second digits, 8 to 13 date digits, 14 to 20
        /// lower AM/PM mark and time digits. Slots with no part stay null and are skipped when
        /// drawing.
        /// </summary>
        private Dictionary<WatchMode, PartAndView[]> mModeChangeDigitArrayMap;
        /// <summary>
        /// DST mark view per mode; entries are added with Dictionary.Add, so each mode can hold at
        /// most one DST part.
        /// </summary>
        private Dictionary<WatchMode, PartAndView> mDSTImageMap;
        /// <summary>
        /// Progress segments stored in slot DigitPos minus 1, so parts numbered 1 to 20 fill slots
        /// 0 to 19.
        /// </summary>
        private PartAndView[] mProgressImageArray;
        /// <summary>
        /// Connection mark view, or null when no mark part was built on this path; if several were
        /// built, the last one wins.
        /// </summary>
        private PartAndView mBlutoothImage;
        /// <summary>
        /// Last applied connection state; it is stored only while a mark view exists.
        /// </summary>
        private bool mIsConnected;

        /// <summary>
        /// Matches the 244 by 460 size given to the background part mParts_Body_Bg.
        /// </summary>
        internal override double BODY_WIDTH { get { return 244; } }
        internal override double BODY_HEIGHT { get { return 460; } }

        /// <summary>
        /// Redraws only on a real change: true selects the mark entry of BlutoothParts and false
        /// its blank entry. With no mark view the value is dropped, so InitWatch_forDordarioMenu
        /// later draws whatever mIsConnected last held, which is false by default.
        /// </summary>
        internal override bool IsConnected {
            set {
                if (mBlutoothImage != null && mIsConnected != value) {
                    mIsConnected = value;
                    ChangeAlternativeImage(mBlutoothImage, mIsConnected);
                }
            }
        }

        #region properties

        /// <summary>
        /// Both hand lists are static, start empty and nothing in this class adds to them.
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
            return 130.0f;
        }

        #endregion

        #region ID

        /// <summary>
        /// Per-mode part lists. The initializers hold only the Default entry and InitWatchParts
        /// adds the others; these dictionaries are instance fields, so each view fills its own
        /// copies while the wParts they hold are static and shared by every instance.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mFace_Bases =
            new Dictionary<WatchView.WatchMode, List<wParts>>() {
            { WatchMode.Default, new List<wParts>(){ mParts_Face_LCD, mParts_Face_Line } }
        };

        /// <summary>
        /// Background part of the connection area; it is neither a progress segment nor the mark,
        /// so AppendModeChangeDigitList stores it in no table and nothing redraws it later.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_BluTooth_Display =
            new Dictionary<WatchView.WatchMode, wParts>() {
            { WatchMode.Default, mParts_Face_Blt_Display }
        };

        /// <summary>
        /// The connection mark part; creating its view is what sets mBlutoothImage.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_BluTooth_Mark =
            new Dictionary<WatchView.WatchMode, wParts>() {
            { WatchMode.Default, mParts_Face_Blt_Blutooth }
        };

        /// <summary>
        /// Twenty progress segments. Their DigitPos values 1 to 20 decide where each lands in
        /// mProgressImageArray, so the order of this list does not affect the slots.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mFace_BluTooth_Progress =
            new Dictionary<WatchView.WatchMode, List<wParts>>() {
            { WatchMode.Default, new List<wParts>(){
                mParts_Face_Blt_No01,
                mParts_Face_Blt_No02,
                mParts_Face_Blt_No03,
                mParts_Face_Blt_No04,
                mParts_Face_Blt_No05,
                mParts_Face_Blt_No06,
                mParts_Face_Blt_No07,
                mParts_Face_Blt_No08,
                mParts_Face_Blt_No09,
                mParts_Face_Blt_No10,
                mParts_Face_Blt_No11,
                mParts_Face_Blt_No12,
                mParts_Face_Blt_No13,
                mParts_Face_Blt_No14,
                mParts_Face_Blt_No15,
                mParts_Face_Blt_No16,
                mParts_Face_Blt_No17,
                mParts_Face_Blt_No18,
                mParts_Face_Blt_No19,
                mParts_Face_Blt_No20,
            } }
        };

        /// <summary>
        /// Default LCD content: weekday and DST marks, the upper time digits and the date digits.
        /// Slots come from each part's DigitPos, not from list order; the colon, hyphens and
        /// quotation keep DigitPos -1 and are drawn once but never touched by the digit code.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mFace_LCD_Digital =
            new Dictionary<WatchView.WatchMode, List<wParts>>() {
            { WatchMode.Default, new List<wParts>(){
                mParts_Face_Week, mParts_Face_DST, 
                //Time Top
                mParts_Face_TimeP, mParts_Face_TimeColon, mParts_Face_TimeH1, mParts_Face_TimeH0, mParts_Face_TimeM1, mParts_Face_TimeM0, mParts_Face_TimeS1, mParts_Face_TimeS0,
                //Date Top
                mParts_Face_DateQuotation, mParts_Face_DateHyphen1, mParts_Face_DateHyphen0, mParts_Face_DateY1, mParts_Face_DateY0, mParts_Face_DateM1, mParts_Face_DateM0, mParts_Face_DateD1, mParts_Face_DateD0
            } }
        };

        /// <summary>
        /// The adjustment guide face exists only under the Default key.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, wParts> mFace_Guide =
            new Dictionary<WatchView.WatchMode, wParts>() {
            { WatchMode.Default, mParts_Guide_Adjust }
        };

        /// <summary>
        /// Starts empty; only InitWatchParts adds button lists, and only for the guide modes it
        /// lists.
        /// </summary>
        private readonly Dictionary<WatchView.WatchMode, List<wParts>> mBody_Buttons =
            new Dictionary<WatchView.WatchMode, List<wParts>>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Only the default branch of the outer switch builds views and creates the digit, DST and
        /// progress tables, so Update, the Adjust methods and the mode-change methods rely on that
        /// branch having run.
        /// </summary>
        public WatchViewQXGY8(WatchView.WatchMode aWatchMode)
        {
            // A fresh dictionary is needed because InitWatchModelResources fills it with Add,
            // which throws on a key already present.
            mPartsResources = new Dictionary<WatchView.PartsId, string>();

            InitWatchModelResources();

            // The listed menu sub-modes and guide categories return at once and the hand-adjust
            // modes leave the switch through break; in all of these cases no views are made and
            // the digit, DST and progress tables stay null.
            switch (aWatchMode) {
                case WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect:
                case WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchView.WatchMode.DordarioMenu_MissionStamp:
                case WatchView.WatchMode.DordarioMenu_ActivityTop:
                case WatchView.WatchMode.DordarioMenu_StatusTop:
                case WatchView.WatchMode.DordarioMenu_WorldTimeTop:
                case WatchView.WatchMode.DordarioMenu_TimeAndPlace:
                case WatchView.WatchMode.DordarioMenu_CountdownAlarm:
                case WatchView.WatchMode.DordarioMenu_Utility:

                    return;

                case WatchView.WatchMode.AdjustHand_Select:
                case WatchView.WatchMode.AdjustHand_Execute_Hand1:
                case WatchView.WatchMode.AdjustHand_Execute_Hand1_2:
                case WatchView.WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                case WatchView.WatchMode.AdjustHand_Execute_Hand2_3_4_7:
                case WatchView.WatchMode.AdjustHand_Execute_Hand2_4:
                case WatchView.WatchMode.AdjustHand_Execute_Hand3:
                case WatchView.WatchMode.AdjustHand_Execute_Hand4:
                case WatchView.WatchMode.AdjustHand_Execute_Hand5:
                case WatchView.WatchMode.AdjustHand_Execute_Hand5_7_8:
                case WatchView.WatchMode.AdjustHand_Execute_Hand6:
                case WatchView.WatchMode.AdjustHand_Execute_Hand6_8_10:
                case WatchView.WatchMode.AdjustHand_Execute_Hand9:
                    break;

                case WatchView.WatchMode.GuideCate_WorldTime:
                case WatchView.WatchMode.GuideCate_StopWatch:
                case WatchView.WatchMode.GuideCate_Timer:
                case WatchView.WatchMode.GuideCate_Alarm:
                case WatchView.WatchMode.GuideCate_DataRecall:
                case WatchView.WatchMode.GuideCate_WatchMode:
                    return;
                default:
                    mCurrentWatchMode = aWatchMode;

                    // These tables are filled as a side effect of creating each part's view, so
                    // they must exist before InitWatchParts and the init calls below run. The
                    // progress array has one slot for each of the 20 segments.
                    mModeChangeDigitArrayMap = new Dictionary<WatchView.WatchMode, PartAndView[]>();
                    mDSTImageMap = new Dictionary<WatchMode, PartAndView>();
                    mProgressImageArray = new PartAndView[20];
                    mBlutoothImage = null;

                    // Adds the mode-specific lists to the part maps before any view is created
                    // from them.
                    InitWatchParts(mCurrentWatchMode);
                    // Every branch first adds the same background image, which the parts are then
                    // placed relative to; the branches differ only in the init call that follows.
                    switch (mCurrentWatchMode) {
                        case WatchMode.DordarioMenu:
                            mWatchBody = new DordarioImage { Source = (ImageSource)GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            InitWatch_forDordarioMenu();

                            break;

                        case WatchMode.GuideCategory:
                            mWatchBody = new DordarioImage { Source = (ImageSource)GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            InitWatch_forGuideCategory();

                            break;

                        case WatchView.WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage { Source = (ImageSource)GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            InitWatch_forBlutoothOn();
                            break;

                        default:
                            mWatchBody = new DordarioImage { Source = (ImageSource)GetImageSource(mParts_Body_Bg) };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;

                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);

                            InitWatch(mCurrentWatchMode);

                            break;
                    }
                    AddChildrenRelativeWatchBodyForFlashLayer();

                    break;
            }
        }
        #endregion

        /// <summary>
        /// The times are kept so Prepare4Transition can redraw a mode later without new input.
        /// </summary>
        public override void Update(DateTime aHomeTime, DateTime aWorldTime)
        {
            mHomeCityDateTime = aHomeTime;
            mWorldCityDateTime = aWorldTime;

            // Draws into the digit array of the current display mode; a mode without one only gets
            // its progress bar updated.
            ChangeDigitArrayImage(mCurrentWatchDisplayMode, aHomeTime, aWorldTime);
        }

        internal override void AdjustHand(HandType aHandType, double aValue)
        {
            Log.Debug("", "WatchViewQXGY8.AdjustHand({0}, {1})", aHandType, aValue);

            int value;
            int ampm;

            switch (aHandType)
            {
                // Turns 0 to 24 into a 12-hour value plus an AM/PM flag: 13 gives flag 1 and hour
                // (13-1)%12+1 = 1, 12 gives flag 1 and 12, 24 gives flag 0 and 12, and 0 gives
                // flag 0 and hour 0. ChangeDigitalPartImage then writes the hour as two digits,
                // and the zero-suppressed table of the leading digit blanks a leading 0.
                case HandType.WT_Hour_Hand:
                    value = (int)aValue;
                    ampm = (value < 12 || value == 24) ? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.WTAmPm, ampm);
                    value = (value == 0) ? value : (value - 1) % 12 + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.WTHour, value);
                    break;
                // Values wrap with the modulo, so an hour of 24 shows as 00 and a minute value of
                // 75 shows as 15.
                case HandType.WT_Hour_Hand_24:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.WTHour, (int)aValue % 24);
                    break;
                case HandType.WT_Minute_Hand:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.WTMinute, (int)aValue % 60);
                    break;
                // Same conversion as the world-time hour, written into the lower row's slots 14 to
                // 16.
                case HandType.HT_Hour_Hand:
                    value = (int)aValue;
                    ampm = (value < 12 || value == 24) ? 0 : 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.HTAmPm, ampm);
                    value = (value == 0) ? value : (value - 1) % 12 + 1;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.HTHour, value);
                    break;
                case HandType.HT_Hour_Hand_24:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.HTHour, (int)aValue % 24);
                    break;
                case HandType.HT_Minute_Hand:
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.HTMinute, (int)aValue % 60);
                    break;
                // One second value drives both the upper and lower rows.
                case HandType.Second_Hand:
                    value = (int)aValue % 60;
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.WTSecond, value);
                    ChangeDigitalPartImage(mCurrentWatchDisplayMode, DigitalPart.HTSecond, value);
                    break;
                // Any other hand type is treated as an angled hand of the hand map for the current
                // display mode, and nothing happens when that mode has no hand map.
                default:
                    var handMap = GetHandMap(GetWatchDisplayMode());
                    if (handMap != null) {
                        ChangeImageAngle(handMap, aHandType, aValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Touches only the DST mark registered under WorldTimeTop; AdjustHomeCity covers every
        /// other mode. A null city is ignored.
        /// </summary>
        internal override void AdjustWorldCity(City aCity)
        {
            if (null == aCity) {
                return;
            }
            Log.Debug("", "WatchViewQXGY8.AdjustWorldCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            PartAndView info;
            if (mDSTImageMap.TryGetValue(WatchMode.DordarioMenu_WorldTimeTop, out info)) {
                ChangeAlternativeImage(info, aCity.CityTimeInfo.Dst);
            }
        }

        /// <summary>
        /// Sets the DST mark of every mode except WorldTimeTop from the home city's flag; a null
        /// city is ignored.
        /// </summary>
        internal override void AdjustHomeCity(City aCity)
        {
            if (null == aCity) {
                return;
            }
            Log.Debug("", "WatchViewQXGY8.AdjustHomeCity() : Dst={0}", aCity.CityTimeInfo.Dst);

            bool visiDst = aCity.CityTimeInfo.Dst;
            // The DST part is one shared static descriptor and the bool overload resets its cached
            // index after each view, so every view in the loop is really redrawn.
            foreach (var key in mDSTImageMap) {
                if (key.Key != WatchMode.DordarioMenu_WorldTimeTop) {
                    ChangeAlternativeImage(key.Value, visiDst);
                }
            }
        }

        internal void FadeWeek(double aAlpha)
        {
        }

        /// <summary>
        /// Clearing the cached indexes first forces every digit of the target mode to be redrawn
        /// from the stored times, even where the shared part last showed the same value in another
        /// mode's view.
        /// </summary>
        internal override void Prepare4Transition(WatchMode aWatchMode)
        {
            InitDigitArrayIndex(aWatchMode);
            ChangeDigitArrayImage(aWatchMode, mHomeCityDateTime, mWorldCityDateTime);
        }

        /// <summary>
        /// Acts only when the view was built for DordarioMenu; it switches the display mode at
        /// once, with no fade, and leaves the view ready for a later fade to start from the new
        /// mode.
        /// </summary>
        internal override void ChangeDordarioMenuMode(WatchView.WatchMode aWatchMode)
        {
            if(mCurrentWatchMode != WatchMode.DordarioMenu) {
                return;
            }

            Log.Debug("", "WatchViewQXGY8.ChangeCasioMenuMode({0})", aWatchMode);

            var DisplayModeFrom = mCurrentWatchDisplayMode;
            mCurrentWatchDisplayMode = aWatchMode;

            // Shows only the target mode's registered views, at full opacity, and hides every
            // other registered view.
            ChangePartsVisibleProperty(aWatchMode);

            // Clearing the fade cache makes the next FadeWatchMode rebuild its view sets from the
            // new current mode.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageFrom?.Clear();
            mImageFrom = null;
            mImageTo?.Clear();
            mImageTo = null;

            InitDigitArrayIndex(aWatchMode);
        }

        /// <summary>
        /// Cross-fades from the current display mode to the given one: progress 0 leaves the
        /// current views fully opaque and 1 shows the target's own views fully.
        /// </summary>
        internal override void FadeDordarioMenuMode(WatchView.WatchMode aWatchMode, double aProgress)
        {
            FadeWatchMode(mCurrentWatchDisplayMode, aWatchMode, aProgress);
        }

        /// <summary>
        /// Views of the outgoing and incoming modes keyed by View.GetHashCode; FadeWatchMode
        /// rebuilds them only when the pair of modes changes.
        /// </summary>
        private Dictionary<int, View> mImageFrom;
        private Dictionary<int, View> mImageTo;

        private void FadeWatchMode(WatchMode aDisplayModeFrom, WatchMode aDisplayModeTo, double aProgress)
        {
            // Sets are rebuilt only for a new pair of modes, so repeated calls with the same pair
            // just update opacity.
            if (mWatchModeFrom != aDisplayModeFrom || mWatchModeTo != aDisplayModeTo) {
                mWatchModeFrom = aDisplayModeFrom;
                mImageFrom = new Dictionary<int, View>();
                // A Default source is replaced by WorldTimeTop unless WorldTimeTop is itself the
                // target. mWatchModeFrom keeps the Default value, so the cache comparison on the
                // next call still matches.
                if (aDisplayModeFrom == WatchMode.Default
                 && aDisplayModeTo != WatchMode.DordarioMenu_WorldTimeTop) {
                    aDisplayModeFrom = WatchMode.DordarioMenu_WorldTimeTop;
                }

                List<PartAndView> listInfos;
                if (mModeChangeListMap.TryGetValue(aDisplayModeFrom, out listInfos)) {
                    for (int i = 0; i < listInfos.Count; i++) {
                        var info = listInfos[i];
                        // Dictionary.Add throws if two views in the same list share a hash code.
                        mImageFrom.Add(info.View.GetHashCode(), info.View);
                    }
                }
                mWatchModeTo = aDisplayModeTo;
                mImageTo = new Dictionary<int, View>();
                if (mModeChangeListMap.TryGetValue(aDisplayModeTo, out listInfos)) {
                    for (int i = 0; i < listInfos.Count; i++) {
                        var info = listInfos[i];
                        var id = info.View.GetHashCode();
                        mImageTo.Add(id, info.View);

                        // Incoming views not in the outgoing set are made visible here so their
                        // rising opacity can show; views in both sets are left untouched.
                        if(!mImageFrom.ContainsKey(id)) {
                            info.View.IsVisible = true;
                        }
                    }
                }
            }

            // Example: at progress 0.25 views only in the outgoing set get opacity 0.75 and views
            // only in the incoming set get 0.25, while views in both sets keep their current
            // opacity.
            if (mImageFrom != null && mImageTo != null) {
                foreach (var entry in mImageFrom) {
                    if (!mImageTo.ContainsKey(entry.Key)) {
                        entry.Value.Opacity = 1.0 - aProgress;
                    }
                }
                foreach (var entry in mImageTo) {
                    if (!mImageFrom.ContainsKey(entry.Key)) {
                        entry.Value.Opacity = aProgress;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the view was built for GuideCategory and switches straight to the
        /// category's button views, with no fade.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            if (mCurrentWatchMode != WatchMode.GuideCategory) {
                return;
            }

            Log.Debug("", "WatchViewQXGY8.ChangeGuideCategory({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        #region 画面遷移初期表示

        /// <summary>
        /// Generic build path: parts are created without being registered in mModeChangeListMap, so
        /// ChangePartsVisibleProperty never toggles them.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            mCurrentWatchDisplayMode = aWatchMode;
            CreatePartsFromList(aWatchMode, mFace_Bases);
            CreateParts(aWatchMode, mFace_Guide);
            CreatePartsFromList(aWatchMode, mBody_Buttons);
        }

        /// <summary>
        /// Each menu sub-mode gets its own views of the base and LCD parts, registered under that
        /// sub-mode so visibility can be switched per mode. The connection parts are built once
        /// under DordarioMenu and not registered, so switching sub-modes never hides them.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_Bases);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_Bases);

            CreateParts(WatchMode.DordarioMenu, mFace_BluTooth_Display);
            CreateParts(WatchMode.DordarioMenu, mFace_BluTooth_Mark);
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_BluTooth_Progress);

            // Because the LCD lists are keyed by sub-mode, each sub-mode also gets its own 21-slot
            // digit array and its own DST entry.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_LCD_Digital);
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_LCD_Digital);

            // Must run after the parts exist, because the DST map and the mark are filled while
            // views are created; DST marks start blank and the mark follows the stored connection
            // state.
            ChangeAlternativeImage(mDSTImageMap, false);
            ChangeAlternativeImage(mBlutoothImage, mIsConnected);
        }

        protected override void InitWatch_forAdjustHand()
        {
        }

        /// <summary>
        /// Builds the shared face base plus a separate set of button views per guide category,
        /// registered so ChangeGuideCategory can show one category at a time.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            mModeChangeListMap = new Dictionary<WatchMode, List<PartAndView>>();

            // The face base is not registered, so it stays visible in every category.
            CreatePartsFromList(WatchMode.GuideCategory, mFace_Bases);

            // A button list shared by two categories still yields separate views for each
            // category, because views are created per call.
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_WatchMode, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_StopWatch, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_DataRecall, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_Timer, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_WorldTime, mBody_Buttons);
            CreatePartsFromListAndSetModChgLst(WatchView.WatchMode.GuideCate_Alarm, mBody_Buttons);
        }

        /// <summary>
        /// Builds the face, the connection background, the progress bar and the LCD digits for the
        /// connection guidance screen, and makes BtOnGuidance the display mode so Update draws into
        /// its digit array.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            mCurrentWatchDisplayMode = WatchView.WatchMode.BtOnGuidance;

            CreatePartsFromList(WatchView.WatchMode.BtOnGuidance, mFace_Bases);

            CreateParts(WatchMode.BtOnGuidance, mFace_BluTooth_Display);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_BluTooth_Progress);

            // The digits are created under BtOnGuidance, which gives that mode its own digit
            // array, but they are not registered for visibility switching.
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_LCD_Digital);

            ChangeAlternativeImage(mDSTImageMap, false);
            ChangeAlternativeImage(mBlutoothImage, false);
            // Clears the cached indexes so the first Update draws every digit.
            InitDigitArrayIndex(WatchMode.BtOnGuidance);
        }

        /// <summary>
        /// Sets AltIndex back to -1 on each part in the mode's digit array so
        /// ChangeAlternativeImage cannot skip it as unchanged. The parts are shared static
        /// descriptors, so this also affects other modes' views built from the same parts; a mode
        /// with no array is ignored.
        /// </summary>
        private void InitDigitArrayIndex(WatchMode aWatchMode) {
            PartAndView[] arrayInfos;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out arrayInfos)) {
                foreach (var info in arrayInfos) {
                    if (info != null) {
                        info.Part.AltIndex = -1;
                    }
                }
            }
        }
        #endregion

        #region 画面遷移
        /// <summary>
        /// Collapses the four menu sub-modes to DordarioMenu, which is the key AdjustHand uses to
        /// look up the hand map; Default as argument means the current display mode, and every
        /// other mode passes through unchanged.
        /// </summary>
        protected override WatchMode GetWatchDisplayMode(WatchMode aWatchMode = WatchMode.Default) {
            var modeWatch = (aWatchMode == WatchMode.Default) ? mCurrentWatchDisplayMode : aWatchMode;
            WatchMode ret;
            switch (modeWatch) {
                case WatchMode.DordarioMenu_GuideTop_Preconnect:
                case WatchMode.DordarioMenu_GuideTop_Postconnect:
                case WatchMode.DordarioMenu_WorldTimeTop:
                case WatchMode.DordarioMenu_Utility:
                    ret = WatchMode.DordarioMenu;
                    break;
                default:
                    ret = modeWatch;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Needs mModeChangeListMap, which only the menu and guide-category init paths create. A
        /// mode with no registered views hides every registered view; opacity is reset to 1 only on
        /// the views shown, undoing any partial fade, while hidden views keep their faded opacity
        /// until shown again.
        /// </summary>
        protected override void ChangePartsVisibleProperty(WatchMode aWatchMode) {

            var ls = new List<WatchMode>(mModeChangeListMap.Keys);

            for (int i = 0; i < ls.Count; i++) {
                var keyWatchMode = ls[i];
                List<PartAndView> listInfos;
                if (mModeChangeListMap.TryGetValue(keyWatchMode, out listInfos)) {
                    foreach (var info in listInfos) {
                        info.View.IsVisible = (keyWatchMode == aWatchMode);
                        if (keyWatchMode == aWatchMode) {
                            info.View.Opacity = 1;
                        }
                    }
                }
            }
        }

        #endregion

        #region イメージ更新処理(抽象クラスの関数をオーバーライド)

        /// <summary>
        /// Formats both times with the invariant culture into a fixed layout and reads each digit
        /// by position: the pattern puts the AM/PM letter at 0, hour at 2 and 3, minute at 5 and 6,
        /// second at 8 and 9, year at 11 and 12, month at 14 and 15, day at 17 and 18, and the
        /// abbreviated weekday from 20 on.
        /// </summary>
        private void ChangeDigitArrayImage(WatchMode aWatchMode, DateTime aHomeTime, DateTime aWorldTim)
        {
            var cult = System.Globalization.CultureInfo.InvariantCulture;
            string strHwt;
            string strWwt;
            string[] days = cult.DateTimeFormat.AbbreviatedDayNames;
            // One entry per digit slot; slots not set below stay 0, which selects the first
            // alternative image of any part in them.
            var idxParts = new int[21];

            // The 24-hour pattern only swaps hh for HH, so every position stays the same; the
            // AM/PM letter is still formatted but ignored below.
            if (Is24HourClock) {
                strHwt = aHomeTime.ToString("t HH mm ss yy MM dd ddd", cult);
                strWwt = aWorldTim.ToString("t HH mm ss yy MM dd ddd", cult);
            }
            else {
                strHwt = aHomeTime.ToString("t hh mm ss yy MM dd ddd", cult);
                strWwt = aWorldTim.ToString("t hh mm ss yy MM dd ddd", cult);
            }

            // WorldTimeTop shows world time in the upper slots 1 to 7 and home time in the lower
            // slots 14 to 20, with no date or weekday; every other mode shows home time and date
            // in slots 0 to 13.
            if (aWatchMode == WatchMode.DordarioMenu_WorldTimeTop) {
                if (Is24HourClock) {
                    idxParts[1] = 0;
                    idxParts[14] = 0;
                }
                else {
                    // 'A' gives 0 and 'P' gives 1, choosing the blank or the P image of the AM/PM
                    // table; in 24-hour mode the slot is forced to 0, the blank.
                    idxParts[1] = "AP".IndexOf(strWwt[0]);
                    idxParts[14] = "AP".IndexOf(strHwt[0]);
                }

                // Example: 1:05:42 PM in 12-hour form gives "P 01 05 42 ...", so slots 2 to 7 get
                // 0, 1, 0, 5, 4, 2, and the hour's leading 0 selects the blank entry of the
                // zero-suppressed table.
                idxParts[2] = "0123456789".IndexOf(strWwt[2]);
                idxParts[3] = "0123456789".IndexOf(strWwt[3]);
                idxParts[4] = "0123456789".IndexOf(strWwt[5]);
                idxParts[5] = "0123456789".IndexOf(strWwt[6]);
                idxParts[6] = "0123456789".IndexOf(strWwt[8]);
                idxParts[7] = "0123456789".IndexOf(strWwt[9]);

                idxParts[15] = "0123456789".IndexOf(strHwt[2]);
                idxParts[16] = "0123456789".IndexOf(strHwt[3]);
                idxParts[17] = "0123456789".IndexOf(strHwt[5]);
                idxParts[18] = "0123456789".IndexOf(strHwt[6]);
                idxParts[19] = "0123456789".IndexOf(strHwt[8]);
                idxParts[20] = "0123456789".IndexOf(strHwt[9]);
            }
            else {
                if (Is24HourClock) {
                    idxParts[1] = 0;
                }
                else {
                    idxParts[1] = "AP".IndexOf(strHwt[0]);
                }

                idxParts[2] = "0123456789".IndexOf(strHwt[2]);
                idxParts[3] = "0123456789".IndexOf(strHwt[3]);
                idxParts[4] = "0123456789".IndexOf(strHwt[5]);
                idxParts[5] = "0123456789".IndexOf(strHwt[6]);
                idxParts[6] = "0123456789".IndexOf(strHwt[8]);
                idxParts[7] = "0123456789".IndexOf(strHwt[9]);
                idxParts[8] = "0123456789".IndexOf(strHwt[11]);
                idxParts[9] = "0123456789".IndexOf(strHwt[12]);
                idxParts[10] = "0123456789".IndexOf(strHwt[14]);
                idxParts[11] = "0123456789".IndexOf(strHwt[15]);
                idxParts[12] = "0123456789".IndexOf(strHwt[17]);
                idxParts[13] = "0123456789".IndexOf(strHwt[18]);
                // Looks up the abbreviated name in the same culture's day names, which start with
                // Sunday like WeekDays, so the index selects the matching image; a miss gives -1,
                // which falls back to the part's base image.
                idxParts[0] = Array.IndexOf(days, strHwt.Substring(20));
            }

            PartAndView[] arrayInfos;
            // A mode without a digit array still gets its progress bar updated below.
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out arrayInfos)) {
                ChangeAlternativeImage(arrayInfos, idxParts);
            }

            // The progress bar always follows home-time seconds: 42 seconds gives 42/3 = 14,
            // showing segments 0 to 14, 15 of 20; 0 seconds still shows the first segment, and 57
            // to 59 show all 20.
            var second = int.Parse(strHwt.Substring(8, 2));
            var minute = (second / 3);
            ChangeImageVisibility(mProgressImageArray, minute);
        }

        /// <summary>
        /// Writes one value into the pair of slots that holds it in the given mode's digit array:
        /// world-time values go to slots 1 to 7 and home-time values to 14 to 20. For AM/PM the
        /// value itself, 0 or 1, is the index and only one slot is written; null slots are skipped.
        /// </summary>
        private void ChangeDigitalPartImage(WatchMode aWatchMode, DigitalPart aPart, int aValue) {
            // The "00" format pads to two digits, so 7 becomes '0' and '7'; a value of 100 or more
            // has three digits and only the first two are used.
            var strValue = aValue.ToString("00");

            var idxParts = new int[2];
            idxParts[0] = "0123456789".IndexOf(strValue[0]);
            idxParts[1] = "0123456789".IndexOf(strValue[1]);

            PartAndView[] arrayInfos;
            if (mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out arrayInfos)) {
                // Enum values not listed in the switch leave both entries null, so nothing is
                // written.
                var posInfos = new PartAndView[2];
                switch (aPart) {
                    case DigitalPart.WTAmPm:
                        idxParts[0] = aValue;
                        idxParts[1] = 0;
                        posInfos[0] = arrayInfos[1]; posInfos[1] = null;
                        break;
                    case DigitalPart.WTHour:
                        posInfos[0] = arrayInfos[2]; posInfos[1] = arrayInfos[3];
                        break;
                    case DigitalPart.WTMinute:
                        posInfos[0] = arrayInfos[4]; posInfos[1] = arrayInfos[5];
                        break;
                    case DigitalPart.WTSecond:
                        posInfos[0] = arrayInfos[6]; posInfos[1] = arrayInfos[7];
                        break;
                    case DigitalPart.HTAmPm:
                        idxParts[0] = aValue;
                        idxParts[1] = 0;
                        posInfos[0] = arrayInfos[14]; posInfos[1] = null;
                        break;
                    case DigitalPart.HTHour:
                        posInfos[0] = arrayInfos[15]; posInfos[1] = arrayInfos[16];
                        break;
                    case DigitalPart.HTMinute:
                        posInfos[0] = arrayInfos[17]; posInfos[1] = arrayInfos[18];
                        break;
                    case DigitalPart.HTSecond:
                        posInfos[0] = arrayInfos[19]; posInfos[1] = arrayInfos[20];
                        break;
                }
                ChangeAlternativeImage(posInfos, idxParts);
            }
        }

        /// <summary>
        /// Applies one flag to every part in the map, for example blanking all DST marks at once.
        /// </summary>
        private void ChangeAlternativeImage(
            Dictionary<WatchMode, PartAndView> aPartMap, bool aValue) {
            foreach (var info in aPartMap) {
                ChangeAlternativeImage(info.Value, aValue);
            }
        }

        /// <summary>
        /// Pairs parts and indexes by position and stops at the shorter array; null parts are
        /// skipped by the single-part overload.
        /// </summary>
        private void ChangeAlternativeImage(
            PartAndView[] aParts, int[] aIndexes) {
            for (int i = 0; i < aParts.Length && i < aIndexes.Length; i++) {
                ChangeAlternativeImage(aParts[i], aIndexes[i]);
            }
        }

        /// <summary>
        /// Maps false to table index 0 and true to 1. Resetting AltIndex to -1 afterwards means the
        /// next call on this shared part never skips as unchanged, so each mode's view that uses
        /// the same part is drawn.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, bool aValue) {
            if (aPart != null) {
                int idxForIdParts = aValue ? 1 : 0;
                ChangeAlternativeImage(aPart, idxForIdParts);
                aPart.Part.AltIndex = -1;
            }
        }

        /// <summary>
        /// Skips when the part's cached AltIndex already equals the requested index. A negative
        /// index restores the part's base ResId; otherwise the id comes from AltImages, which must
        /// be set and long enough for the index.
        /// </summary>
        private void ChangeAlternativeImage(PartAndView aPart, int aIndex) {
            if (aPart != null) {
                var part = aPart.Part;

                if (part.AltIndex != aIndex) {
                    PartsId id;
                    if (aIndex < 0) {
                        id = part.ResId;
                    }
                    else {
                        id = part.AltImages[aIndex];
                    }
                    string resId;

                    // The cache is updated only after an image is actually assigned, so an id with
                    // no resource name or a view that is not a DordarioImage leaves AltIndex
                    // unchanged and a later call tries again.
                    if (mPartsResources.TryGetValue(id, out resId)) {
                        if (aPart.View is DordarioImage view) {
                            // The resource name converts implicitly to an ImageSource.
                            view.Source = (ImageSource)resId;
                            part.AltIndex = aIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows entries whose index is at most aNumVisible and hides the rest, leaving null
        /// entries alone; a negative count hides every entry.
        /// </summary>
        private void ChangeImageVisibility(PartAndView[] aParts, int aNumVisible) {
            for(int i = 0; i < aParts.Length; i++) {
                var info = aParts[i];
                if(info != null) {
                    info.View.IsVisible = (i <= aNumVisible);
                }
            }
        }
        #endregion

        /// <summary>
        /// Only WPartsQXGY8 parts are built and any other wParts returns null. The view is sorted
        /// into the digit, DST, progress or mark tables but is not registered for mode switching.
        /// </summary>
        protected override DordarioImage CreateParts(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap) {
            var parts = GetParts(aWatchMode, aPartMap) as WPartsQXGY8;
            if (parts != null) {
                var view = CreatePartsImage(parts);
                
                AddChildrenRelativeWatchBody(parts, view);
                AppendModeChangeDigitList(aWatchMode, parts, view);

                return view;
            }
            return null;
        }

        /// <summary>
        /// List form of CreateParts; list entries of other part types are skipped.
        /// </summary>
        protected override void CreatePartsFromList(WatchMode aWatchMode, Dictionary<WatchMode, List<wParts>> aPartMap) {
            List<wParts> listParts = GetPartsList(aWatchMode, aPartMap);
            if (listParts != null) {
                for (int i = 0; i < listParts.Count; i++) {
                    var parts = listParts[i] as WPartsQXGY8;
                    if (parts != null) {
                        var view = CreatePartsImage(parts);

                        AddChildrenRelativeWatchBody(parts, view);
                        AppendModeChangeDigitList(aWatchMode, parts, view);
                    }
                }
            }
        }

        /// <summary>
        /// Like CreateParts, but also registers the view under the mode in mModeChangeListMap,
        /// which must already exist.
        /// </summary>
        protected override DordarioImage CreatePartsAndSetModChgLst(WatchMode aWatchMode, Dictionary<WatchMode, wParts> aPartMap) {
            var parts = GetParts(aWatchMode, aPartMap) as WPartsQXGY8;
            if (parts != null) {
                var view = CreatePartsImage(parts);

                AddChildrenRelativeWatchBody(parts, view);
                AppendModeChangeImageList(aWatchMode, parts, view);
                AppendModeChangeDigitList(aWatchMode, parts, view);

                return view;
            }

            return null;
        }

        /// <summary>
        /// List form of CreatePartsAndSetModChgLst; each call creates new views, so calling it for
        /// several modes with one list gives each mode its own views.
        /// </summary>
        protected override void CreatePartsFromListAndSetModChgLst(WatchView.WatchMode aWatchMode, Dictionary<WatchView.WatchMode, List<wParts>> aPartMap) {
            List<wParts> listParts = GetPartsList(aWatchMode, aPartMap);
            if (listParts != null) {
                for (int i = 0; i < listParts.Count; i++) {
                    var parts = listParts[i] as WPartsQXGY8;
                    if (parts != null) {
                        var view = CreatePartsImage(parts);

                        AddChildrenRelativeWatchBody(parts, view);
                        AppendModeChangeImageList(aWatchMode, parts, view);
                        AppendModeChangeDigitList(aWatchMode, parts, view);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the mode's list on first use; adding the same part twice gives two separate
        /// entries.
        /// </summary>
        private void AppendModeChangeImageList(WatchView.WatchMode aWatchMode, WPartsQXGY8 aPart, View aView) {
            List<PartAndView> mchangeInfos;
            if (!mModeChangeListMap.TryGetValue(aWatchMode, out mchangeInfos)) {
                mchangeInfos = new List<PartAndView>();
                mModeChangeListMap.Add(aWatchMode, mchangeInfos);
            }
            var modeChangeInfo = new PartAndView(aPart, aView);
            mchangeInfos.Add(modeChangeInfo);
        }
        /// <summary>
        /// Checks run in order and a part lands in at most one table: progress segments, then the
        /// connection mark, then numbered digit parts, then DST parts. Parts matching none of
        /// these, such as colons, base images or the connection background, are stored nowhere.
        /// </summary>
        private void AppendModeChangeDigitList(WatchView.WatchMode aWatchMode, WPartsQXGY8 aPart, DordarioImage aImage) {
            if (aPart.IsProgression && aPart.DigitPos > 0) {
                var digitInfo = new PartAndView(aPart, aImage);

                // DigitPos 1 to 20 fill slots 0 to 19 of the 20-slot array.
                mProgressImageArray[aPart.DigitPos - 1] = digitInfo;
            }
            else if (aPart.IsBlutoothPart) {
                var digitInfo = new PartAndView(aPart, aImage);

                // A later mark replaces the earlier one.
                mBlutoothImage = digitInfo;

            }
            else if (aPart.IsDigitalDigit && aPart.DigitPos >= 0) {
                PartAndView[] arrayInfos;
                if (!mModeChangeDigitArrayMap.TryGetValue(aWatchMode, out arrayInfos)) {
                    // 21 slots cover DigitPos 0 to 20.
                    arrayInfos = new PartAndView[21];
                    mModeChangeDigitArrayMap.Add(aWatchMode, arrayInfos);
                }
                var digitInfo = new PartAndView(aPart, aImage);
                arrayInfos[aPart.DigitPos] = digitInfo;
            }
            else if (aPart.IsDSTPart) {
                var info = new PartAndView(aPart, aImage);
                // Add throws if the mode already has a DST part.
                mDSTImageMap.Add(aWatchMode, info);
            }
        }

        /// <summary>
        /// InitWatch時に内部で使用するwParts関連のクラスのディクショナリーにwPartsインスタンスを追加します。
        /// </summary>
        /// <param name="aWatchMode">a watch mode.</param>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Only the listed modes add entries; any other mode adds none.
            // Dictionary.Add throws on a repeated key, so this may run only once per instance.
            // Each button list is shared by two categories, so changing one list changes both.
            switch (aWatchMode)
            {
                // Default and DordarioMenu both add the world-time lists. The base adds the red
                // LCD image, and the LCD list keeps the upper time row but swaps the date and
                // weekday for a second time row in slots 14 to 20.
                case WatchMode.Default:
                case WatchMode.DordarioMenu:
                    // World Time.
                    mFace_Bases.Add(WatchMode.DordarioMenu_WorldTimeTop,
                        new List<wParts>(){
                                        mParts_Face_LCD, mParts_Face_LCD_Red, mParts_Face_Line });

                    mFace_LCD_Digital.Add(WatchMode.DordarioMenu_WorldTimeTop, new List<wParts>(){
                        mParts_Face_DT, mParts_Face_DST,
                        //Top
                        mParts_Face_TimeP,
                        mParts_Face_TimeColon, mParts_Face_TimeH1, mParts_Face_TimeH0, mParts_Face_TimeM1, mParts_Face_TimeM0,
                        mParts_Face_TimeS1, mParts_Face_TimeS0,
                        //Bottom
                        mParts_Face_TimeP_HT,
                        mParts_Face_TimeColon_HT, mParts_Face_TimeH1_HT, mParts_Face_TimeH0_HT, mParts_Face_TimeM1_HT,
                        mParts_Face_TimeM0_HT, mParts_Face_TimeS1_HT, mParts_Face_TimeS0_HT
                    });
                    break;

                case WatchMode.GuideCategory:
                    var buttons = new List<wParts>(){mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_Button4, mParts_Body_ButtonR };
                    mBody_Buttons.Add(WatchMode.GuideCate_WatchMode, buttons);
                    mBody_Buttons.Add(WatchMode.GuideCate_StopWatch, buttons);
                    var buttonsLow = new List<wParts>() { mParts_Body_Button1, mParts_Body_Button2, mParts_Body_Button3, mParts_Body_ButtonR };
                    mBody_Buttons.Add(WatchMode.GuideCate_DataRecall, buttonsLow);
                    mBody_Buttons.Add(WatchMode.GuideCate_Timer, buttonsLow);
                    mBody_Buttons.Add(WatchMode.GuideCate_WorldTime, new List<wParts>() { mParts_Body_Button3, mParts_Body_ButtonR });
                    mBody_Buttons.Add(WatchMode.GuideCate_Alarm, new List<wParts>() { mParts_Body_Button1, mParts_Body_Button3, mParts_Body_ButtonR });
                    break;

                case WatchMode.GuideDetail_TimeRecept:
                    mBody_Buttons.Add(WatchMode.GuideDetail_TimeRecept, new List<wParts>() { mParts_Body_Button1, mParts_Body_ButtonR });
                    break;
            }
        }

        /// <summary>
        /// Maps each PartsId used by the parts and alternative tables to an image resource name.
        /// ChangeAlternativeImage looks ids up here and leaves a part unchanged when an id is
        /// missing; Add throws on a repeated id, so the constructor gives this a fresh dictionary
        /// each time.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Guide
            mPartsResources.Add(PartsId.L28_w_guide_btns1, "qx_gy8_watch_guide_btns1");
            mPartsResources.Add(PartsId.L27_w_guide_btns2, "qx_gy8_watch_guide_btns2");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_gy8_watch_guide_btns3");
            mPartsResources.Add(PartsId.L25_w_guide_btns4, "qx_gy8_watch_guide_btns4");
            mPartsResources.Add(PartsId.L25_w_guide_btnsr, "qx_gy8_watch_guide_btnsr");
            mPartsResources.Add(PartsId.L31_w_guide_adjust, "qx_gy8_guide_adjust_face");

            // Connection mark and progress
            mPartsResources.Add(PartsId.L31_w_blutooth_mark, "qx_gy8_watch_face_blt");
            mPartsResources.Add(PartsId.L31_w_blt_no01, "qx_gy8_watch_face_blt_no01");
            mPartsResources.Add(PartsId.L31_w_blt_no02, "qx_gy8_watch_face_blt_no02");
            mPartsResources.Add(PartsId.L31_w_blt_no03, "qx_gy8_watch_face_blt_no03");
            mPartsResources.Add(PartsId.L31_w_blt_no04, "qx_gy8_watch_face_blt_no04");
            mPartsResources.Add(PartsId.L31_w_blt_no05, "qx_gy8_watch_face_blt_no05");
            mPartsResources.Add(PartsId.L31_w_blt_no06, "qx_gy8_watch_face_blt_no06");
            mPartsResources.Add(PartsId.L31_w_blt_no07, "qx_gy8_watch_face_blt_no07");
            mPartsResources.Add(PartsId.L31_w_blt_no08, "qx_gy8_watch_face_blt_no08");
            mPartsResources.Add(PartsId.L31_w_blt_no09, "qx_gy8_watch_face_blt_no09");
            mPartsResources.Add(PartsId.L31_w_blt_no10, "qx_gy8_watch_face_blt_no10");
            mPartsResources.Add(PartsId.L31_w_blt_no11, "qx_gy8_watch_face_blt_no11");
            mPartsResources.Add(PartsId.L31_w_blt_no12, "qx_gy8_watch_face_blt_no12");
            mPartsResources.Add(PartsId.L31_w_blt_no13, "qx_gy8_watch_face_blt_no13");
            mPartsResources.Add(PartsId.L31_w_blt_no14, "qx_gy8_watch_face_blt_no14");
            mPartsResources.Add(PartsId.L31_w_blt_no15, "qx_gy8_watch_face_blt_no15");
            mPartsResources.Add(PartsId.L31_w_blt_no16, "qx_gy8_watch_face_blt_no16");
            mPartsResources.Add(PartsId.L31_w_blt_no17, "qx_gy8_watch_face_blt_no17");
            mPartsResources.Add(PartsId.L31_w_blt_no18, "qx_gy8_watch_face_blt_no18");
            mPartsResources.Add(PartsId.L31_w_blt_no19, "qx_gy8_watch_face_blt_no19");
            mPartsResources.Add(PartsId.L31_w_blt_no20, "qx_gy8_watch_face_blt_no20");
            mPartsResources.Add(PartsId.L31_w_blutooth2, "qx_gy8_watch_face_step");

            // LCD marks
            mPartsResources.Add(PartsId.L31_w_lcd_dst, "qx_gy8_watch_face_dst");
            mPartsResources.Add(PartsId.L31_w_lcd_alarm, "qx_gy8_watch_face_bell");
            mPartsResources.Add(PartsId.L31_w_lcd_sig, "qx_gy8_watch_face_sig");
            mPartsResources.Add(PartsId.L31_w_lcd_step, "qx_gy8_watch_face_step");
            mPartsResources.Add(PartsId.L31_w_lcd_colon, "qx_gy8_watch_face_colon");
            mPartsResources.Add(PartsId.L31_w_lcd_dt, "qx_gy8_watch_face_dt");

            // Week
            mPartsResources.Add(PartsId.L31_w_sunday, "qx_gy8_watch_face_sun");
            mPartsResources.Add(PartsId.L31_w_monday, "qx_gy8_watch_face_mon");
            mPartsResources.Add(PartsId.L31_w_tuesday, "qx_gy8_watch_face_tue");
            mPartsResources.Add(PartsId.L31_w_wednesday, "qx_gy8_watch_face_wed");
            mPartsResources.Add(PartsId.L31_w_thursday, "qx_gy8_watch_face_thu");
            mPartsResources.Add(PartsId.L31_w_friday, "qx_gy8_watch_face_fri");
            mPartsResources.Add(PartsId.L31_w_saturday, "qx_gy8_watch_face_sat");

            // Large digits
            mPartsResources.Add(PartsId.L31_w_num_p, "qx_gy8_watch_face_p");
            mPartsResources.Add(PartsId.L31_w_num_00, "qx_gy8_watch_face_0");
            mPartsResources.Add(PartsId.L31_w_num_01, "qx_gy8_watch_face_1");
            mPartsResources.Add(PartsId.L31_w_num_02, "qx_gy8_watch_face_2");
            mPartsResources.Add(PartsId.L31_w_num_03, "qx_gy8_watch_face_3");
            mPartsResources.Add(PartsId.L31_w_num_04, "qx_gy8_watch_face_4");
            mPartsResources.Add(PartsId.L31_w_num_05, "qx_gy8_watch_face_5");
            mPartsResources.Add(PartsId.L31_w_num_06, "qx_gy8_watch_face_6");
            mPartsResources.Add(PartsId.L31_w_num_07, "qx_gy8_watch_face_7");
            mPartsResources.Add(PartsId.L31_w_num_08, "qx_gy8_watch_face_8");
            mPartsResources.Add(PartsId.L31_w_num_09, "qx_gy8_watch_face_9");

            // Medium digits
            mPartsResources.Add(PartsId.L31_w_num_min_00, "qx_gy8_watch_face_0_min");
            mPartsResources.Add(PartsId.L31_w_num_min_01, "qx_gy8_watch_face_1_min");
            mPartsResources.Add(PartsId.L31_w_num_min_02, "qx_gy8_watch_face_2_min");
            mPartsResources.Add(PartsId.L31_w_num_min_03, "qx_gy8_watch_face_3_min");
            mPartsResources.Add(PartsId.L31_w_num_min_04, "qx_gy8_watch_face_4_min");
            mPartsResources.Add(PartsId.L31_w_num_min_05, "qx_gy8_watch_face_5_min");
            mPartsResources.Add(PartsId.L31_w_num_min_06, "qx_gy8_watch_face_6_min");
            mPartsResources.Add(PartsId.L31_w_num_min_07, "qx_gy8_watch_face_7_min");
            mPartsResources.Add(PartsId.L31_w_num_min_08, "qx_gy8_watch_face_8_min");
            mPartsResources.Add(PartsId.L31_w_num_min_09, "qx_gy8_watch_face_9_min");

            // Small digits
            mPartsResources.Add(PartsId.L31_w_lcd_under_quota, "qx_gy8_watch_face_quota_under");
            mPartsResources.Add(PartsId.L31_w_lcd_under_hyphen, "qx_gy8_watch_face_bar_under");
            mPartsResources.Add(PartsId.L31_w_lcd_under_colon, "qx_gy8_watch_face_colon_under");
            mPartsResources.Add(PartsId.L31_w_num_under_p, "qx_gy8_watch_face_p_under");
            mPartsResources.Add(PartsId.L31_w_num_under_00, "qx_gy8_watch_face_0_under");
            mPartsResources.Add(PartsId.L31_w_num_under_01, "qx_gy8_watch_face_1_under");
            mPartsResources.Add(PartsId.L31_w_num_under_02, "qx_gy8_watch_face_2_under");
            mPartsResources.Add(PartsId.L31_w_num_under_03, "qx_gy8_watch_face_3_under");
            mPartsResources.Add(PartsId.L31_w_num_under_04, "qx_gy8_watch_face_4_under");
            mPartsResources.Add(PartsId.L31_w_num_under_05, "qx_gy8_watch_face_5_under");
            mPartsResources.Add(PartsId.L31_w_num_under_06, "qx_gy8_watch_face_6_under");
            mPartsResources.Add(PartsId.L31_w_num_under_07, "qx_gy8_watch_face_7_under");
            mPartsResources.Add(PartsId.L31_w_num_under_08, "qx_gy8_watch_face_8_under");
            mPartsResources.Add(PartsId.L31_w_num_under_09, "qx_gy8_watch_face_9_under");

            // Small red digits
            mPartsResources.Add(PartsId.L31_w_lcd_under_colon_red, "qx_gy8_watch_face_colon_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_p_red, "qx_gy8_watch_face_p_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_00_red, "qx_gy8_watch_face_0_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_01_red, "qx_gy8_watch_face_1_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_02_red, "qx_gy8_watch_face_2_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_03_red, "qx_gy8_watch_face_3_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_04_red, "qx_gy8_watch_face_4_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_05_red, "qx_gy8_watch_face_5_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_06_red, "qx_gy8_watch_face_6_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_07_red, "qx_gy8_watch_face_7_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_08_red, "qx_gy8_watch_face_8_under_red");
            mPartsResources.Add(PartsId.L31_w_num_under_09_red, "qx_gy8_watch_face_9_under_red");

            // Base
            mPartsResources.Add(PartsId.L30_w_line, "qx_gy8_watch_line");
            mPartsResources.Add(PartsId.L30_w_lcd_base, "qx_gy8_watch_lcd_base");
            mPartsResources.Add(PartsId.L30_w_lcd_base_red, "qx_gy8_watch_lcd_base_red");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_gy8_watch_bg");
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }

        /// <summary>
        /// Two-entry tables are indexed by the bool overload of ChangeAlternativeImage: index 0 for
        /// false selects the blank and index 1 for true selects the mark.
        /// </summary>
        private static readonly PartsId[] BlutoothParts = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_blutooth_mark
        };

        private static readonly PartsId[] DSTParts = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_lcd_dst
        };

        /// <summary>
        /// Indexed by the AM/PM slot value, so 0 shows nothing and 1 shows the P image.
        /// </summary>
        private static readonly PartsId[] Time_AMPM = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_p
        };
        private static readonly PartsId[] Time_AMPM_SizeS = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_under_p
        };
        private static readonly PartsId[] Time_AMPM_SizeS_Red = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_under_p_red
        };

        /// <summary>
        /// Order matches the invariant culture's abbreviated day names, Sunday first, so the index
        /// from ChangeDigitArrayImage picks the right image.
        /// </summary>
        private static readonly PartsId[] WeekDays = new PartsId[] {
            PartsId.L31_w_sunday, PartsId.L31_w_monday, PartsId.L31_w_tuesday, PartsId.L31_w_wednesday,
            PartsId.L31_w_thursday, PartsId.L31_w_friday, PartsId.L31_w_saturday
        };

        /// <summary>
        /// Zero-suppressed tables put the blank at index 0, so a leading zero vanishes while 1 to 9
        /// still show; they serve the first digit of hours, year, month and day.
        /// </summary>
        private static readonly PartsId[] Digits_SizeL_0Suppress = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04,
            PartsId.L31_w_num_05, PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };

        /// <summary>
        /// Full tables map index n to the image of digit n, zero included, for every digit after
        /// the first.
        /// </summary>
        private static readonly PartsId[] Digits_SizeL = new PartsId[] {
            PartsId.L31_w_num_00, PartsId.L31_w_num_01, PartsId.L31_w_num_02, PartsId.L31_w_num_03, PartsId.L31_w_num_04,
            PartsId.L31_w_num_05, PartsId.L31_w_num_06, PartsId.L31_w_num_07, PartsId.L31_w_num_08, PartsId.L31_w_num_09
        };

        private static readonly PartsId[] Digits_SizeM = new PartsId[] {
            PartsId.L31_w_num_min_00, PartsId.L31_w_num_min_01, PartsId.L31_w_num_min_02, PartsId.L31_w_num_min_03, PartsId.L31_w_num_min_04,
            PartsId.L31_w_num_min_05, PartsId.L31_w_num_min_06, PartsId.L31_w_num_min_07, PartsId.L31_w_num_min_08, PartsId.L31_w_num_min_09
        };

        private static readonly PartsId[] Digits_SizeS_0Suppress = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_under_01, PartsId.L31_w_num_under_02, PartsId.L31_w_num_under_03, PartsId.L31_w_num_under_04,
            PartsId.L31_w_num_under_05, PartsId.L31_w_num_under_06, PartsId.L31_w_num_under_07, PartsId.L31_w_num_under_08, PartsId.L31_w_num_under_09
        };

        private static readonly PartsId[] Digits_SizeS = new PartsId[] {
            PartsId.L31_w_num_under_00, PartsId.L31_w_num_under_01, PartsId.L31_w_num_under_02, PartsId.L31_w_num_under_03, PartsId.L31_w_num_under_04,
            PartsId.L31_w_num_under_05, PartsId.L31_w_num_under_06, PartsId.L31_w_num_under_07, PartsId.L31_w_num_under_08, PartsId.L31_w_num_under_09
        };

        private static readonly PartsId[] Digits_SizeS_Red_0Suppress = new PartsId[] {
            PartsId.L0_w_blank, PartsId.L31_w_num_under_01_red, PartsId.L31_w_num_under_02_red, PartsId.L31_w_num_under_03_red, PartsId.L31_w_num_under_04_red,
            PartsId.L31_w_num_under_05_red, PartsId.L31_w_num_under_06_red, PartsId.L31_w_num_under_07_red, PartsId.L31_w_num_under_08_red, PartsId.L31_w_num_under_09_red
        };

        private static readonly PartsId[] Digits_SizeS_Red = new PartsId[] {
            PartsId.L31_w_num_under_00_red, PartsId.L31_w_num_under_01_red, PartsId.L31_w_num_under_02_red, PartsId.L31_w_num_under_03_red, PartsId.L31_w_num_under_04_red,
            PartsId.L31_w_num_under_05_red, PartsId.L31_w_num_under_06_red, PartsId.L31_w_num_under_07_red, PartsId.L31_w_num_under_08_red, PartsId.L31_w_num_under_09_red
        };

        /// <summary>
        /// Its size matches BODY_WIDTH and BODY_HEIGHT.
        /// </summary>
        private static readonly wParts mParts_Body_Bg = new WPartsQXGY8(PartsCate.Outer) { ResId = PartsId.L1_w_bg, Width = 244, Height = 460 };
        // 通常時の文字盤。
        private static readonly wParts mParts_Face_LCD = new WPartsQXGY8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_lcd_base };
        /// <summary>
        /// Used only in the WorldTimeTop base list added by InitWatchParts.
        /// </summary>
        private static readonly wParts mParts_Face_LCD_Red = new WPartsQXGY8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_lcd_base_red };
        private static readonly wParts mParts_Face_Line = new WPartsQXGY8(PartsCate.LCDWindow) { ResId = PartsId.L30_w_line };
        private static readonly wParts mParts_Face_Blt_Display = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blutooth2 };
        private static readonly wParts mParts_Face_Blt_Blutooth = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blutooth_mark, AltImages = BlutoothParts };
        /// <summary>
        /// DigitPos here numbers a progress segment, stored in mProgressImageArray slot DigitPos
        /// minus 1.
        /// </summary>
        private static readonly wParts mParts_Face_Blt_No01 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no01, DigitPos = 1 };
        private static readonly wParts mParts_Face_Blt_No02 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no02, DigitPos = 2 };
        private static readonly wParts mParts_Face_Blt_No03 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no03, DigitPos = 3 };
        private static readonly wParts mParts_Face_Blt_No04 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no04, DigitPos = 4 };
        private static readonly wParts mParts_Face_Blt_No05 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no05, DigitPos = 5 };
        private static readonly wParts mParts_Face_Blt_No06 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no06, DigitPos = 6 };
        private static readonly wParts mParts_Face_Blt_No07 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no07, DigitPos = 7 };
        private static readonly wParts mParts_Face_Blt_No08 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no08, DigitPos = 8 };
        private static readonly wParts mParts_Face_Blt_No09 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no09, DigitPos = 9 };
        private static readonly wParts mParts_Face_Blt_No10 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no10, DigitPos = 10 };
        private static readonly wParts mParts_Face_Blt_No11 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no11, DigitPos = 11 };
        private static readonly wParts mParts_Face_Blt_No12 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no12, DigitPos = 12 };
        private static readonly wParts mParts_Face_Blt_No13 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no13, DigitPos = 13 };
        private static readonly wParts mParts_Face_Blt_No14 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no14, DigitPos = 14 };
        private static readonly wParts mParts_Face_Blt_No15 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no15, DigitPos = 15 };
        private static readonly wParts mParts_Face_Blt_No16 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no16, DigitPos = 16 };
        private static readonly wParts mParts_Face_Blt_No17 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no17, DigitPos = 17 };
        private static readonly wParts mParts_Face_Blt_No18 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no18, DigitPos = 18 };
        private static readonly wParts mParts_Face_Blt_No19 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no19, DigitPos = 19 };
        private static readonly wParts mParts_Face_Blt_No20 = new WPartsQXGY8(PartsCate.BlutoothDisplay) { ResId = PartsId.L31_w_blt_no20, DigitPos = 20 };



        /// <summary>
        /// One static descriptor shared by every mode's DST view, which is why the bool overload
        /// resets its AltIndex after each use.
        /// </summary>
        private static readonly wParts mParts_Face_DST = new WPartsQXGY8(PartsCate.TimeDST) { ResId = PartsId.L31_w_lcd_dst, AltImages = DSTParts };
        private static readonly wParts mParts_Face_Alarm = new WPartsQXGY8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_alarm };
        private static readonly wParts mParts_Face_Sig = new WPartsQXGY8(PartsCate.LCDDisplay) { ResId = PartsId.L31_w_lcd_sig };

        private static readonly wParts mParts_Face_TimeColon = new WPartsQXGY8(PartsCate.TimeColon) { ResId = PartsId.L31_w_lcd_colon };
        private static readonly wParts mParts_Face_TimeColon_HT = new WPartsQXGY8(PartsCate.HTTimeColon) { ResId = PartsId.L31_w_lcd_under_colon_red };
        /// <summary>
        /// Both hyphens use the same image and differ only by OffsetX.
        /// </summary>
        private static readonly wParts mParts_Face_DateHyphen1 = new WPartsQXGY8(PartsCate.DateHyphen) { ResId = PartsId.L31_w_lcd_under_hyphen, OffsetX = -11 };
        private static readonly wParts mParts_Face_DateHyphen0 = new WPartsQXGY8(PartsCate.DateHyphen) { ResId = PartsId.L31_w_lcd_under_hyphen, OffsetX = 15 };
        private static readonly wParts mParts_Face_DateQuotation = new WPartsQXGY8(PartsCate.DateQuotation) { ResId = PartsId.L31_w_lcd_under_quota };
        private static readonly wParts mParts_Face_DT = new WPartsQXGY8(PartsCate.DotMatrix) { ResId = PartsId.L31_w_lcd_dt };

        /// <summary>
        /// DigitPos is the slot in the 21-entry digit array; the blank ResId is the image used when
        /// the index is -1.
        /// </summary>
        private static readonly wParts mParts_Face_Week = new WPartsQXGY8(PartsCate.FaceWeek) { ResId = PartsId.L0_w_blank, AltImages = WeekDays, DigitPos = 0 };
        private static readonly wParts mParts_Face_TimeP = new WPartsQXGY8(PartsCate.TimeP) { ResId = PartsId.L0_w_blank, AltImages = Time_AMPM, DigitPos = 1 };
        private static readonly wParts mParts_Face_TimeH1 = new WPartsQXGY8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL_0Suppress, DigitPos = 2, OffsetX = -36 };
        private static readonly wParts mParts_Face_TimeH0 = new WPartsQXGY8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 3, OffsetX = -21 };
        private static readonly wParts mParts_Face_TimeM1 = new WPartsQXGY8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 4, OffsetX = 0 };
        private static readonly wParts mParts_Face_TimeM0 = new WPartsQXGY8(PartsCate.FaceTime) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeL, DigitPos = 5, OffsetX = 15 };
        private static readonly wParts mParts_Face_TimeS1 = new WPartsQXGY8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 6, OffsetX = 33 };
        private static readonly wParts mParts_Face_TimeS0 = new WPartsQXGY8(PartsCate.FaceSecond) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeM, DigitPos = 7, OffsetX = 45 };

        /// <summary>
        /// Lower-row parts fill slots 14 to 20 and use the red small tables.
        /// </summary>
        private static readonly wParts mParts_Face_TimeP_HT = new WPartsQXGY8(PartsCate.HTTimeP) { ResId = PartsId.L0_w_blank, AltImages = Time_AMPM_SizeS_Red, DigitPos = 14 };
        /// <summary>
        /// These reuse the FaceDate layout, so they share the date digits' size and vertical
        /// offset.
        /// </summary>
        private static readonly wParts mParts_Face_TimeH1_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red_0Suppress, DigitPos = 15, OffsetX = -26 };
        private static readonly wParts mParts_Face_TimeH0_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red, DigitPos = 16, OffsetX = -16 };
        private static readonly wParts mParts_Face_TimeM1_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red, DigitPos = 17, OffsetX = 0 };
        private static readonly wParts mParts_Face_TimeM0_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red, DigitPos = 18, OffsetX = 10 };
        private static readonly wParts mParts_Face_TimeS1_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red, DigitPos = 19, OffsetX = 26 };
        private static readonly wParts mParts_Face_TimeS0_HT = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_Red, DigitPos = 20, OffsetX = 36 };

        //Date
        private static readonly wParts mParts_Face_DateY1 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_0Suppress, DigitPos = 8, OffsetX = -26 };
        private static readonly wParts mParts_Face_DateY0 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS, DigitPos = 9, OffsetX = -16 };
        private static readonly wParts mParts_Face_DateM1 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_0Suppress, DigitPos = 10, OffsetX = 0 };
        private static readonly wParts mParts_Face_DateM0 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS, DigitPos = 11, OffsetX = 10 };
        private static readonly wParts mParts_Face_DateD1 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS_0Suppress, DigitPos = 12, OffsetX = 26 };
        private static readonly wParts mParts_Face_DateD0 = new WPartsQXGY8(PartsCate.FaceDate) { ResId = PartsId.L0_w_blank, AltImages = Digits_SizeS, DigitPos = 13, OffsetX = 36 };

        //Guide
        private static readonly wParts mParts_Body_Button1 = new WPartsQXGY8(PartsCate.GuideButton) { ResId = PartsId.L28_w_guide_btns1 };
        private static readonly wParts mParts_Body_Button2 = new WPartsQXGY8(PartsCate.GuideButton) { ResId = PartsId.L27_w_guide_btns2 };
        private static readonly wParts mParts_Body_Button3 = new WPartsQXGY8(PartsCate.GuideButton) { ResId = PartsId.L26_w_guide_btns3 };
        private static readonly wParts mParts_Body_Button4 = new WPartsQXGY8(PartsCate.GuideButton) { ResId = PartsId.L25_w_guide_btns4 };
        /// <summary>
        /// The object initializer runs after the constructor, so this Height replaces the 124 set
        /// for GuideButton.
        /// </summary>
        private static readonly wParts mParts_Body_ButtonR = new WPartsQXGY8(PartsCate.GuideButton) { ResId = PartsId.L25_w_guide_btnsr, Height = 270 };

        private static readonly wParts mParts_Guide_Adjust = new WPartsQXGY8(PartsCate.Face) { ResId = PartsId.L31_w_guide_adjust };

        #region overrides

        /// <summary>
        /// Static and empty; nothing in this class adds hand types, so both lists stay empty.
        /// </summary>
        private static readonly List<HandType> mHandTypes = new List<HandType>();
        private static readonly List<HandType> mFlashHandTypes = new List<HandType>();

        #endregion

        /// <summary>
        /// Part descriptor for this model: adds per-category layout, flags that sort parts into the
        /// lookup tables, and the alternative-image table with its cached index.
        /// </summary>
        private class WPartsQXGY8 : wParts {
            internal override bool IsFlashHands { get { return false; } }

            internal bool IsDigitalDigit {
                get {
                    // The range test depends on the declaration order of PartsCate: every category
                    // declared from TimeColon to FaceDate counts as a digit part.
                    return (mPartsCategory == PartsCate.TimeP
                        || mPartsCategory == PartsCate.HTTimeP
                        || (PartsCate.TimeColon <= mPartsCategory && mPartsCategory <= PartsCate.FaceDate));
                }
            }

            internal bool IsDSTPart {
                get {
                    return (mPartsCategory == PartsCate.TimeDST);
                }
            }

            /// <summary>
            /// Connection-display parts other than the mark and the connection background are
            /// treated as progress segments.
            /// </summary>
            internal bool IsProgression {
                get {
                    return ((mPartsCategory == PartsCate.BlutoothDisplay)
                        && ResId != PartsId.L31_w_blutooth_mark
                        && ResId != PartsId.L31_w_blutooth2);
                }
            }

            /// <summary>
            /// Only the part whose ResId is the mark counts, so the connection background is
            /// excluded.
            /// </summary>
            internal bool IsBlutoothPart {
                get {
                    return ((mPartsCategory == PartsCate.BlutoothDisplay)
                        && ResId == PartsId.L31_w_blutooth_mark);
                }
            }

            /// <summary>
            /// Sets size, offset and anchor per category; object initializers at the declarations
            /// run afterwards and can override them. Categories not listed keep the base-class
            /// values.
            /// </summary>
            internal WPartsQXGY8(PartsCate aPartCategory) : base(aPartCategory) {
                switch (aPartCategory) {
                    case PartsCate.Face:
                        mSize = 110;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize;
                        Height = mSize;
                        break;

                    case PartsCate.GuideButton:

                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 244;
                        Height = 124;
                        break;

                    case PartsCate.WatchOutSide:
                    case PartsCate.FaceBaseLayer:
                    case PartsCate.TokijiLayer:
                    case PartsCate.LCDWindowRight:
                    case PartsCate.FaceTimeRight:
                        break;

                    case PartsCate.BlutoothWindow:
                    case PartsCate.BlutoothDisplay:
                        mSize = 29;
                        OffsetX = 30;
                        OffsetY = -15;
                        Width = mSize;
                        Height = mSize;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.LCDWindow:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 150;
                        Height = 134;
                        break;

                    case PartsCate.LCDDisplay:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 150;
                        Height = 134;
                        break;

                    case PartsCate.DotMatrix:
                        mSize = 0;
                        OffsetX = 2;
                        OffsetY = -28;
                        Width = 39;
                        Height = 13;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.TimeP:
                        mSize = 0;
                        OffsetX = -47;
                        OffsetY = 16.5;
                        Width = 5;
                        Height = 25;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.DateQuotation:
                        mSize = 0;
                        OffsetX = -36;
                        OffsetY = 41.5;
                        Width = 4;
                        Height = 15;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;


                    case PartsCate.HTTimeP:
                        mSize = 0;
                        OffsetX = -36;
                        OffsetY = 41.5;
                        Width = 4;
                        Height = 15;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.HTTimeColon:
                        mSize = 0;
                        OffsetX = -11;
                        OffsetY = 41.5;
                        Width = 4;
                        Height = 15;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.TimeDST:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = -15;
                        Width = 11;
                        Height = 4;
                        IsTopOrigin = true;
                        break;

                    case PartsCate.DateHyphen:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 41.5;
                        Width = 4;
                        Height = 15;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.TimeColon:
                        mSize = 0;
                        OffsetX = -15;
                        OffsetY = 16.5;
                        Width = 5;
                        Height = 25;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceWeek:
                        mSize = 0;
                        OffsetX = 2;
                        OffsetY = -28;
                        Width = 39;
                        Height = 13;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceTime:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 16.5;
                        Width = 14;
                        Height = 25;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceSecond:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 16.5;
                        Width = 11;
                        Height = 20;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;

                    case PartsCate.FaceDate:
                        mSize = 0;
                        OffsetX = 0;
                        OffsetY = 41.5;
                        Width = 10;
                        Height = 15;
                        IsRightOrigin = true;
                        IsBottomOrigin = true;
                        break;
                }
            }

            /// <summary>
            /// Packs the category into the high bits and the resource id from bit 8 up, then XORs
            /// DigitPos and the OffsetX hash: category 3 with ResId 5 gives 50331648 ^ 1280 before
            /// the last two terms.
            /// </summary>
            public override int GetHashCode() {
                int catehash = (int)mPartsCategory << 24;
                int reshash = (int)ResId << 8;
                int digpos = DigitPos;
                var hashox = OffsetX.GetHashCode();
                return catehash ^ reshash ^ digpos ^ hashox;
            }

            /// <summary>
            /// Alternative images indexed by display value; null for parts that only ever show
            /// their ResId.
            /// </summary>
            internal PartsId[] AltImages { get; set; }

            /// <summary>
            /// Index of the image last applied, with -1 meaning none applied or a redraw forced. It
            /// lives on the shared static descriptor, so every view built from the part, in any
            /// instance, shares this one cache.
            /// </summary>
            internal int AltIndex { get; set; } = -1;

            /// <summary>
            /// Slot in the digit array or the progress array; -1 means the part is not a numbered
            /// digit.
            /// </summary>
            internal int DigitPos { get; set; } = -1;
        }

        /// <summary>
        /// Pairs a shared part descriptor with the view created from it: the part holds the cached
        /// AltIndex and the alternative table, and the view receives images, visibility and
        /// opacity.
        /// </summary>
        private class PartAndView {
            internal PartAndView(WPartsQXGY8 aPart = null, View aView = null) {
                Part = aPart;
                View = aView;
            }

            internal WPartsQXGY8 Part { get; private set; }
            internal View View { get; private set; }
        }

        /// <summary>
        /// WT values go to the upper slots 1 to 7 and HT values to the lower slots 14 to 20 in
        /// ChangeDigitalPartImage.
        /// </summary>
        private enum DigitalPart {
            WTAmPm, WTHour, WTMinute, WTSecond,
            HTAmPm, HTHour, HTMinute, HTSecond
        }
    }
}
