/*
 * Builds and updates the layered image view of one watch model for its menu, hand-adjust, guide
 * and Bluetooth-guidance screens. The constructor registers resource names, picks a body image by
 * the requested top-level mode, lets InitWatchParts add screen-specific looks to per-mode tables
 * of static wParts, and then runs one InitWatch_* method that turns those tables into images and
 * records per-tab hand sets in mModeChangeHandSetMap. Afterwards the Change*Mode methods switch
 * mCurrentWatchDisplayMode and part visibility, and the AdJustHands* methods turn a DateTime into
 * angles for the images of the active hand set. Resources must exist before parts, InitWatchParts
 * must run before InitWatch_*, and both may run only once per instance, because every table is
 * filled with Dictionary.Add. The nested WPartsQXMZ1 fixes size and offset per part category, and
 * HandAnglesQXMz1 supplies the fixed world-time pose of the adjust screens.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// Each instance is built for one top-level mode and keeps it in mCurrentWatchMode. The
    /// Change*Mode methods below compare against that value and return early on a mismatch, so
    /// moving between menu, hand adjust, guide and Bluetooth guidance needs a new instance, while
    /// tabs or steps inside one of them only change mCurrentWatchDisplayMode.
    /// </summary>
    internal class WatchViewQXMZ1 : WatchView
    {
        /// <summary>
        /// The guide-category and Bluetooth-guidance modes report the guide base width of 290. All
        /// other modes report the 280 of the plain background.
        /// </summary>
        internal override double BODY_WIDTH
        {
            // Reads mCurrentWatchMode, the mode fixed at construction, not the display mode, so
            // switching menu tabs or adjust steps never changes the reported size.
            get
            {
                WatchMode s = mCurrentWatchMode;
                // BtOnGuidance_ContactRegiMode has no case of its own in the constructor; it
                // reaches the inner default branch, which builds on the 290 x 470 guide base. For
                // the sub-modes the constructor skips, mCurrentWatchMode is never assigned there,
                // so the answer depends on the value WatchView starts it with.
                if(s == WatchMode.GuideCategory || s == WatchMode.BtOnGuidance || s == WatchMode.BtOnGuidance_ContactRegiMode)
                {
                    return 290;
                }
                else
                {
                    // For example, an instance built for AdjustHand or DordarioMenu returns 280
                    // here, the width given to mParts_Body_Bg.
                    return 280;
                }
            }
        }
        /// <summary>
        /// Height follows the same split as BODY_WIDTH: 470 for the guide and Bluetooth-guidance
        /// modes, 460 otherwise.
        /// </summary>
        internal override double BODY_HEIGHT
        {
            // Uses the same three-mode test as BODY_WIDTH. A mode added to one list needs adding
            // to the other too, or width and height would come from different bodies.
            get
            {
                WatchMode s = mCurrentWatchMode;
                if(s == WatchMode.GuideCategory || s == WatchMode.BtOnGuidance || s == WatchMode.BtOnGuidance_ContactRegiMode)
                {
                    return 470;
                }
                else
                {
                    return 460;
                }
            }
        }

        /// <summary>
        /// Returns the static mHandTypes list itself, not a copy, so every instance of this view
        /// shares it and a caller that modified it would change it for all of them.
        /// </summary>
        protected override List<HandType> HandTypes()
        {
            return mHandTypes;
        }
        /// <summary>
        /// Shares its list the same way as HandTypes; these are the seven rotating hands without
        /// the date wheel and the weekday part.
        /// </summary>
        protected override List<HandType> FlashHandTypes()
        {
            return mFlashHandTypes;
        }
        /// <summary>
        /// 180 matches the Face and Tokiji part size set in WPartsQXMZ1.
        /// </summary>
        protected override double FlashGlassSize() { return 180; }


        /// <summary>
        /// Per-mode part tables. The Default entry is the look used when a screen has no entry of
        /// its own. InitWatchParts adds the screen-specific entries, so these fields are readonly
        /// references whose contents still change after construction.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_DateWheel = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_DateWheel }
        };
        /// <summary>
        /// The dial is two stacked images, the black one first and then the printed one. The
        /// AdjustHand entry added later swaps the top image for the half-transparent version.
        /// </summary>
        readonly Dictionary<WatchMode, List<wParts>> mFace_MojibanLayer = new Dictionary<WatchMode, List<wParts>>()
        {
            { WatchMode.Default, new List<wParts>{ mParts_Face_Timepiece_Black, mParts_Face_Timepiece } }
        };

        /// <summary>
        /// Starts empty. Only the menu (pre-connect tab) and Bluetooth-guidance setups add the
        /// connect mark.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_EffectLayer = new Dictionary<WatchMode, wParts>();
        /// <summary>
        /// Function window base. Only the AdjustHand setup adds entries, one per step; the menu and
        /// Bluetooth guidance use the Default plain base.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_FuncBaseLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_FuncBase }
        };
        /// <summary>
        /// World-time window base. The menu adds a red look for WorldTimeTop only, and the
        /// AdjustHand setup adds a White or Half look per step.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_WTBaseLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Win_WTBase }
        };
        /// <summary>
        /// 24-hour window base. Only AdjustHand adds entries: the White2 look in step 1_2_3_6 and
        /// Half in the other steps.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_24hBaseLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_HomeTimeHour24 }
        };
        /// <summary>
        /// Tokiji ring. Its Default is the Inactive look; four menu tabs and Bluetooth guidance
        /// switch to White, and AdjustHand adds White2 for step 1_2_3_6 and Half for the other
        /// steps.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mFace_TokijiLayer = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Face_Tokiji_Inactive }
        };

        /// <summary>
        /// The hand tables below use the same key scheme. The 24-hour home hand gets no
        /// menu-specific entry, so all menu tabs share its Default look and, in
        /// InitWatch_forDordarioMenu, a single image.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour24 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour24 }
        };
        /// <summary>
        /// World-time hour hand: WorldTimeTop adds the red look; the other menu tabs stay on
        /// Default.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_WorldTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeHour12 }
        };
        readonly Dictionary<WatchMode, wParts> mHand_WorldTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeMinute }
        };
        /// <summary>
        /// The AP hand is the image every hand set maps to 時分の24時間針, so it receives the world-time
        /// Hour24Angle.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_WorldTimeAP = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_WorldTimeAP }
        };
        /// <summary>
        /// The function hand is the image every hand set maps to 時分の曜日部品, so weekday angles rotate
        /// it.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_Function1 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_FuncHand }
        };
        /// <summary>
        /// Home-time hour hand: White for four menu tabs, CountdownAlarm and Bluetooth guidance;
        /// Utility keeps the Default look.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_HomeTimeHour12 = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeHour12 }
        };
        /// <summary>
        /// Home-time minute hand: White for the same four menu tabs as the hour hand and for
        /// Bluetooth guidance, but not for CountdownAlarm.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_HomeTimeMinute = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeMinute }
        };
        /// <summary>
        /// Home-time second hand follows the minute hand's pattern exactly.
        /// </summary>
        readonly Dictionary<WatchMode, wParts> mHand_HomeTimeSecond = new Dictionary<WatchMode, wParts>()
        {
            { WatchMode.Default, mParts_Hand_HomeTimeSecond }
        };
        /// <summary>
        /// Starts empty. Only the mission-stamp tab of the menu gets a button image.
        /// </summary>
        readonly Dictionary<WatchMode, List<wParts>> mBody_Buttons = new Dictionary<WatchMode, List<wParts>>();

        //------------------
        //  constractor
        public WatchViewQXMZ1(WatchMode aWatchMode)
        {
            // The resource map is created and filled before any part is built, because every
            // branch below creates images from parts.
            mPartsResources = new Dictionary<PartsId, string>();
            InitWatchModelResources();
            // The outer switch splits the requested mode into sub-modes, which build nothing here,
            // and top-level modes, which get a body, parts and hand sets.
            switch(aWatchMode)
            {
                // Menu tabs, hand-adjust steps and guide categories are display modes inside a
                // top-level view and are handled by ChangeDordarioMenuMode, ChangeAdjustHandMode
                // and ChangeGuideCategory on an instance already built for the parent mode. Passed
                // to the constructor, they leave mCurrentWatchMode unassigned here, create no
                // body, parts or hand sets, and skip the flash-layer call below.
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
                case WatchMode.AdjustHand_Execute_Hand1_2_3_6:
                case WatchMode.AdjustHand_Execute_Hand1_3_5:
                case WatchMode.AdjustHand_Execute_Hand2:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_6:
                case WatchMode.AdjustHand_Execute_Hand2_3_4_7:
                case WatchMode.AdjustHand_Execute_Hand2_4:
                case WatchMode.AdjustHand_Execute_Hand3:
                case WatchMode.AdjustHand_Execute_Hand4:
                case WatchMode.AdjustHand_Execute_Hand5:
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                case WatchMode.AdjustHand_Execute_Hand6:
                case WatchMode.AdjustHand_Execute_Hand6_7_8:
                case WatchMode.AdjustHand_Execute_Hand6_8_10:
                case WatchMode.AdjustHand_Execute_Hand9:

                case WatchMode.GuideCate_WorldTime:
                case WatchMode.GuideCate_StopWatch:
                case WatchMode.GuideCate_Timer:
                case WatchMode.GuideCate_Alarm:
                case WatchMode.GuideCate_DataRecall:
                case WatchMode.GuideCate_WatchMode:
                case WatchMode.GuideCate_TideGraph:
                case WatchMode.GuideCate_Dive:
                    // On this path no field of this class is touched apart from the resource map,
                    // so the per-mode tables keep only their Default entries because
                    // InitWatchParts never runs.
                    break;
                default:
                    // This is the only assignment of mCurrentWatchMode in this class; BODY_WIDTH,
                    // BODY_HEIGHT and the three Change*Mode guards all read it.
                    mCurrentWatchMode = aWatchMode;

                    // The hand-set map must exist before InitWatchParts and the InitWatch_*
                    // methods run, since they Add into it. It is created per instance, so each
                    // view starts empty. Adding a second set for the same mode would throw.
                    mModeChangeHandSetMap = new Dictionary<WatchMode, Dictionary<HandType, DordarioImage>>();
                    // InitWatchParts adds mode-specific entries into the instance layer
                    // dictionaries, and it must run before the InitWatch_* methods read them. It
                    // runs once per instance. A second call for the same mode would hit duplicate
                    // keys in Dictionary.Add and throw.
                    InitWatchParts(mCurrentWatchMode);
                    // mCurrentWatchMode equals aWatchMode here, so each case below is a top-level
                    // mode chosen by the caller.
                    switch(mCurrentWatchMode)
                    {
                        case WatchMode.DordarioMenu:
                            // The body image is built from the 280 x 460 background part, whose
                            // ResId L1_w_bg has its resource name in the map filled above.
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg)
                            };
                            // The menu and Bluetooth-guidance bodies take the opacity defined on
                            // the background part.
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;
                            // The face base layer takes a single part rather than a per-mode
                            // table, so it has one look in every tab; only the menu, adjust-hand
                            // and Bluetooth-guidance setups create it, never the guide setups.
                            CreateParts_simple(mParts_Face_BaseLayer);
                            // The body is attached after the face base layer has been created and
                            // before any InitWatch_* part exists.
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // InitWatch_forDordarioMenu reads the tables that InitWatchParts just
                            // extended for DordarioMenu; without that step every tab would get
                            // only the Default looks.
                            InitWatch_forDordarioMenu();
                            break;
                        case WatchMode.AdjustHand:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg)
                            };
                            // The hand-adjust screen always dims the body to half, whatever
                            // opacity the background part carries, so the highlighted parts stand
                            // out.
                            mWatchBody.Opacity = 0.5;
                            // The 0.5 set above applies to mWatchBody only; the face base layer is
                            // created with whatever CreateParts_simple gives it.
                            CreateParts_simple(mParts_Face_BaseLayer);
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // The step-specific looks come from the AdjustHand entries
                            // InitWatchParts added, such as the Half parts at 0.5 opacity.
                            InitWatch_forAdjustHand();
                            break;
                        // The guide screen uses the larger guide base (290 x 470) and no face base
                        // layer. It creates no hands here; InitWatch_forGuideCategory only
                        // prepares an empty image-list map.
                        case WatchMode.GuideCategory:
                            // No opacity is set on this body, unlike the menu and
                            // Bluetooth-guidance bodies.
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Guide)
                            };
                            AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                            InitWatch_forGuideCategory();
                            break;
                        // Bluetooth guidance is built like the menu body (background, its opacity,
                        // face base layer) but with one fixed set of parts instead of per-tab
                        // copies.
                        case WatchMode.BtOnGuidance:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Bg)
                            };
                            mWatchBody.Opacity = mParts_Body_Bg.Opacity;
                            CreateParts_simple(mParts_Face_BaseLayer);
                            AddChildrenOrigin(mParts_Body_Bg, mWatchBody);
                            // InitWatch_forBlutoothOn also sets mCurrentWatchDisplayMode itself,
                            // which the menu and adjust setups leave to later Change*Mode calls.
                            InitWatch_forBlutoothOn();
                            break;
                        // Any other top-level mode gets the guide base and records the mode as the
                        // display mode. No hand images are created.
                        default:
                            mWatchBody = new DordarioImage
                            {
                                Source = GetImageSource(mParts_Body_Guide)
                            };
                            AddChildrenOrigin(mParts_Body_Guide, mWatchBody);
                            // InitWatch only records the display mode and no hand set is
                            // registered for it, so the AdJustHands* methods find no hand map on
                            // this instance.
                            InitWatch(mCurrentWatchMode);
                            break;
                    }
                    // This runs after the body and all parts exist, for every top-level mode.
                    AddChildrenRelativeWatchBodyForFlashLayer();
                    break;
            }
        }

        /// <summary>
        /// Sets home-time hands, date wheel and weekday part from one DateTime. If no hand map
        /// exists for the current display mode, nothing is moved and mHomeCityDateTime is not
        /// stored either.
        /// </summary>
        protected override void AdJustHandsHomeTime(DateTime aDateTime)
        {
            // On a menu tab with no registered set, such as CountdownAlarm or StatusTop, this
            // lookup finds nothing and the call has no effect.
            Dictionary<HandType, DordarioImage> handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if(handMap != null)
            {
                mHomeCityDateTime = aDateTime;

                // HandAngles derives all four home-time angles from this one DateTime, so hour,
                // minute, second and 24-hour hands stay consistent with each other.
                HandAngles handAngles = new HandAngles(aDateTime);

                // The date wheel follows the day of month and the weekday part follows DayOfWeek,
                // so both come from the same DateTime as the hands.
                double dateWheelAngle = GetDateWheelAngle(aDateTime.Day);
                // For example, a Friday gives GetCalendarAngle 270 + 12 × 5 = 330 degrees.
                double calWheelAngle = GetCalendarAngle(aDateTime.DayOfWeek);

                // In every menu tab set, 汎用針24 maps to the single shared 24-hour image, so this
                // call moves the same image whichever tab is active.
                ChangeImageAngle(handMap, HandType.汎用針24, handAngles.Hour24Angle);   //  汎用針_24（HandType_24)
                ChangeImageAngle(handMap, HandType.汎用針12h, handAngles.Hour12Angle);  //  HandType_h
                ChangeImageAngle(handMap, HandType.汎用針_分, handAngles.MinuteAngle);    //  HandType_m
                ChangeImageAngle(handMap, HandType.汎用針_秒, handAngles.SecondAngle);    //  汎用針_秒（HandType_s)
                // The date wheel is a hand-set entry like the hands, so it turns through the same
                // ChangeImageAngle path; in the menu sets it is the one shared imgFace_DateWheel.
                ChangeImageAngle(handMap, HandType.時分の日付部品, dateWheelAngle);           //  時分の日付（HandType_date)
                // Every hand set in this class maps 時分の曜日部品 to the function hand image, so this
                // weekday angle turns that hand; a Friday sets it to 330.
                ChangeImageAngle(handMap, HandType.時分の曜日部品, calWheelAngle);           //  時分の曜日（HandType_week)
            }
        }
        /// <summary>
        /// Sets only the three world-time hands. The date and weekday parts stay tied to home time.
        /// </summary>
        protected override void AdJustHandsWorldTime(DateTime aDateTime)
        {
            // Uses the same hand-map lookup as AdJustHandsHomeTime, so it does nothing on a
            // display mode without a registered set.
            Dictionary<HandType, DordarioImage> handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            if(handMap != null)
            {
                // As with the home time, mWorldCityDateTime is stored only when a hand set exists.
                mWorldCityDateTime = aDateTime;

                // Only Hour24Angle, Hour12Angle and MinuteAngle of this object are used; its
                // second angle is ignored.
                HandAngles handAngles = new HandAngles(aDateTime);

                // 時分の24時間針 is the AP hand image in every hand set built here.
                ChangeImageAngle(handMap, HandType.時分の24時間針, handAngles.Hour24Angle);
                ChangeImageAngle(handMap, HandType._針時分の12時針, handAngles.Hour12Angle);
                ChangeImageAngle(handMap, HandType.時分の分針, handAngles.MinuteAngle);
            }
        }
        /// <summary>
        /// Sets the weekday part to a raw angle from the caller, without the GetCalendarAngle
        /// mapping. Pass a value on that 270 + 12-per-day scale to stay consistent.
        /// </summary>
        internal override void AdjustWeek(double aAngle)
        {
            // Uses the same lookup as the AdJustHands* methods. For example, AdjustWeek(294) gives
            // the position GetCalendarAngle gives Tuesday (270 + 12 × 2).
            Dictionary<HandType, DordarioImage> handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));

            if(handMap != null)
            {
                ChangeImageAngle(handMap, HandType.時分の曜日部品, aAngle);   //  時分の曜日（HandType_week)
            }
        }


        /// <summary>
        /// CASIO MENUの時画像を切り替える
        /// </summary>
        /// <param name="aWatchMode"></param>
        internal override void ChangeDordarioMenuMode(WatchMode aWatchMode)
        {
            // Ignored unless the view was built for CasioMenu, because only that setup registers
            // the menu tab image sets.
            if(mCurrentWatchMode != WatchMode.DordarioMenu)
            {
                return;
            }

            Log.Debug("", "WatchViewQXMZ1.ChangeCasioMenuMode({0})", aWatchMode);

            // Later AdJustHands* calls pick their hand set through this value, so from now on they
            // move only this tab's copies of the six per-tab hands; the other tabs' copies keep
            // the angles they had, while the shared 24-hour hand, date wheel and function hand
            // move for all.
            mCurrentWatchDisplayMode = aWatchMode;

            // Uses ChangePartsVisibleProperty, not the WOOpacity variant that ChangeAdjustHandMode
            // uses.
            ChangePartsVisibleProperty(aWatchMode);

            // Switching tabs cancels any half-done from/to transition. Both image maps are cleared
            // and dropped so no images from the old tab linger.
            mWatchModeFrom = WatchMode.Default;
            mWatchModeTo = WatchMode.Default;
            mImageMapFrom?.Clear();
            mImageMapFrom = null;
            mImageMapTo?.Clear();
            mImageMapTo = null;
        }
        /// <summary>
        /// Sets up one hand-adjust step: records it as the display mode, puts the step's hand set
        /// into a fixed pose, then switches part visibility to that step's copies.
        /// </summary>
        internal override void ChangeAdjustHandMode(WatchMode aWatchMode)
        {
            // Ignored unless the view was built for AdjustHand.
            if(mCurrentWatchMode != WatchMode.AdjustHand)
            {
                return;
            }

            Log.Debug("", "WatchViewQXMZ1.ChangeAdjustHandMode({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            // handMap is looked up through the Default key, so its result depends on
            // mCurrentWatchDisplayMode, which is assigned just above. Moving that assignment below
            // this line would pick up the previous screen's image set.
            Dictionary<HandType, DordarioImage> handMap = GetHandMap(GetWatchDisplayMode(WatchMode.Default));
            // New angle objects are built on every call, so the fixed pose is recomputed each time
            // rather than cached.
            HandAnglesQXMz1 mHomeTimeAngles = new HandAnglesQXMz1(HandAngles.HWType.HomeTime);
            // Both angle objects are locals despite their m prefix; nothing from them is kept
            // after this call.
            HandAnglesQXMz1 mWorldTimeAngles = new HandAnglesQXMz1(HandAngles.HWType.WorldTime);
            // Every AdjustHand screen shows a fixed pose instead of the live time. 270 on the
            // weekday part is the same angle GetCalendarAngle gives for Sunday, and the date wheel
            // is set as for day 5. Each case leaves out the part it does not reset, so that part
            // keeps whatever angle it already had.
            switch(mCurrentWatchDisplayMode)
            {
                // Home-time hands are not repositioned here, so they stay where an earlier call
                // left them.
                case WatchMode.AdjustHand_Execute_Hand1_2_3_6:
                    AdjustHandAnglesWorldTime(handMap, mWorldTimeAngles);
                    ChangeImageAngle(handMap, HandType.時分の日付部品, GetDateWheelAngle(5));
                    ChangeImageAngle(handMap, HandType.時分の曜日部品, 270);
                    break;
                // The weekday part is not reset in this screen.
                case WatchMode.AdjustHand_Execute_Hand4:
                    AdjustHandAnglesHomeTime(handMap, mHomeTimeAngles);
                    AdjustHandAnglesWorldTime(handMap, mWorldTimeAngles);
                    ChangeImageAngle(handMap, HandType.時分の日付部品, GetDateWheelAngle(5));
                    break;
                case WatchMode.AdjustHand_Execute_Hand5_7_8:
                    AdjustHandAnglesHomeTime(handMap, mHomeTimeAngles);
                    ChangeImageAngle(handMap, HandType.時分の日付部品, GetDateWheelAngle(5));
                    ChangeImageAngle(handMap, HandType.時分の曜日部品, 270);
                    break;
                // The date wheel is not reset in this screen.
                case WatchMode.AdjustHand_Execute_Hand9:
                    AdjustHandAnglesHomeTime(handMap, mHomeTimeAngles);
                    AdjustHandAnglesWorldTime(handMap, mWorldTimeAngles);
                    ChangeImageAngle(handMap, HandType.時分の曜日部品, 270);
                    break;
                default:
                    // AdjustHand_Select and every step without its own case above come here and
                    // reset all four groups.
                    AdjustHandAnglesHomeTime(handMap, mHomeTimeAngles);
                    AdjustHandAnglesWorldTime(handMap, mWorldTimeAngles);
                    ChangeImageAngle(handMap, HandType.時分の日付部品, GetDateWheelAngle(5));
                    ChangeImageAngle(handMap, HandType.時分の曜日部品, 270);
                    break;
            }

            // Visibility is switched after the angles are set, using the variant that leaves
            // opacity alone. The half-transparent looks come from the per-part Opacity values
            // chosen in InitWatchParts.
            ChangePartsVisiblePropertyWOOpacity(mCurrentWatchDisplayMode);
        }
        /// <summary>
        /// Besides visibility, the new display mode also drives later hand-map lookups, but this
        /// class registers no hand set for any guide category.
        /// </summary>
        internal override void ChangeGuideCategory(WatchMode aWatchMode)
        {
            // Ignored unless the view was built for GuideCategory. Only visibility changes; no
            // hands are moved.
            if(mCurrentWatchMode != WatchMode.GuideCategory)
            {
                return;
            }

            Log.Debug("", "WatchViewQXMZ1.ChangeGuideCategory({0})", aWatchMode);

            mCurrentWatchDisplayMode = aWatchMode;

            ChangePartsVisibleProperty(mCurrentWatchDisplayMode);
        }

        /// <summary>
        /// The default setup only records the display mode and creates no parts.
        /// </summary>
        protected override void InitWatch(WatchMode aWatchMode)
        {
            // Within this class it is called only from the constructor's inner default branch,
            // such as for BtOnGuidance_ContactRegiMode; GuideCategory has its own setup.
            mCurrentWatchDisplayMode = aWatchMode;
        }


        /// <summary>
        /// Builds the menu face bottom layer first. Calls go from the date wheel to the dial, the
        /// effect, window bases, the 24h base and the tokiji, then the hands, so later images draw
        /// over earlier ones. Parts made with CreateParts(CasioMenu, ...) are shared by all tabs.
        /// Parts made with CreatePartsAndSetModChgLst get one image per tab, registered so the tab
        /// switch can show only that tab's copy.
        /// </summary>
        protected override void InitWatch_forDordarioMenu()
        {
            // Created fresh before any per-tab part is made, so this setup's registrations start
            // from an empty map.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // A single date wheel image is shared by every menu tab.
            DordarioImage imgFace_DateWheel = CreateParts(WatchMode.DordarioMenu, mFace_DateWheel);
            // The dial uses the Default two-image list, since InitWatchParts adds no DordarioMenu
            // entry to mFace_MojibanLayer; both images are shared by every tab.
            CreatePartsFromList(WatchMode.DordarioMenu, mFace_MojibanLayer);
            // Only the Preconnect tab has an effect entry, the connect mark, so only that tab gets
            // an effect image.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_EffectLayer);
            // One function base shared by all tabs, in its Default look.
            CreateParts(WatchMode.DordarioMenu, mFace_FuncBaseLayer);
            // One world-time base per tab: WorldTimeTop gets the red look, the other four tabs the
            // Default one.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_WTBaseLayer);
            // A single 24-hour base shared by all tabs.
            CreateParts(WatchMode.DordarioMenu, mFace_24hBaseLayer);
            // Tokiji per tab: the first four tabs get White; Utility has no entry and keeps the
            // Inactive Default look.
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mFace_TokijiLayer);

            // The 24h hand and the function hand are single shared images. Every other hand gets a
            // separate image per tab, so each tab can color it differently.
            DordarioImage imgHand_HomeTimeHour24 = CreateParts(WatchMode.DordarioMenu, mHand_HomeTimeHour24);
            // The look of each copy comes from the table, not from the suffix of the local name:
            // among these world-time copies only the WorldTimeTop ones have their own (Red)
            // entries, and the Preconnect, Postconnect, MissionStamp and Utility copies use the
            // Default looks.
            DordarioImage imgHand_WorldTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeHour12);
            DordarioImage imgHand_WT1h_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeHour12);
            DordarioImage imgHand_WT1h_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeHour12);
            DordarioImage imgHand_WT1h_Red = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeHour12);
            DordarioImage imgHand_WT1h_RedForUtil = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeMinute);
            DordarioImage imgHand_WT1m_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeMinute);
            DordarioImage imgHand_WT1m_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeMinute);
            DordarioImage imgHand_WT1m_Red = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeMinute);
            DordarioImage imgHand_WT1m_RedForUtil = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeAP = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_WorldTimeAP);
            DordarioImage imgHand_WT24_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_WorldTimeAP);
            DordarioImage imgHand_WT24_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_WorldTimeAP);
            DordarioImage imgHand_WT24_Red = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_WorldTimeAP);
            DordarioImage imgHand_WT24_RedForUtil = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_WorldTimeAP);
            // The function hand is one shared image; every tab set maps 時分の曜日部品 to it.
            DordarioImage imgHand_Function1 = CreateParts(WatchMode.DordarioMenu, mHand_Function1);
            // Home-time hands: the Preconnect, Postconnect, MissionStamp and WorldTimeTop copies
            // take the White entries, while the Utility copies use Default, whatever their local
            // names say.
            DordarioImage imgHand_HomeTimeHour12 = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeHour12);
            DordarioImage imgHand_HT1h_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeHour12);
            DordarioImage imgHand_HT1h_White_Mis = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeHour12);
            DordarioImage imgHand_HT1h_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeHour12);
            DordarioImage imgHand_HT1h_White_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeMinute = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeMinute);
            DordarioImage imgHand_HT1m_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeMinute);
            DordarioImage imgHand_HT1m_White_Mis = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeMinute);
            DordarioImage imgHand_HT1m_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeMinute);
            DordarioImage imgHand_HT1m_White_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeSecond = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Preconnect, mHand_HomeTimeSecond);
            DordarioImage imgHand_HTs_Blue = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_GuideTop_Postconnect, mHand_HomeTimeSecond);
            DordarioImage imgHand_HTs_White_Mis = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mHand_HomeTimeSecond);
            DordarioImage imgHand_HTs_White = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_WorldTimeTop, mHand_HomeTimeSecond);
            DordarioImage imgHand_HTs_White_Util = CreatePartsAndSetModChgLst(WatchMode.DordarioMenu_Utility, mHand_HomeTimeSecond);
            // Buttons are only registered for the mission-stamp tab.
            CreatePartsFromListAndSetModChgLst(WatchMode.DordarioMenu_MissionStamp, mBody_Buttons);

            // Each tab's hand set must list all nine hand types in mHandTypes. The angle code
            // looks hands up by HandType in whichever set is active.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Guide_normal = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HomeTimeHour12 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WorldTimeAP },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12 },
                { HandType.時分の分針, imgHand_WorldTimeMinute },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            // Tabs CountdownAlarm, StatusTop, ActivityTop and TimeAndPlace get no hand set here.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, modeChangeHandSet_Guide_normal);
            // Postconnect set: the same shared 24-hour hand, date wheel and function hand as
            // Preconnect, with its own copies of the other six hands.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Guide_postConn = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HT1h_Blue },
                { HandType.汎用針_分, imgHand_HT1m_Blue },
                { HandType.汎用針_秒, imgHand_HTs_Blue },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WT24_Blue },
                { HandType._針時分の12時針, imgHand_WT1h_Blue },
                { HandType.時分の分針, imgHand_WT1m_Blue },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            // Like every Add into mModeChangeHandSetMap, this throws if the key is already
            // present, which is why the setup runs once per map.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, modeChangeHandSet_Guide_postConn);
            // The MissionStamp set uses the _Mis home-time copies and the MissionStamp world-time
            // copies, both created under the MissionStamp key.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_missionStamp = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HT1h_White_Mis },
                { HandType.汎用針_分, imgHand_HT1m_White_Mis },
                { HandType.汎用針_秒, imgHand_HTs_White_Mis },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WT24_White },
                { HandType._針時分の12時針, imgHand_WT1h_White },
                { HandType.時分の分針, imgHand_WT1m_White },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_MissionStamp, modeChangeHandSet_missionStamp);
            // WorldTimeTop set: its world-time copies are the ones built from the Red entries, so
            // this tab alone shows red world-time hands.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_wt = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HT1h_White },
                { HandType.汎用針_分, imgHand_HT1m_White },
                { HandType.汎用針_秒, imgHand_HTs_White },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WT24_Red },
                { HandType._針時分の12時針, imgHand_WT1h_Red },
                { HandType.時分の分針, imgHand_WT1m_Red },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_WorldTimeTop, modeChangeHandSet_wt);
            // Utility set: the _Util and _RedForUtil copies were created under the Utility key,
            // which has no entry in any hand table, so they show the Default looks.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Util = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HT1h_White_Util },
                { HandType.汎用針_分, imgHand_HT1m_White_Util },
                { HandType.汎用針_秒, imgHand_HTs_White_Util },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WT24_RedForUtil },
                { HandType._針時分の12時針, imgHand_WT1h_RedForUtil },
                { HandType.時分の分針, imgHand_WT1m_RedForUtil },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            // Five tab sets are registered in all; a tab left out here yields no hand map, and its
            // hands do not move.
            mModeChangeHandSetMap.Add(WatchMode.DordarioMenu_Utility, modeChangeHandSet_Util);
        }
        /// <summary>
        /// Builds one image per adjust step for every face layer and hand except the dial. The dial
        /// is shared. This lets each step highlight a different hand group through its White or
        /// Half look.
        /// </summary>
        protected override void InitWatch_forAdjustHand()
        {
            // Fresh per setup, as in the menu setup.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();

            // Date wheel copies: White for Select and Hand9, Half for Hand1_2_3_6, Hand4 and
            // Hand5_7_8.
            DordarioImage imgFace_DateWheel_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_DateWheel);
            DordarioImage imgFace_DateWheel_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_DateWheel);
            DordarioImage imgFace_DateWheel_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_DateWheel);
            DordarioImage imgFace_DateWheel_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_DateWheel);
            DordarioImage imgFace_DateWheel_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_DateWheel);

            // The dial uses the AdjustHand entry added in InitWatchParts, which is the black image
            // plus the half-transparent printed one.
            CreatePartsFromList(WatchMode.AdjustHand, mFace_MojibanLayer);
            // Function base: White only in Hand4, Half in the other steps.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_FuncBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_FuncBaseLayer);
            // World-time base: White only in Hand5_7_8, Half in the other steps.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_WTBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_WTBaseLayer);
            // 24-hour base: White2, the white image at 0.5, in Hand1_2_3_6, Half in the other
            // steps.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_24hBaseLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_24hBaseLayer);

            // Tokiji: the White2 resource in Hand1_2_3_6, Half in the other steps.
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mFace_TokijiLayer);
            CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mFace_TokijiLayer);

            // Every hand gets five copies, one per registered step. Suffixes such as _White or
            // _Select do not set the look; it comes from the table entry for that step, so
            // imgHand_HomeTimeHour24_Select is the Hand1_2_3_6 copy with the White look.
            DordarioImage imgHand_HomeTimeHour24_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour24);
            DordarioImage imgHand_HomeTimeHour24_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeHour24);
            DordarioImage imgHand_HomeTimeHour24_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour24);
            DordarioImage imgHand_HomeTimeHour24_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeHour24);
            DordarioImage imgHand_HomeTimeHour24_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeHour24);
            // World-time hour hand: White in Select and Hand5_7_8, Half in the other three steps.
            DordarioImage imgHand_WorldTimeHour12_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeHour12_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeHour12_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeHour12_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeHour12_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeHour12);

            // World-time minute hand follows the same pattern as the world-time hour hand.
            DordarioImage imgHand_WorldTimeMinute_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeMinute_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeMinute_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeMinute_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeMinute_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeMinute);
            // AP hand: the same pattern as the world-time hour and minute hands.
            DordarioImage imgHand_WorldTimeAP_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_WorldTimeAP);
            DordarioImage imgHand_WorldTimeAP_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_WorldTimeAP);
            DordarioImage imgHand_WorldTimeAP_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_WorldTimeAP);
            DordarioImage imgHand_WorldTimeAP_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_WorldTimeAP);
            DordarioImage imgHand_WorldTimeAP_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_WorldTimeAP);
            // Function hand: White in Select and Hand4, Half in Hand1_2_3_6, Hand5_7_8 and Hand9.
            DordarioImage imgHand_Function1_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_Function1);
            DordarioImage imgHand_Function1_Select = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_Function1);
            DordarioImage imgHand_Function1_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_Function1);
            DordarioImage imgHand_Function1_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_Function1);
            DordarioImage imgHand_Function1_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_Function1);
            // Home-time hour, minute and second hands: White in Select and Hand1_2_3_6, Half in
            // Hand4, Hand5_7_8 and Hand9.
            DordarioImage imgHand_HomeTimeHour12_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeHour12_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeHour12_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeHour12_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeHour12_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeMinute_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeMinute_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeMinute_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeMinute_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeMinute_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeSecond_White = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Select, mHand_HomeTimeSecond);
            DordarioImage imgHand_HomeTimeSecond_Hand1_2_3_6 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mHand_HomeTimeSecond);
            DordarioImage imgHand_HomeTimeSecond_Hand4 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand4, mHand_HomeTimeSecond);
            DordarioImage imgHand_HomeTimeSecond_Hand5_7_8 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand5_7_8, mHand_HomeTimeSecond);
            DordarioImage imgHand_HomeTimeSecond_Hand9 = CreatePartsAndSetModChgLst(WatchMode.AdjustHand_Execute_Hand9, mHand_HomeTimeSecond);

            // Hand sets exist only for Select and four Execute steps. The other Execute steps
            // listed in the constructor get no set here.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Adj_Select = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24_White },
                { HandType.汎用針12h, imgHand_HomeTimeHour12_White },
                { HandType.汎用針_分, imgHand_HomeTimeMinute_White },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond_White },
                { HandType.時分の日付部品, imgFace_DateWheel_Select },
                { HandType.時分の24時間針, imgHand_WorldTimeAP_White },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12_White },
                { HandType.時分の分針, imgHand_WorldTimeMinute_White },
                { HandType.時分の曜日部品, imgHand_Function1_White }
            };
            // In Select every hand and the date wheel use the White look, so all of them appear
            // highlighted together.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Select, modeChangeHandSet_Adj_Select);
            // Hand1_2_3_6: home-time hands White; world-time, AP and function hands and the date
            // wheel Half.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Adj_Hand1_2_3_6 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24_Select },
                { HandType.汎用針12h, imgHand_HomeTimeHour12_Hand1_2_3_6 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute_Hand1_2_3_6 },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond_Hand1_2_3_6 },
                { HandType.時分の日付部品, imgFace_DateWheel_Hand1_2_3_6 },
                { HandType.時分の24時間針, imgHand_WorldTimeAP_Select },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12_Hand1_2_3_6 },
                { HandType.時分の分針, imgHand_WorldTimeMinute_Hand1_2_3_6 },
                { HandType.時分の曜日部品, imgHand_Function1_Select }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, modeChangeHandSet_Adj_Hand1_2_3_6);
            // Hand4: among the hands only the function hand is White, alongside the White function
            // base.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Adj_Hand4 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24_Hand4 },
                { HandType.汎用針12h, imgHand_HomeTimeHour12_Hand4 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute_Hand4 },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond_Hand4 },
                { HandType.時分の日付部品, imgFace_DateWheel_Hand4 },
                { HandType.時分の24時間針, imgHand_WorldTimeAP_Hand4 },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12_Hand4 },
                { HandType.時分の分針, imgHand_WorldTimeMinute_Hand4 },
                { HandType.時分の曜日部品, imgHand_Function1_Hand4 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand4, modeChangeHandSet_Adj_Hand4);
            // Hand5_7_8: the world-time hour, minute and AP hands are White, the rest Half,
            // alongside the White world-time base.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Adj_Hand5_7_8 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24_Hand5_7_8 },
                { HandType.汎用針12h, imgHand_HomeTimeHour12_Hand5_7_8 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute_Hand5_7_8 },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond_Hand5_7_8 },
                { HandType.時分の日付部品, imgFace_DateWheel_Hand5_7_8 },
                { HandType.時分の24時間針, imgHand_WorldTimeAP_Hand5_7_8 },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12_Hand5_7_8 },
                { HandType.時分の分針, imgHand_WorldTimeMinute_Hand5_7_8 },
                { HandType.時分の曜日部品, imgHand_Function1_Hand5_7_8 }
            };
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, modeChangeHandSet_Adj_Hand5_7_8);
            // Hand9: every hand is Half, while the date wheel is White.
            Dictionary<HandType, DordarioImage> modeChangeHandSet_Adj_Hand9 = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24_Hand9 },
                { HandType.汎用針12h, imgHand_HomeTimeHour12_Hand9 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute_Hand9 },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond_Hand9 },
                { HandType.時分の日付部品, imgFace_DateWheel_Hand9 },
                { HandType.時分の24時間針, imgHand_WorldTimeAP_Hand9 },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12_Hand9 },
                { HandType.時分の分針, imgHand_WorldTimeMinute_Hand9 },
                { HandType.時分の曜日部品, imgHand_Function1_Hand9 }
            };
            // ChangeAdjustHandMode has explicit cases for the four Execute steps registered here;
            // Select goes through its default branch.
            mModeChangeHandSetMap.Add(WatchMode.AdjustHand_Execute_Hand9, modeChangeHandSet_Adj_Hand9);
        }
        /// <summary>
        /// The guide screen has no hands or layers of its own; it only needs an empty image list
        /// map.
        /// </summary>
        protected override void InitWatch_forGuideCategory()
        {
            // Replaces any earlier map with an empty one; no part is registered into it here.
            mModeChangeImageListMap = new Dictionary<WatchMode, List<DordarioImage>>();
        }
        /// <summary>
        /// Builds one fixed look with no tab switching. Every part is created directly under
        /// BtOnGuidance, and one hand set is registered.
        /// </summary>
        private void InitWatch_forBlutoothOn()
        {
            // The display mode is set before any part is created, so the hand map lookup under
            // Default resolves to this set afterwards.
            mCurrentWatchDisplayMode = WatchMode.BtOnGuidance;
            // The looks here come from the BtOnGuidance entries InitWatchParts added: the connect
            // mark, the White tokiji and the White home-time hands; every other part uses its
            // Default look.
            DordarioImage imgFace_DateWheel = CreateParts(WatchMode.BtOnGuidance, mFace_DateWheel);
            CreatePartsFromList(WatchMode.BtOnGuidance, mFace_MojibanLayer);
            // The effect layer starts empty, so its only entry on this instance is the
            // BtOnGuidance connect mark.
            CreateParts(WatchMode.BtOnGuidance, mFace_EffectLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_FuncBaseLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_WTBaseLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_24hBaseLayer);
            CreateParts(WatchMode.BtOnGuidance, mFace_TokijiLayer);

            // Hands are made with CreateParts rather than the per-tab variant, since this view has
            // a single look and no tab switch.
            DordarioImage imgHand_HomeTimeHour24 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour24);
            DordarioImage imgHand_WorldTimeHour12 = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeHour12);
            DordarioImage imgHand_WorldTimeMinute = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeMinute);
            DordarioImage imgHand_WorldTimeAP = CreateParts(WatchMode.BtOnGuidance, mHand_WorldTimeAP);
            DordarioImage imgHand_Function1 = CreateParts(WatchMode.BtOnGuidance, mHand_Function1);
            DordarioImage imgHand_HomeTimeHour12 = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeHour12);
            DordarioImage imgHand_HomeTimeMinute = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeMinute);
            DordarioImage imgHand_HomeTimeSecond = CreateParts(WatchMode.BtOnGuidance, mHand_HomeTimeSecond);


            Dictionary<HandType, DordarioImage> modeChangeHandSet_Guide_normal = new Dictionary<HandType, DordarioImage>()
            {
                { HandType.汎用針24, imgHand_HomeTimeHour24 },
                { HandType.汎用針12h, imgHand_HomeTimeHour12 },
                { HandType.汎用針_分, imgHand_HomeTimeMinute },
                { HandType.汎用針_秒, imgHand_HomeTimeSecond },
                { HandType.時分の日付部品, imgFace_DateWheel },
                { HandType.時分の24時間針, imgHand_WorldTimeAP },
                { HandType._針時分の12時針, imgHand_WorldTimeHour12 },
                { HandType.時分の分針, imgHand_WorldTimeMinute },
                { HandType.時分の曜日部品, imgHand_Function1 }
            };
            // The only hand set of this instance, keyed by the display mode set at the start of
            // this method.
            mModeChangeHandSetMap.Add(WatchMode.BtOnGuidance, modeChangeHandSet_Guide_normal);
        }


        /// <summary>
        /// Maps a weekday to the weekday part's angle in 12-degree steps from a base of 270. Sunday
        /// (0) gives 270, Wednesday (3) gives 270 + 36 = 306, and Saturday (6) gives 270 + 72 =
        /// 342. The result never wraps past 360 for the seven DayOfWeek values.
        /// </summary>
        internal override double GetCalendarAngle(DayOfWeek aDayOfWeek)
        {
            // Subtracting (int)DayOfWeek.Sunday is a no-op because Sunday is 0, but it keeps
            // Sunday as the explicit zero point of the scale.
            return 270 + 12 * ((int)aDayOfWeek - (int)DayOfWeek.Sunday);
        }


        /// <summary>
        /// Adds the screen-specific looks on top of the Default entries. Each key may be added only
        /// once per dictionary, so this must run a single time per instance.
        /// </summary>
        protected override void InitWatchParts(WatchMode aWatchMode)
        {
            // Called once by the constructor with the top-level mode, before the matching
            // InitWatch_* method.
            switch(aWatchMode)
            {
                case WatchMode.DordarioMenu:
                    // The menu tabs not named in a dictionary here have no specific entry for that
                    // layer.
                    mFace_EffectLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_GuideCMark);
                    // WorldTimeTop is the only tab with a red world-time base.
                    mFace_WTBaseLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Win_WTBase_Red);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Face_Tokiji_White);
                    mFace_TokijiLayer.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Face_Tokiji_White);

                    // Red world-time hands exist only for WorldTimeTop.
                    mHand_WorldTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeHour12_Red);
                    mHand_WorldTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeMinute_Red);
                    mHand_WorldTimeAP.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_WorldTimeAP_Red);

                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeHour12_White);
                    // CountdownAlarm gets a white home-time hour hand, but no white minute or
                    // second hand and no registered image, since InitWatch_forCasioMenu creates no
                    // CountdownAlarm copy.
                    mHand_HomeTimeHour12.Add(WatchMode.DordarioMenu_CountdownAlarm, mParts_Hand_HomeTimeHour12_White);

                    // The White minute and second looks cover the first four tabs only; Utility
                    // and CountdownAlarm keep Default.
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeMinute_White);

                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Preconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_GuideTop_Postconnect, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_MissionStamp, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.DordarioMenu_WorldTimeTop, mParts_Hand_HomeTimeSecond_White);

                    // A one-part list; it becomes the only entry in mBody_Buttons.
                    mBody_Buttons.Add(WatchMode.DordarioMenu_MissionStamp, new List<wParts> { mParts_Body_Button3 });
                    break;
                // Bluetooth guidance adds entries under its own mode key, the key
                // InitWatch_forBlutoothOn passes to CreateParts.
                case WatchMode.BtOnGuidance:
                    mFace_EffectLayer.Add(WatchMode.BtOnGuidance, mParts_Face_GuideCMark);
                    mFace_TokijiLayer.Add(WatchMode.BtOnGuidance, mParts_Face_Tokiji_White);

                    mHand_HomeTimeHour12.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeMinute.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeSecond.Add(WatchMode.BtOnGuidance, mParts_Hand_HomeTimeSecond_White);
                    break;
                // Per adjust step, the parts being adjusted get the White (or White2) look and the
                // rest get the Half look at 0.5 opacity. For example, the world-time hands and the
                // world-time base are White in the 5_7_8 step, while the home-time hands are Half.
                case WatchMode.AdjustHand:
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Select, mParts_Face_DateWheel_White);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_DateWheel_Half);
                    mFace_DateWheel.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_DateWheel_White);
                    // The AdjustHand key is the one CreatePartsFromList uses in
                    // InitWatch_forAdjustHand; the black image stays underneath at its normal look
                    // and only the printed layer goes to half opacity.
                    mFace_MojibanLayer.Add(WatchMode.AdjustHand, new List<wParts> { mParts_Face_Timepiece_Black, mParts_Face_Timepiece_Half });
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_FuncBase_White);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_FuncBase_Half);
                    mFace_FuncBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_FuncBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Win_WTBase_Half);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Win_WTBase_White);
                    mFace_WTBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Win_WTBase_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_HomeTimeHour24_Half);
                    // The White2 entry, the white image at 0.5, is used only in step 1_2_3_6, the
                    // same step that gets the Tokiji White2 resource.
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_HomeTimeHour24_White2);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_HomeTimeHour24_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_HomeTimeHour24_Half);
                    mFace_24hBaseLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_HomeTimeHour24_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Select, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Face_Tokiji_White2);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Face_Tokiji_Half);
                    mFace_TokijiLayer.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Face_Tokiji_Half);

                    // From here the hand entries decide which hands stand out in each step;
                    // InitWatch_forAdjustHand makes one image per key.
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeHour24_White);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour24_Half);
                    mHand_HomeTimeHour24.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour24_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeHour12_White);
                    mHand_WorldTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeHour12_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeMinute_White);
                    mHand_WorldTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeMinute_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Select, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_WorldTimeAP_Half);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_WorldTimeAP_White);
                    mHand_WorldTimeAP.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_WorldTimeAP_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Select, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_FuncHand_White);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_FuncHand_Half);
                    mHand_Function1.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_FuncHand_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeHour12_White);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeHour12.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeHour12_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeMinute_White);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeMinute.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeMinute_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Select, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand1_2_3_6, mParts_Hand_HomeTimeSecond_White);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand4, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand5_7_8, mParts_Hand_HomeTimeSecond_Half);
                    mHand_HomeTimeSecond.Add(WatchMode.AdjustHand_Execute_Hand9, mParts_Hand_HomeTimeSecond_Half);
                    break;
                // GuideCategory adds nothing, since its setup creates no parts from these tables.
                case WatchMode.GuideCategory:
                    break;
                // Any other top-level mode leaves the tables with only their Default entries.
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps each part id to its image resource name. Dictionary.Add throws on a repeated id, so
        /// each id must appear once, and this must run only once per instance.
        /// </summary>
        protected override void InitWatchModelResources()
        {
            // Guide body and guide button images.
            mPartsResources.Add(PartsId.L29_w_guide_base, "qx_mz1_guide_base");
            mPartsResources.Add(PartsId.L26_w_guide_btns3, "qx_mz1_watch_guide_btns3");

            // Each hand has plain, white and red resources; the Half looks reuse the plain one at
            // 0.5 opacity instead of having a resource of their own.
            mPartsResources.Add(PartsId.L24_w_hand_main_s, "qx_mz1_watch_hand_main_s");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_white, "qx_mz1_watch_hand_main_s_white");
            mPartsResources.Add(PartsId.L24_w_hand_main_s_red, "qx_mz1_watch_hand_main_s_red");

            mPartsResources.Add(PartsId.L19_w_hand_main_m, "qx_mz1_watch_hand_main_m");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_white, "qx_mz1_watch_hand_main_m_white");
            mPartsResources.Add(PartsId.L19_w_hand_main_m_red, "qx_mz1_watch_hand_main_m_red");

            mPartsResources.Add(PartsId.L18_w_hand_main_h, "qx_mz1_watch_hand_main_h");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_white, "qx_mz1_watch_hand_main_h_white");
            mPartsResources.Add(PartsId.L18_w_hand_main_h_red, "qx_mz1_watch_hand_main_h_red");

            mPartsResources.Add(PartsId.L17_w_hand_func, "qx_mz1_watch_hand_function");
            mPartsResources.Add(PartsId.L17_w_hand_func_white, "qx_mz1_watch_hand_function_white");
            mPartsResources.Add(PartsId.L17_w_hand_func_red, "qx_mz1_watch_hand_function_red");

            mPartsResources.Add(PartsId.L16_w_hand_ap, "qx_mz1_watch_hand_ap");
            mPartsResources.Add(PartsId.L16_w_hand_ap_white, "qx_mz1_watch_hand_ap_white");
            mPartsResources.Add(PartsId.L16_w_hand_ap_red, "qx_mz1_watch_hand_ap_red");

            mPartsResources.Add(PartsId.L14_w_hand_wt_m, "qx_mz1_watch_hand_wt_m");
            mPartsResources.Add(PartsId.L14_w_hand_wt_m_white, "qx_mz1_watch_hand_wt_m_white");
            mPartsResources.Add(PartsId.L14_w_hand_wt_m_red, "qx_mz1_watch_hand_wt_m_red");

            mPartsResources.Add(PartsId.L13_w_hand_wt_h, "qx_mz1_watch_hand_wt_h");
            mPartsResources.Add(PartsId.L13_w_hand_wt_h_white, "qx_mz1_watch_hand_wt_h_white");
            mPartsResources.Add(PartsId.L13_w_hand_wt_h_red, "qx_mz1_watch_hand_wt_h_red");

            mPartsResources.Add(PartsId.L12_w_hand_24, "qx_mz1_watch_hand_24");
            mPartsResources.Add(PartsId.L12_w_hand_24_white, "qx_mz1_watch_hand_24_white");
            mPartsResources.Add(PartsId.L12_w_hand_24_red, "qx_mz1_watch_hand_24_red");

            // The tokiji has a second white resource, white2, used in hand-adjust step 1_2_3_6.
            mPartsResources.Add(PartsId.L9_w_tokiji, "qx_mz1_watch_tokiji");
            mPartsResources.Add(PartsId.L9_w_tokiji_white, "qx_mz1_watch_tokiji_white");
            mPartsResources.Add(PartsId.L9_w_tokiji_white2, "qx_mz1_watch_tokiji_white2");

            // The 24-hour base has no red resource; its White2 part reuses the white image.
            mPartsResources.Add(PartsId.L8_w_base_24, "qx_mz1_watch_base_24");
            mPartsResources.Add(PartsId.L8_w_base_24_white, "qx_mz1_watch_base_24_white");

            mPartsResources.Add(PartsId.L8_w_base_wt, "qx_mz1_watch_base_wt");
            mPartsResources.Add(PartsId.L8_w_base_wt_white, "qx_mz1_watch_base_wt_white");
            mPartsResources.Add(PartsId.L8_w_base_wt_red, "qx_mz1_watch_base_wt_red");

            // The function base has only plain and white resources.
            mPartsResources.Add(PartsId.L8_w_base_mode, "qx_mz1_watch_base_function");
            mPartsResources.Add(PartsId.L8_w_base_mode_white, "qx_mz1_watch_base_function_white");

            // Connect mark, printed dial and the black dial drawn beneath it.
            mPartsResources.Add(PartsId.L7_w_guide_connect_cmark, "qx_mz1_watch_guide_connect_c");
            mPartsResources.Add(PartsId.L6_w_mojiban, "qx_mz1_watch_mojiban");
            mPartsResources.Add(PartsId.L5_w_mojiban_black, "qx_mz1_watch_mojiban_black");
            // Calendar wheel resources, with white and red variants.
            mPartsResources.Add(PartsId.L4_w_calwheel, "qx_mz1_watch_calwheel");
            mPartsResources.Add(PartsId.L4_w_calwheel_white, "qx_mz1_watch_calwheel_white");
            mPartsResources.Add(PartsId.L4_w_calwheel_red, "qx_mz1_watch_calwheel_red");
            // L2 is the face base layer and L1 the background body.
            mPartsResources.Add(PartsId.L2_w_base, "qx_mz1_watch_base");
            mPartsResources.Add(PartsId.L1_w_bg, "qx_mz1_watch_bg");
            mPartsResources.Add(PartsId.L0_w_blank, "");
        }


        /// <summary>
        /// Full opacity for five menu tabs. Other tabs have no entry.
        /// </summary>
        static readonly Dictionary<WatchMode, double> mMaxOpacities = new Dictionary<WatchMode, double>()
        {
            { WatchMode.DordarioMenu_GuideTop_Preconnect, 1 },
            { WatchMode.DordarioMenu_GuideTop_Postconnect, 1 },
            { WatchMode.DordarioMenu_MissionStamp, 1 },
            { WatchMode.DordarioMenu_WorldTimeTop, 1 },
            { WatchMode.DordarioMenu_Utility, 1 }
        };

        /// <summary>
        /// The body sizes match BODY_WIDTH and BODY_HEIGHT: 280 x 460 for the background and 290 x
        /// 470 for the guide base.
        /// </summary>
        static readonly wParts mParts_Body_Bg = new WPartsQXMZ1(PartsCate.Outer) { ResId = PartsId.L1_w_bg, Width = 280, Height = 460 };
        /// <summary>
        /// Guide body, used by GuideCategory and by the constructor's inner default branch.
        /// </summary>
        static readonly wParts mParts_Body_Guide = new WPartsQXMZ1(PartsCate.Outer) { ResId = PartsId.L29_w_guide_base, Width = 290, Height = 470 };
        /// <summary>
        /// The single face base part, used by CreateParts_simple in three setups.
        /// </summary>
        static readonly wParts mParts_Face_BaseLayer = new WPartsQXMZ1(PartsCate.FaceBaseLayer) { ResId = PartsId.L2_w_base };

        /// <summary>
        /// Date wheel parts are category CalendarHand, so each is 160 square at offset (0, 0).
        /// </summary>
        static readonly wParts mParts_Face_DateWheel = new WPartsQXMZ1(PartsCate.CalendarHand) { ResId = PartsId.L4_w_calwheel };
        static readonly wParts mParts_Face_DateWheel_White = new WPartsQXMZ1(PartsCate.CalendarHand) { ResId = PartsId.L4_w_calwheel_white };
        static readonly wParts mParts_Face_DateWheel_Red = new WPartsQXMZ1(PartsCate.CalendarHand) { ResId = PartsId.L4_w_calwheel_red };
        /// <summary>
        /// The Half variants reuse the plain resource at 0.5 opacity instead of a separate image.
        /// </summary>
        static readonly wParts mParts_Face_DateWheel_Half = new WPartsQXMZ1(PartsCate.CalendarHand) { ResId = PartsId.L4_w_calwheel, Opacity = 0.5 };

        /// <summary>
        /// Dial parts are category Face, 180 square, the value FlashGlassSize also returns.
        /// </summary>
        static readonly wParts mParts_Face_Timepiece_Black = new WPartsQXMZ1(PartsCate.Face) { ResId = PartsId.L5_w_mojiban_black };
        static readonly wParts mParts_Face_Timepiece = new WPartsQXMZ1(PartsCate.Face) { ResId = PartsId.L6_w_mojiban };
        static readonly wParts mParts_Face_Timepiece_Half = new WPartsQXMZ1(PartsCate.Face) { ResId = PartsId.L6_w_mojiban, Opacity = 0.5 };
        /// <summary>
        /// The connect mark also uses the Face category, so it has the dial's 180 size and
        /// position.
        /// </summary>
        static readonly wParts mParts_Face_GuideCMark = new WPartsQXMZ1(PartsCate.Face) { ResId = PartsId.L7_w_guide_connect_cmark };

        /// <summary>
        /// Function window parts are 64 square at (39.5, 0).
        /// </summary>
        static readonly wParts mParts_Face_FuncBase = new WPartsQXMZ1(PartsCate.FunctionWindow) { ResId = PartsId.L8_w_base_mode };
        static readonly wParts mParts_Face_FuncBase_White = new WPartsQXMZ1(PartsCate.FunctionWindow) { ResId = PartsId.L8_w_base_mode_white };
        static readonly wParts mParts_Face_FuncBase_Half = new WPartsQXMZ1(PartsCate.FunctionWindow) { ResId = PartsId.L8_w_base_mode, Opacity = 0.5 };

        /// <summary>
        /// World-time window parts are 64 square at (-30, 25).
        /// </summary>
        static readonly wParts mParts_Win_WTBase = new WPartsQXMZ1(PartsCate.WorldTimeWindow) { ResId = PartsId.L8_w_base_wt };
        static readonly wParts mParts_Win_WTBase_White = new WPartsQXMZ1(PartsCate.WorldTimeWindow) { ResId = PartsId.L8_w_base_wt_white };
        static readonly wParts mParts_Win_WTBase_Red = new WPartsQXMZ1(PartsCate.WorldTimeWindow) { ResId = PartsId.L8_w_base_wt_red };
        static readonly wParts mParts_Win_WTBase_Half = new WPartsQXMZ1(PartsCate.WorldTimeWindow) { ResId = PartsId.L8_w_base_wt, Opacity = 0.5 };

        /// <summary>
        /// 24-hour window parts are 34 square at (-30, -24).
        /// </summary>
        static readonly wParts mParts_Face_HomeTimeHour24 = new WPartsQXMZ1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L8_w_base_24 };
        static readonly wParts mParts_Face_HomeTimeHour24_White = new WPartsQXMZ1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L8_w_base_24_white };
        static readonly wParts mParts_Face_HomeTimeHour24_Half = new WPartsQXMZ1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L8_w_base_24, Opacity = 0.5 };
        /// <summary>
        /// White2 for the 24h base keeps the white image but at 0.5 opacity. This differs from the
        /// Tokiji White2, which is its own resource.
        /// </summary>
        static readonly wParts mParts_Face_HomeTimeHour24_White2 = new WPartsQXMZ1(PartsCate.HomeTime24hWindow) { ResId = PartsId.L8_w_base_24_white, Opacity = 0.5 };

        /// <summary>
        /// Inactive is the Default tokiji look; only tables that add an entry switch away from it.
        /// </summary>
        static readonly wParts mParts_Face_Tokiji_Inactive = new WPartsQXMZ1(PartsCate.TokijiLayer) { ResId = PartsId.L9_w_tokiji };
        static readonly wParts mParts_Face_Tokiji_White = new WPartsQXMZ1(PartsCate.TokijiLayer) { ResId = PartsId.L9_w_tokiji_white };
        /// <summary>
        /// White2 has its own resource, unlike the 24-hour White2.
        /// </summary>
        static readonly wParts mParts_Face_Tokiji_White2 = new WPartsQXMZ1(PartsCate.TokijiLayer) { ResId = PartsId.L9_w_tokiji_white2 };
        static readonly wParts mParts_Face_Tokiji_Half = new WPartsQXMZ1(PartsCate.TokijiLayer) { ResId = PartsId.L9_w_tokiji, Opacity = 0.5 };

        /// <summary>
        /// 24-hour home hand parts are 24 square at the 24-hour window's offset (-30, -24).
        /// </summary>
        static readonly wParts mParts_Hand_HomeTimeHour24 = new WPartsQXMZ1(PartsCate.HomeTime24hHand) { ResId = PartsId.L12_w_hand_24 };
        static readonly wParts mParts_Hand_HomeTimeHour24_White = new WPartsQXMZ1(PartsCate.HomeTime24hHand) { ResId = PartsId.L12_w_hand_24_white };
        static readonly wParts mParts_Hand_HomeTimeHour24_Red = new WPartsQXMZ1(PartsCate.HomeTime24hHand) { ResId = PartsId.L12_w_hand_24_red };
        static readonly wParts mParts_Hand_HomeTimeHour24_Half = new WPartsQXMZ1(PartsCate.HomeTime24hHand) { ResId = PartsId.L12_w_hand_24, Opacity = 0.5 };

        /// <summary>
        /// World-time hour and minute hands share the WorldTimeHands category, 42 square at the
        /// world-time window's offset.
        /// </summary>
        static readonly wParts mParts_Hand_WorldTimeHour12 = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L13_w_hand_wt_h };
        static readonly wParts mParts_Hand_WorldTimeHour12_White = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L13_w_hand_wt_h_white };
        static readonly wParts mParts_Hand_WorldTimeHour12_Red = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L13_w_hand_wt_h_red };
        static readonly wParts mParts_Hand_WorldTimeHour12_Half = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L13_w_hand_wt_h, Opacity = 0.5 };

        static readonly wParts mParts_Hand_WorldTimeMinute = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L14_w_hand_wt_m };
        static readonly wParts mParts_Hand_WorldTimeMinute_White = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L14_w_hand_wt_m_white };
        static readonly wParts mParts_Hand_WorldTimeMinute_Red = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L14_w_hand_wt_m_red };
        static readonly wParts mParts_Hand_WorldTimeMinute_Half = new WPartsQXMZ1(PartsCate.WorldTimeHands) { ResId = PartsId.L14_w_hand_wt_m, Opacity = 0.5 };

        /// <summary>
        /// AP hand parts use WorldTime24hHand, 18 square at (-9.5, 42).
        /// </summary>
        static readonly wParts mParts_Hand_WorldTimeAP = new WPartsQXMZ1(PartsCate.WorldTime24hHand) { ResId = PartsId.L16_w_hand_ap };
        static readonly wParts mParts_Hand_WorldTimeAP_White = new WPartsQXMZ1(PartsCate.WorldTime24hHand) { ResId = PartsId.L16_w_hand_ap_white };
        static readonly wParts mParts_Hand_WorldTimeAP_Red = new WPartsQXMZ1(PartsCate.WorldTime24hHand) { ResId = PartsId.L16_w_hand_ap_red };
        static readonly wParts mParts_Hand_WorldTimeAP_Half = new WPartsQXMZ1(PartsCate.WorldTime24hHand) { ResId = PartsId.L16_w_hand_ap, Opacity = 0.5 };

        /// <summary>
        /// Function hand parts are 40 square inside the 64-square function window.
        /// </summary>
        static readonly wParts mParts_Hand_FuncHand = new WPartsQXMZ1(PartsCate.FunctionHand) { ResId = PartsId.L17_w_hand_func };
        static readonly wParts mParts_Hand_FuncHand_White = new WPartsQXMZ1(PartsCate.FunctionHand) { ResId = PartsId.L17_w_hand_func_white };
        static readonly wParts mParts_Hand_FuncHand_Red = new WPartsQXMZ1(PartsCate.FunctionHand) { ResId = PartsId.L17_w_hand_func_red };
        static readonly wParts mParts_Hand_FuncHand_Half = new WPartsQXMZ1(PartsCate.FunctionHand) { ResId = PartsId.L17_w_hand_func, Opacity = 0.5 };

        /// <summary>
        /// Home-time hour, minute and second hands share HomeTimeHands, 140 square at (0, 0).
        /// </summary>
        static readonly wParts mParts_Hand_HomeTimeHour12 = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h };
        static readonly wParts mParts_Hand_HomeTimeHour12_White = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h_white };
        static readonly wParts mParts_Hand_HomeTimeHour12_Red = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h_red };
        static readonly wParts mParts_Hand_HomeTimeHour12_Half = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L18_w_hand_main_h, Opacity = 0.5 };

        static readonly wParts mParts_Hand_HomeTimeMinute = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m };
        static readonly wParts mParts_Hand_HomeTimeMinute_White = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m_white };
        static readonly wParts mParts_Hand_HomeTimeMinute_Red = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m_red };
        static readonly wParts mParts_Hand_HomeTimeMinute_Half = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L19_w_hand_main_m, Opacity = 0.5 };

        static readonly wParts mParts_Hand_HomeTimeSecond = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s };
        static readonly wParts mParts_Hand_HomeTimeSecond_White = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s_white };
        static readonly wParts mParts_Hand_HomeTimeSecond_Red = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s_red };
        static readonly wParts mParts_Hand_HomeTimeSecond_Half = new WPartsQXMZ1(PartsCate.HomeTimeHands) { ResId = PartsId.L24_w_hand_main_s, Opacity = 0.5 };

        /// <summary>
        /// GuideButton parts are 256 x 180 at (0, 0).
        /// </summary>
        static readonly wParts mParts_Body_Button3 = new WPartsQXMZ1(PartsCate.GuideButton) { ResId = PartsId.L26_w_guide_btns3 };

        /// <summary>
        /// The hand types this model animates. These are the same nine keys each hand set in the
        /// InitWatch_* methods maps.
        /// </summary>
        static readonly List<HandType> mHandTypes = new List<HandType>()
        {
            HandType.汎用針_秒,
            HandType.汎用針_分,
            HandType.汎用針12h,
            HandType.汎用針24,
            HandType.時分の分針,
            HandType._針時分の12時針,
            HandType.時分の24時間針,
            HandType.時分の日付部品,
            HandType.時分の曜日部品
        };
        /// <summary>
        /// The flashing hands leave out the date wheel and the weekday part, matching IsFlashHands,
        /// which covers hand categories only.
        /// </summary>
        static readonly List<HandType> mFlashHandTypes = new List<HandType>()
        {
            HandType.汎用針_秒,
            HandType.汎用針_分,
            HandType.汎用針12h,
            HandType.汎用針24,
            HandType.時分の分針,
            HandType._針時分の12時針,
            HandType.時分の24時間針
        };


        /// <summary>
        /// Fixes each part category's size and offset for this model. Parts of one group share an
        /// offset, so a hand stays centered on its window. World-time window and hands sit at (-30,
        /// 25), the 24h window and hand at (-30, -24), and the function window and hand at (39.5,
        /// 0).
        /// </summary>
        private class WPartsQXMZ1 : wParts
        {
            /// <summary>
            /// The date wheel (CalendarHand) is not a flash hand even though it rotates.
            /// </summary>
            internal override bool IsFlashHands
            {
                get
                {
                    // True for the five hand categories only; CalendarHand, windows, layers, the
                    // guide button and the body parts all give false.
                    return (mPartsCategory == PartsCate.FunctionHand)
                        || (mPartsCategory == PartsCate.WorldTime24hHand)
                        || (mPartsCategory == PartsCate.WorldTimeHands)
                        || (mPartsCategory == PartsCate.HomeTime24hHand)
                        || (mPartsCategory == PartsCate.HomeTimeHands);
                }
            }
            /// <summary>
            /// For each square category, mSize and Width/Height receive the same value. Outer, the
            /// category of both body parts, has no case at all, so only their initializer sets
            /// their size.
            /// </summary>
            internal WPartsQXMZ1(PartsCate aPartCategory) : base(aPartCategory)
            {
                // Categories with an empty case keep whatever size and offset the base wParts
                // gives them. Width or Height set in an object initializer, as on the body parts,
                // is applied after this constructor and overrides it.
                switch(mPartsCategory)
                {
                    // Face: 180 square at (0, 0), the same size as TokijiLayer.
                    case PartsCate.Face:
                        mSize = 180;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    // CalendarWindow, BatteryWindow, BatteryHand, WorldTimeHour, WorldTimeMinute
                    // and WatchOutSide get no settings here, and no part in this class uses them.
                    case PartsCate.CalendarWindow:
                        break;
                    // World-time window: 64 square at (-30, 25); the WorldTimeHands case uses the
                    // same offset.
                    case PartsCate.WorldTimeWindow:
                        mSize = 64;
                        OffsetX = -30;
                        OffsetY = 25;
                        Width = mSize; Height = mSize;
                        break;
                    // 24-hour window: 34 square at (-30, -24), the offset shared with
                    // HomeTime24hHand.
                    case PartsCate.HomeTime24hWindow:
                        mSize = 34;
                        OffsetX = -30;
                        OffsetY = -24;
                        Width = mSize; Height = mSize;
                        break;
                    // Date wheel: 160 square at (0, 0), the same size as FaceBaseLayer.
                    case PartsCate.CalendarHand:
                        mSize = 160;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    // Function window: 64 square at (39.5, 0), the offset shared with
                    // FunctionHand.
                    case PartsCate.FunctionWindow:
                        mSize = 64;
                        OffsetX = 39.5;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.BatteryWindow:
                        break;
                    // 40 within the 64-square window at the same offset leaves (64 - 40) / 2 = 12
                    // on each side.
                    case PartsCate.FunctionHand:
                        mSize = 40;
                        OffsetX = 39.5;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.BatteryHand:
                        break;
                    // The AP hand does not share the world-time window's offset: (-9.5, 42) is
                    // (+20.5, +17) away from its (-30, 25).
                    case PartsCate.WorldTime24hHand:
                        mSize = 18;
                        OffsetX = -9.5;
                        OffsetY = 42;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.WorldTimeHour:
                        break;
                    case PartsCate.WorldTimeMinute:
                        break;
                    // 42 within the 64-square window at the same offset leaves (64 - 42) / 2 = 11
                    // on each side.
                    case PartsCate.WorldTimeHands:
                        mSize = 42;
                        OffsetX = -30;
                        OffsetY = 25;
                        Width = mSize; Height = mSize;
                        break;
                    // 24 within the 34-square window at the same offset leaves (34 - 24) / 2 = 5
                    // on each side.
                    case PartsCate.HomeTime24hHand:
                        mSize = 24;
                        OffsetX = -30;
                        OffsetY = -24;
                        Width = mSize; Height = mSize;
                        break;
                    // 140 square at (0, 0), smaller than the 180 dial.
                    case PartsCate.HomeTimeHands:
                        mSize = 140;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    // The guide button image is not square, so Width and Height are set directly
                    // and mSize is left untouched.
                    case PartsCate.GuideButton:
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = 256; Height = 180;
                        break;
                    // Face base layer: 160 square at (0, 0), the same as the date wheel.
                    case PartsCate.FaceBaseLayer:
                        mSize = 160;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    // 180 square at (0, 0), the same as the Face parts.
                    case PartsCate.TokijiLayer:
                        mSize = 180;
                        OffsetX = 0;
                        OffsetY = 0;
                        Width = mSize; Height = mSize;
                        break;
                    case PartsCate.WatchOutSide:
                        break;
                }
            }
        }

        /// <summary>
        /// World-time angles for the hand-adjust screen come from CalcAngles(10, 8, 36), so all
        /// AdjustHand screens show the same fixed world-time pose. Home-time angles are left as the
        /// base HandAngles computes them for HWType.HomeTime.
        /// </summary>
        private class HandAnglesQXMz1 : HandAngles
        {
            internal HandAnglesQXMz1(HandAngles.HWType aType)
                : base(aType)
            {
                // Only the WorldTime type gets the fixed values. Any other HWType falls through to
                // the base constructor's result unchanged.
                if(aType == HandAngles.HWType.WorldTime)
                {
                    // Runs after base(aType) has finished, so these values overwrite whatever the
                    // base computed for WorldTime.
                    CalcAngles(10, 8, 36);
                }
            }
        }
    }
}
